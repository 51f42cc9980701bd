using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a test standard with a name, version, and optional tag.
    /// </summary>
    public class TestStandard
    {
        /// <summary>
        /// Gets or sets the name of the test standard.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the version of the test standard.
        /// </summary>
        [JsonProperty("year")]
        public uint Year { get; set; }

        /// <summary>
        /// Gets the display name of the test standard.
        /// </summary>
        [JsonIgnore]
        public string DisplayName => $"{Name}:{Year}";

        /// <summary>
        /// Gets or sets the tag of the test standard.
        /// </summary>
        [JsonProperty("tag")]
        public string? Tag { get; set; }

        /// <summary>
        /// Gets or sets the PLC UUID of the test standard.
        /// </summary>
        [JsonProperty("plc_uuid")]
        public string? PLC_UUID { get; set; }

        /// <summary>
        /// Gets or sets the cyclic test option of the test standard.
        /// </summary>
        [JsonProperty("cyclic_test_option")]
        public AvailableCyclicTestOption CyclicTestOption { get; set; }

        /// <summary>
        /// Example: Name "ISO16889" and Year 2022 show as "ISO16889:2022".
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
