using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO.Equipments;
using Newtonsoft.Json;
using net.obrenor.Ext;
using System.ComponentModel;

namespace libBELLENIXCore8.DTO.Tests
{
    /// <summary>
    /// Averages and volumes of a test run that raise change notifications. The JSON names are
    /// repeated on the implementing class.
    /// </summary>
    public interface IMTPTestSystem : INotifyPropertyChanged
    {
        /// <summary>
        /// Property for the average test flow rate. Displayed in l/min. 
        /// </summary>
        [JsonProperty("average_flow_rate")]
        PhysicalValue AverageFlowRate { get; set; }

        /// <summary>
        /// Property for the average recirculation loop flow rate. Displayed in l/min. 
        /// </summary>
        [JsonProperty("average_recirculation_loop_flow_rate")]
        PhysicalValue AverageRecirculationLoopFlowRate { get; set; }
        /// <summary>
        /// Property for the volume at the beginning of the test. Displayed in l.
        /// </summary>    
        [JsonProperty("initial_volume")]
        PhysicalValue InitialVolume { get; set; }
        /// <summary>
        /// Property for the volume at the end of the test. Displayed in l.
        /// </summary>
        [JsonProperty("final_volume")]
        PhysicalValue FinalVolume { get; set; }

        /// <summary>
        /// Property for the average base upstream concentration during the test. Displayed in mg/l.
        /// </summary>        
        [JsonProperty("average_base_upstream_concentration")]
        PhysicalValue AverageBaseUpstreamConcentration { get; set; }
        /// <summary>
        /// Property for the average temperature measured in the reservoir. 
        /// Can be different than the temperature measured by the test bench.
        /// </summary>
        [JsonProperty("average_temperature")]
        PhysicalValue AverageTemperature { get; set; }

        /// <summary>
        /// (Removed) Uses AverageBaseUpstreamConcentration.
        /// </summary>
        [Obsolete("Use AverageBaseUpstreamConcentration", true)]
        public PhysicalValue AverageBaseUpstreamGravimetricLevel
        {
            // Kept only so the old name maps onto the new property; the Obsolete error flag stops
            // compilation of any code that uses it.
            get => AverageBaseUpstreamConcentration;
            set => AverageBaseUpstreamConcentration = value;
        }
    }
}
