using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Base control information
    /// </summary>
    public abstract class ElementCfg
    {
        /// <summary>
        /// Control UUID (should be unique)
        /// </summary>
        [JsonProperty("uuid")]
        public required string UUID { get; set; }

        /// <summary>
        /// Control root name (unformatted)
        /// </summary>
        [JsonProperty("name")]
        public required string Name { get; set; }

        [JsonProperty("tag")]
        public string? Tag { get; set; }

        /// <summary>
        /// Display name (if setted) or, if not, the name
        /// </summary>
        /// <returns>Display name of the element, name if display name is not setted</returns>
        public string GetName() => !string.IsNullOrWhiteSpace(DisplayName) ? DisplayName : Name;

        /// <summary>
        /// Name to display (if names needs to be different in IHM than in PLC, for example)
        /// </summary>
        [JsonProperty("display_name")]
        public string DisplayName { get; set; } = string.Empty;
    }
}
