/*
 * Valve configuration that adds a valve type and open, close and position addresses to the common
 * element fields.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    public class ValveCfg : ElementCfg
    {
        [JsonProperty("type")]
        public AvailableValvesType Type { get; set; }

        [JsonProperty("addresses")]
        public ValveAddresses Addresses { get; set; }
    }
}
