/*
 * Test stop criteria: a maximum pressure and a maximum duration, each paired with a flag saying
 * whether it applies; MaxTime may be null.
 */
using Newtonsoft.Json;
using System;

namespace libBELLENIXCore8.DTO
{
    public class EndTestConditions
    {
        [JsonProperty("stop_on_max_pressure")] public bool StopOnMaxPressure { get; set; }
        [JsonProperty("max_pressure")] public PhysicalValue MaxPressure { get; set; }

        [JsonProperty("stop_on_max_time")] public bool StopOnMaxTime { get; set; }
        [JsonProperty("max_time")] public TimeSpan? MaxTime { get; set; }

    }
}
