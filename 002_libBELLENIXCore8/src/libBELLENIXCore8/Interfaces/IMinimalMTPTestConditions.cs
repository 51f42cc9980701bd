/*
 * The smallest set of MTP test conditions: flow rate, temperature and injection flow rate, each a
 * PhysicalValue under a snake_case JSON name.
 */
using libBELLENIXCore8.DTO;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace libBELLENIXCore8.Interfaces
{
    public interface IMinimalMTPTestConditions
    {
        [JsonProperty("flow_rate")]
        PhysicalValue FlowRate { get; set; }
        [JsonProperty("temperature")]
        PhysicalValue Temperature { get; set; }
        [JsonProperty("injection_flow_rate")]
        PhysicalValue InjectionFlowRate { get; set; }
    }
}
