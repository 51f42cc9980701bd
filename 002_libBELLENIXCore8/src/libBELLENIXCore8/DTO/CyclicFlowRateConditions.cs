/*
 * Cyclic flow profile: high and low flow rates, each held for its step duration, joined by rise
 * and fall ramps, where RampTime sets both ramps at once.
 */
using Newtonsoft.Json;
using libBELLENIXCore8.Extensions;
using libBELLENIXCore8.Interfaces;
using System;

namespace libBELLENIXCore8.DTO
{
    public class CyclicFlowRateConditions
    {
        /// <summary>
        /// Only RampTime writes this, so setting RiseRampTime or FallRampTime directly can leave
        /// RampTime reporting a value neither ramp still has.
        /// </summary>
        TimeSpan _globalRampTime;

        public PhysicalValue HighFlowRate { get; set; }
        public PhysicalValue LowFlowRate { get; set; }

        [JsonProperty("rise_ramp_time")]
        public TimeSpan RiseRampTime { get; set; }

		[JsonProperty("high_flow_rate_step_duration")]
		public TimeSpan HighFlowRateStepDuration { get; set; }


		[JsonProperty("fall_ramp_time")]
        public TimeSpan FallRampTime { get; set; }

		[JsonProperty("low_flow_rate_step_duration")]
		public TimeSpan LowFlowRateStepDuration { get; set; }


		[JsonProperty("ramp_time")]
        public TimeSpan RampTime
        {
            get { return _globalRampTime; }
            set 
            { 
                _globalRampTime = value;
                RiseRampTime = value;
                FallRampTime = value;
            }
        }

    }
}
