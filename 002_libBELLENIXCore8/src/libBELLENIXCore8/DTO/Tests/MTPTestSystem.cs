/*
 * Holds the measured averages and volumes of an MTP test: flow rates, initial and final volume,
 * base upstream concentration and temperature. Each property keeps a private backing field. Its
 * setter returns early when the new value equals the stored one by PhysicalValue's ==, which
 * compares value and unit. Otherwise it stores the value and passes the property name to
 * propertyChangedAppelant. The JSON names are the same as those declared on IMTPTestSystem.
 */
using libBELLENIXCore8.Common;
using Newtonsoft.Json;
using net.obrenor.Ext;
using System.ComponentModel;

namespace libBELLENIXCore8.DTO.Tests
{
    public class MTPTestSystem : IMTPTestSystem
    {        
        /// <summary>
        /// All six fields start null, so a fresh instance returns null for every property until it
        /// is set.
        /// </summary>
        private PhysicalValue _AverageFlowRate, _InitialVolume, _FinalVolume, _AverageBaseUpstreamConcentration,
            _AverageTemperature, _AverageRecirculationLoopFlowRate;

        [JsonProperty("average_flow_rate")]
        public PhysicalValue AverageFlowRate
        {
            get => _AverageFlowRate;
            set
            {
                // Assigning null when the field is already null, or an equal value with the same
                // unit, returns without notifying. A different unit counts as a change, so 1 l/min
                // and 1000 mL/min differ.
                if (value == _AverageFlowRate) return;
                _AverageFlowRate = value;
                this.propertyChangedAppelant(nameof(this.AverageFlowRate));
            }
        }

        [JsonProperty("initial_volume")]
        public PhysicalValue InitialVolume
        {
            get => _InitialVolume;
            set
            {
                if (value == _InitialVolume) return;
                _InitialVolume = value;
                this.propertyChangedAppelant(nameof(this.InitialVolume));
            }
        }

        [JsonProperty("final_volume")]
        public PhysicalValue FinalVolume
        {
            get => _FinalVolume;
            set
            {
                if (value == _FinalVolume) return;
                _FinalVolume = value;
                this.propertyChangedAppelant(nameof(this.FinalVolume));
            }
        }

        [JsonProperty("average_base_upstream_concentration")]
        public PhysicalValue AverageBaseUpstreamConcentration
        {
            get => _AverageBaseUpstreamConcentration;
            set
            {
                if (value == _AverageBaseUpstreamConcentration) return;
                _AverageBaseUpstreamConcentration = value;
                this.propertyChangedAppelant(nameof(this.AverageBaseUpstreamConcentration));
            }
        }

        [JsonProperty("average_temperature")]
        public PhysicalValue AverageTemperature
        {
            get => _AverageTemperature;
            set
            {
                if (value == _AverageTemperature) return;
                _AverageTemperature = value;
                this.propertyChangedAppelant(nameof(this.AverageTemperature));
            }
        }

        [JsonProperty("average_recirculation_loop_flow_rate")]
        public PhysicalValue AverageRecirculationLoopFlowRate
        {
            get => _AverageRecirculationLoopFlowRate;
            set
            {
                if (value == _AverageRecirculationLoopFlowRate) return;
                _AverageRecirculationLoopFlowRate = value;
                this.propertyChangedAppelant(nameof(this.AverageRecirculationLoopFlowRate));
            }
        }

        /// <summary>
        /// MTPCyclicTestSystem subscribes to this event in its constructor to derive
        /// AverageFlowRate.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
