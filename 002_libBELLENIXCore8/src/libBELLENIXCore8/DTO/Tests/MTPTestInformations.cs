using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.DTO.Equipments;
using libBELLENIXCore8.DTO.Equipments.Counting;
using libBELLENIXCore8.DTO.Files;
using libBELLENIXCore8.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime;

namespace libBELLENIXCore8.DTO.Tests
{
    public class MTPTestInformations : ITestInformations, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the UUID.
        /// </summary>
        [JsonProperty("id")]
        public uint ID { get; set; }

        /// <summary>
        /// Gets or sets the uuid reference of the test.
        /// </summary>
        [JsonProperty("uuid")]
        public string UUID { get; set; }

        /// <summary>
        /// Gets or sets the housing.
        /// </summary>
        [JsonProperty("housing")]
        public Sample Housing { get; set; }

        /// <summary>
        /// Gets or sets the final pressure.
        /// </summary>
        [Obsolete("Use EndTestConditions instead", true)]
        [JsonProperty("final_pressure")]
        public PhysicalValue FinalPressure { get; set; }

        /// <summary>
        /// Gets or sets the stop on pressure.
        /// </summary>
        [Obsolete("Use EndTestConditions instead", true)]
        [JsonProperty("stop_on_pressure")]
        public bool StopOnPressure { get; set; }

        /// <summary>
        /// Gets or sets the conditions for ending the test.
        /// </summary>
        [JsonProperty("end_test_conditions")]
        public EndTestConditions EndTestConditions { get; set; }

        /// <summary>
        /// Gets or sets the MTP test conditions.
        /// </summary>
        [JsonProperty("test_conditions")]
        public IMinimalMTPTestConditions MTPTestConditions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the test is a cyclic test.
        /// </summary>
        [JsonProperty("is_cyclic_test")]
        public bool IsCyclicTest { get; set; }

        /// <summary>
        /// Picks the report template from the standard tag; Standard and Standard.Tag must not be
        /// null.
        /// </summary>
        [JsonIgnore]
        public string XlsxModelFileName
        {
            get
            {
                // Example: tag "ISO16889:2022" gives "ISO16889_2022". The colon is replaced before
                // any other rule runs.
                string fileNameWithoutExtension = this.Standard.Tag.Replace(':','_');
                if (this.Standard.Tag.Contains("14085-3"))
                {
                    // Tags containing "14085-3" get separate cyclic and steady templates, chosen
                    // by IsCyclicTest.
                    fileNameWithoutExtension += "_" + (this.IsCyclicTest ? "cyclic" : "steady");
                }

                if (this.Standard.Tag.Contains("MILDDTL8815"))
                {
                    // The template file names spell this tag differently from the stored tag.
                    fileNameWithoutExtension = fileNameWithoutExtension.Replace("MILDDTL8815", "MILDTL8815");
                }

                // Only an exact, case-insensitive match on this tag uses the 2023 template.
                // Example: "ISO19438_2022" becomes "ISO19438_2023.xlsx".
                if(this.Standard.Tag.Equals("ISO19438:2022", StringComparison.InvariantCultureIgnoreCase))
                {
                    fileNameWithoutExtension = fileNameWithoutExtension.Replace("2022", "2023");
                }

                return fileNameWithoutExtension + ".xlsx";
            }
        }

        /// <summary>
        /// (Obsolete) Gets or sets the cyclic test flow rate conditions.
        /// Replaced by MTPTestConditions and IsCyclicTest
        /// </summary>
        [Obsolete("Use MTPTestConditions and IsCyclicTest instead")]
        [JsonProperty("cyclic_test_flow_rate_conditions")]
        public CyclicFlowRateConditions CyclicTestFlowRateConditions { get; set; }
        
        /// <summary>
        /// Gets or sets the cyclic injection flow rate conditions.
        /// </summary>
        [JsonProperty("cyclic_injection_flow_rate_conditions")]
        public CyclicFlowRateConditions CyclicInjectionFlowRateConditions { get; set; }

        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        public User? Operator { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the laboratory.
        /// </summary>
        public string Laboratory { get; set; }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        public IFilter Filter { get; set; }

        /// <summary>
        /// Gets or sets the filters.
        /// </summary>
        public List<Filter> Filters { get; set; }

        /// <summary>
        /// Gets or sets the test standard.
        /// </summary>
        public TestStandard? Standard { get; set; }

        /// <summary>
        /// Gets or sets the fluid.
        /// </summary>
        public Fluid? Fluid { get; set; }

        /// <summary>
        /// Gets or sets the contaminant.
        /// </summary>
        public Contaminant? Contaminant { get; set; }

        /// <summary>
        /// Gets or sets the data binding for the "before cabinet" sheet.
        /// </summary>
        [Obsolete("Use CabinetFileOutputBinding instead", false)]
        [JsonProperty("cabinet_data_binding")]
        public IEnumerable<string>? CabinetDataBinding { get; set; }

        /// <summary>
        /// Gets or sets the data binding for the cabinet file output.
        /// </summary>
        [JsonProperty("cabinet_file_data_binding")]
        public CabinetLogFileOutputBinding CabinetFileOutputBinding { get; set; }

        /// <summary>
        /// Gets or sets the data binding for the test bench.
        /// </summary>
        [JsonProperty("bench_data_binding")]
        public IEnumerable<string>? BenchDataBinding { get; set; }

        /// <summary>
        /// Gets or sets the group of counters used in the test.
        /// </summary>
        [JsonProperty("used_group_of_counters")]
        public List<ParticleCounterGroup> UsedGroupOfCounters { get; set; } = new List<ParticleCounterGroup>();

        /// <summary>
        /// Gets or sets the drawers used in the test.
        /// </summary>
        [JsonProperty("used_drawers")]
        public IEnumerable<ParticleCounterDrawer> UsedDrawers { get; set; } = Array.Empty<ParticleCounterDrawer>();

        /// <summary>
        /// Gets or sets the particle counter sensors configuration.
        /// </summary>
        [JsonProperty("particle_counter_sensors_configuration")]
        public List<ParticleCounterSensorConfiguration> ParticleCounterSensorsConfiguration { get; set; } = new List<ParticleCounterSensorConfiguration>();

        /// <summary>
        /// Gets or sets the sensors set points.
        /// </summary>
        [JsonProperty("sensors_set_points")]
        public Dictionary<string, PhysicalValue> SensorsSetPoints { get; set; } = new Dictionary<string, PhysicalValue>();

        /// <summary>
        /// Gets or sets the sensors roles set points.
        /// </summary>
        [JsonProperty("sensors_roles_set_points")]
        public Dictionary<string, PhysicalValue> SensorsRolesSetPoints { get; set; } = new Dictionary<string, PhysicalValue>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MTPTestInformations"/> class.
        /// </summary>
        public MTPTestInformations()
        {            
            // The UUID is the local time to the second, so two instances made within the same
            // second get the same UUID.
            this.UUID = DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// Event that is raised when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
