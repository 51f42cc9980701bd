using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace libBELLENIXCore8.Licensing
{
    /// <summary>
    /// A customer's licence: what ExportSignedLicence signs and a LicenseChecker reads back.
    /// </summary>
    public class License
    {
        [Newtonsoft.Json.JsonProperty("contents"), JsonPropertyName("contents")]
        public List<LicensedContent> Contents { get; set; } = new List<LicensedContent>();

        /// <summary>
        /// Outcome of the check that read this licence; never written to the file.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, JsonIgnore]
        public LicensedResult Result { get; set; } = new LicensedResult(false);

        /// <summary>
        /// Every content named name, at any depth.
        /// </summary>
        public IEnumerable<LicensedContent> GetLicensedContent(string name)
        {
            return LicensedContent.Flatten(Contents).Where(x => x.Name == name);
        }
    }
}
