/*
 * One output signal of a sensor, with an id, a mode, coefficients and an equation type.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    public class OutputSignal
    {
        /// <summary>
        /// Unique ID of this output
        /// </summary>
        [JsonProperty("id")]
        public uint ID { get; set; }

        [JsonProperty("mode")]
        public string Mode { get; set; }

        /// <summary>
        /// No initializer, so this stays null unless the JSON supplies it.
        /// </summary>
        [JsonProperty("coefficients")]
        public List<double> Coefficients { get; set; }

        [JsonProperty("equation_type")]
        public string EquationType { get; set; }
    }
}
