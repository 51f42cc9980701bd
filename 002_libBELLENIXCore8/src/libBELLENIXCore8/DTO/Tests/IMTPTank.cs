/*
 * Common tank data: identifier, name, and initial and final volume, each with a snake_case JSON
 * name.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Tests
{
    public interface IMTPTank
    {
        /// <summary>
        /// Obsolete with error set to true, so any reference to Index fails to compile; ID carries
        /// the identifier instead.
        /// </summary>
        [JsonProperty("index")]
        [System.Obsolete("Use ID instead.", true)]
        int Index { get; set; }
        [JsonProperty("id")]
        int ID { get; set; }
        [JsonProperty("name")]
        string Name { get; set; }
        [JsonProperty("initial_volume")]
        PhysicalValue InitialVolume { get; set; }
        [JsonProperty("final_volume")]
        PhysicalValue FinalVolume { get; set; }
    }
}
