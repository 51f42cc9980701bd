/*
 * Extends the MTP test system with low and high flow rates and rise and fall ramp times, each a
 * notifying property whose setter skips values equal by value and unit. The constructor subscribes
 * to the object's own PropertyChanged event. A change to either flow rate then sets the inherited
 * AverageFlowRate to their mean, or clears it when either rate is null.
 */
using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO.Equipments;
using net.obrenor.Ext;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Tests
{    
    public class MTPCyclicTestSystem : MTPTestSystem, IMTPCyclicTestSystem
    {
        private PhysicalValue _LowFlowRate;
        private PhysicalValue _HighFlowRate;
        private PhysicalValue _RiseRampTime;
        private PhysicalValue _FallRampTime;

        /// <summary>
        /// Property for the low flow rate. Displayed in l/min. 
        /// </summary>
        [JsonProperty("low_flow_rate")]
        public PhysicalValue LowFlowRate
        {
            get => _LowFlowRate;
            set
            {
                // PhysicalValue's == compares Value and Unit, so a new instance equal to the
                // stored one is dropped, the old instance is kept and nothing is notified. Null
                // against null also returns early.
                if (value == _LowFlowRate) return;
                _LowFlowRate = value;
                this.propertyChangedAppelant(nameof(this.LowFlowRate));
            }
        }

        /// <summary>
        /// Property for the high flow rate. Displayed in l/min. 
        /// </summary>
        [JsonProperty("high_flow_rate")]
        public PhysicalValue HighFlowRate
        {
            get => _HighFlowRate;
            set
            {
                if (value == _HighFlowRate) return;
                _HighFlowRate = value;
                this.propertyChangedAppelant(nameof(this.HighFlowRate));
            }
        }

        public MTPCyclicTestSystem() : base()
        {
            this.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(LowFlowRate) || e.PropertyName == nameof(HighFlowRate))
                {
                    if (LowFlowRate == null || HighFlowRate == null)
                    {
                        this.AverageFlowRate = null;
                    }else
                    {
                        // Mean of the two values in LowFlowRate's unit: 10 and 30 l/min give 20
                        // l/min. Setting AverageFlowRate notifies under its own name, which this
                        // handler ignores, so there is no loop.
                        this.AverageFlowRate = new((LowFlowRate.Value + HighFlowRate.Value) / 2D, LowFlowRate.Unit);
                    }
                }
            };
        }

        [JsonProperty("rise_ramp_time")]
        public PhysicalValue RiseRampTime
        {
            get => _RiseRampTime;
            set
            {
                if (value == _RiseRampTime) return;
                _RiseRampTime = value;
                this.propertyChangedAppelant(nameof(this.RiseRampTime));
            }
        }

        [JsonProperty("fall_ramp_time")]
        public PhysicalValue FallRampTime
        {
            get => _FallRampTime;
            set
            {
                if (value == _FallRampTime) return;
                _FallRampTime = value;
                this.propertyChangedAppelant(nameof(this.FallRampTime));
            }
        }
    }
}
