using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Sensor controller configuration
    /// </summary>
    public class SensorCfg : ElementCfg
    {
        [JsonProperty("address")]
        [Obsolete("Use Addresses instead", true)]
        public string Address { get; set; }

        /// <summary>
        /// Replaces the obsolete single Address string.
        /// </summary>
        [JsonProperty("addresses")]
        public SensorAddresses Addresses { get; set; }

        /// <summary>
        /// Obsolete: Use Scale to set the physical quantity and the unit
        /// </summary>
        [JsonProperty("unit")]
        [Obsolete("Use Scale instead", true)]
        public string Unit { get; set; }

        /// <summary>
        /// Scale (min, max, unit, ...) of the value, expressed in physical quantity
        /// </summary>
        [JsonProperty("scale")]
        public Scale Scale { get; set; }

        /// <summary>
        /// If the QVTR is calculated by the PLC (or if it is given by the sensor)
        /// </summary>
        [JsonProperty("plc_calculated")]
        public bool PLCCalculated { get; set; }

        /// <summary>
        /// Output signal assigned to the sensor
        /// </summary>
        [JsonProperty("output_signal")]
        public string OutputSignal { get; set; }

    }
}
