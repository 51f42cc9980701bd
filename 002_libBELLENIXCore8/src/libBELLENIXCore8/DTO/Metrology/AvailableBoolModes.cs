using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Available bool definitions for a sensor
    /// </summary>
    public enum AvailableBoolModes
    {
        /// <summary>
        /// JsonProperty on enum members does not rename them, so values serialize as their names.
        /// </summary>
        [JsonProperty("normal")]
        Normal,
        [JsonProperty("reverse")]
        Reverse
    }
}
