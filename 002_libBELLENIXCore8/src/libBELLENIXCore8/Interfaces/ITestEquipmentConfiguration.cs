using libBELLENIXCore8.DTO.Metrology;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace libBELLENIXCore8.Interfaces
{
    /// <summary>
    /// Object containing all the available sensors (UI or not),
    /// controls and check-valves of the TestEquipment.
    /// </summary>
    public interface ITestEquipmentConfiguration
    {
        /// <summary>
        /// Lists every sensor, control and valve of the equipment, whether shown in the UI or not.
        /// </summary>
        [JsonProperty("sensors")]
        List<SensorCfg> Sensors { get; set; }
        [JsonProperty("controls")]
        List<ControlCfg> Controls { get; set; }
        [JsonProperty("valves")]
        List<ValveCfg> Valves { get; set; }
    }
}
