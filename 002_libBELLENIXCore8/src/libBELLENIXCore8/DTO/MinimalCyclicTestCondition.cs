using libBELLENIXCore8.Common;
using libBELLENIXCore8.Interfaces;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Adds the low flow rate and ramp timings for cyclic tests; the high flow rate is the
    /// inherited FlowRate.
    /// </summary>
    public class MinimalCyclicTestCondition : MinimalTestConditions
    {        
        /// <summary>
        /// Gets or sets the low flow rate.
        /// </summary>
        [JsonProperty("low_flow_rate")]
        public PhysicalValue LowFlowRate { get; set; }

        /// <summary>
        /// Gets or sets the dead time during fall phase.
        /// </summary>
        [JsonProperty("fall_ramp_time")]
        public PhysicalValue FallRampTime { get; set; }

        /// <summary>
        /// Gets or sets the dead time during rise phase.
        /// </summary>
        [JsonProperty("rise_ramp_time")]
        public PhysicalValue? RiseRampTime { get; set; }

        /// <summary>
        /// Gets or sets the stabilize time at low flow rate.
        /// </summary>
        [JsonProperty("low_flow_ramp_duration")]
        public PhysicalValue? LowFlowRampDuration { get; set; }

        /// <summary>
        /// Gets or sets the stabilize time at high flow rate.
        /// </summary>
        [JsonProperty("high_flow_ramp_duration")]
        public PhysicalValue? HighFlowRampDuration { get; set; }
    }
}
