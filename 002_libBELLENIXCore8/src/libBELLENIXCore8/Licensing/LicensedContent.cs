/*
 * A node in the licence tree: a named, typed item with enum-keyed attributes and child items,
 * serialized under the same lower-case names by both Newtonsoft.Json and System.Text.Json.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace libBELLENIXCore8.Licensing
{
    /// <summary>
    /// One licensed item (an app, a feature...), with its limits and the items it holds.
    /// </summary>
    public class LicensedContent
    {
        [Newtonsoft.Json.JsonProperty("name"), JsonPropertyName("name")]
        public string Name { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("type"), JsonPropertyName("type")]
        public AvailableLicensedTypes Type { get; set; }

        [Newtonsoft.Json.JsonProperty("attributes"), JsonPropertyName("attributes")]
        public Dictionary<AvailableLicensedContentAttributes, string> Attributes { get; set; } = new Dictionary<AvailableLicensedContentAttributes, string>();

        [Newtonsoft.Json.JsonProperty("contents"), JsonPropertyName("contents")]
        public List<LicensedContent> Contents { get; set; } = new List<LicensedContent>();

        internal static IEnumerable<LicensedContent> Flatten(IEnumerable<LicensedContent> contents)
        {
            // Pre-order: each item comes before all its descendants, and its whole subtree comes
            // before the next sibling, so A holding B holding C, followed by D, yields A, B, C, D.
            return contents.SelectMany(x => new[] { x }.Concat(Flatten(x.Contents)));
        }
    }
}
