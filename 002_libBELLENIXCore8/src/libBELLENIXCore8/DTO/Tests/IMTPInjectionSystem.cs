/*
 * Describes the injection of a test: average flow rate and average concentration, plus the
 * injection tanks, each read and written under a snake_case JSON name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace libBELLENIXCore8.DTO.Tests
{
    public interface IMTPInjectionSystem
    {
        [JsonProperty("average_flow_rate")]
        PhysicalValue AverageFlowRate { get; set; }
        [JsonProperty("average_concentration")]
        PhysicalValue AverageConcentration { get; set; }
        [JsonProperty("injection_tanks")]
        IEnumerable<IMTPInjectionTank> InjectionTanks { get; set; }
    }
}
