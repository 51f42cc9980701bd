using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    public class ControlCfg : ElementCfg
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("value_type")]
        public AvailableControlValueTypes ValueType { get; set; }

        [JsonProperty("addresses")]
        public ControlAddresses Addresses { get; set; }

        /// <summary>
        /// If opening control is set as an boolean control, this value must exist (for example to know the value to write to open the opening control)
        /// </summary>
        [JsonProperty("bool_mode")]
        public AvailableBoolModes BoolMode { get; set; }
    }
}
