/*
 * Sensor role entry that adds a conditional-reading mode, under conditional_reading, to the uuid
 * and role pair.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    public class ConditionalReadingForSensorRole
    {
        [JsonProperty("mode")]
        public AvailableConditionalReadingMode Mode { get; set; }
    }


    public class SensorRoleCfg : ElementRoleCfg
    {
        [JsonProperty("conditional_reading")]
        public ConditionalReadingForSensorRole ConditionalReading { get; set; }
    }
}
