using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.DTO.Metrology;

using Newtonsoft.Json;

using System.Collections.Generic;

namespace libBELLENIXCore8.DTO.Equipments.Counting
{
    /// <summary>
    /// A drawer groups sensor UUIDs with the control roles and dilution settings that affect their
    /// counts.
    /// </summary>
    public class ParticleCounterDrawer
    {

        [JsonProperty("uuid")]
        public string UUID { get; set; }


        /// <summary>
        /// Holds only sensor UUIDs; resolving them to sensor objects happens elsewhere.
        /// </summary>
        [JsonProperty("particle_counter_sensors")]
        public List<string> ParticleCounterSensorsUUID { get; set; }

        /// <summary>
        /// Sensores de controle que afetam a leitura das particulas
        /// </summary>
        [JsonProperty("sensors")]
        public List<SensorRoleCfg> SensorsRoles { get; set; }

        /// <summary>
        /// Lista de controles que afetam a leitura deste sensor caso este equipamento possua uma bomba ou equipamentos agregador que gere turbulência que afete os equipamentos
        /// </summary>
        [JsonProperty("controls")]
        public List<ElementRoleCfg> ControlsRoles { get; set; } = new List<ElementRoleCfg>();

        /// <summary>
        /// Conjunto de dados para controle de diluição
        /// </summary>
        [JsonProperty("dilution")]
        public ParticleCounterDrawerDilution Dilution { get; set; }

        [JsonProperty("conditional_use_cases")]
        public ConditionalUseCases ConditionalUseCases { get; set; }


        /// <summary>
        /// Has no JsonProperty attribute, so it is serialized under its C# property name, unlike
        /// its neighbours.
        /// </summary>
        public IList<TestLoopSpecificConfigurations> SpecificConfigurations { get; set; } = new List<TestLoopSpecificConfigurations>();

    }

    /// <summary>
    /// Adds a per-configuration dilution, so a drawer can switch dilution by condition.
    /// </summary>
    public class ParticleCounterDrawerSpecificConfiguration : TestLoopSpecificConfigurations
    {
        [JsonProperty("dilution")]
        public ParticleCounterDrawerDilution Dilution { get; set; }
    }
}
