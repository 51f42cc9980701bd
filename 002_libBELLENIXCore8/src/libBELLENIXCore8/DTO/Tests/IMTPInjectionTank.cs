/*
 * Adds initial, final and average concentration to a tank used for injection.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Tests
{
    public interface IMTPInjectionTank : IMTPTank
    {
        [JsonProperty("initial_concentration")]
        PhysicalValue InitialConcentration { get; set; }
        [JsonProperty("final_concentration")]
        PhysicalValue FinalConcentration { get; set; }
        /// <summary>
        /// AverageConcentration has only a getter here, so the implementation decides how it is
        /// obtained.
        /// </summary>
        [JsonProperty("average_concentration")]
        PhysicalValue AverageConcentration { get; }
    }
}
