using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Text.Json.Serialization;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Available check valve types
    /// </summary>
    public enum AvailableValvesType
    {
        /// <summary>
        /// Non-detectable check-valve fault
        /// </summary>
        [JsonProperty("manual")]
        Manual = 0,
        /// <summary>
        /// One of OnOffCheckValveStates
        /// </summary>
        [JsonProperty("on_off")]
        OnOff = 1,
    }
}
