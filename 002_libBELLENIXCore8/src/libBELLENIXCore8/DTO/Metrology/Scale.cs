/*
 * A value's unit plus optional bounds and resolution.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Scale of a value (minimum, maximum, resolution and unit)
    /// </summary>
    public class Scale
    {
        [JsonProperty("unit")]
        public required string Unit { get; set; }

        [JsonProperty("maximum")]
        public double? Maximum { get; set; }

        [JsonProperty("minimum")]
        public double? Minimum { get; set; }

        [JsonProperty("resolution")]
        public double? Resolution { get; set; }

        /// <summary>
        /// Null bounds print as empty text. For example, Minimum 0, Maximum null and unit bar give
        /// "[0 - ] bar". Resolution is not printed.
        /// </summary>
        public override string ToString()
        {
            return $"[{Minimum} - {Maximum}] {Unit}";
        }
    }
}
