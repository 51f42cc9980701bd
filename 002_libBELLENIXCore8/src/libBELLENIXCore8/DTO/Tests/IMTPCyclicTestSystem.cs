/*
 * Extends the MTP test system with the values of a cyclic test: low and high flow rate and rise
 * and fall ramp time. Each is a PhysicalValue under a snake_case JSON name. It also inherits
 * INotifyPropertyChanged, so implementers can raise change events for these properties.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace libBELLENIXCore8.DTO.Tests
{
    /// <summary>
    /// Will be used as final object in a test_context.json
    /// </summary>
    public interface IMTPCyclicTestSystem : IMTPTestSystem, INotifyPropertyChanged
    {
        [JsonProperty("low_flow_rate")]
        PhysicalValue LowFlowRate { get; set; }
        [JsonProperty("high_flow_rate")]
        PhysicalValue HighFlowRate { get; set; }
        [JsonProperty("rise_ramp_time")]
        PhysicalValue RiseRampTime { get; set; }
        [JsonProperty("fall_ramp_time")]
        PhysicalValue FallRampTime { get; set; }
    }
}
