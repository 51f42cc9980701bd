using libBELLENIXCore8.DTO.Metrology;

using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Equipments
{
    /// <summary>
    /// Tipos de malhas suportados
    /// </summary>
    public class TestLoop
    {
        #region General Informations 

        /// <summary>
        /// ID em formato unico do loop
        /// </summary>
        [JsonProperty("uuid")]
        public string ID { get; set; }

        /// <summary>
        /// ID do PLC que controla o loop
        /// </summary>
        [JsonProperty("plc_uuid")]
        public string PLCUUID { get; set; }

        /// <summary>
        /// Nome amigável do loop
        /// </summary>
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Lista dos sensores associados a malha
        /// </summary>
        [JsonProperty("sensors")]
        public List<SensorRoleCfg> SensorsRoles { get; set; }

        /// <summary>
        /// Configurações específicas para malha
        /// </summary>
        [JsonProperty("specific_configurations")]
        public List<TestLoopSpecificConfigurations> SpecificConfigurations { get; set; }

        /// <summary>
        /// Casos de Usos adaderentes
        /// </summary>
        [JsonProperty("conditional_use_cases")]
        public ConditionalUseCases ConditionalUseCases { get; set; }
        
        #endregion

        /// <summary>
        /// Lista de Limites para esta malha em específico
        /// </summary>
        [JsonProperty("limits")]
        public List<TestEquipmentLimit> Limits { get; set; } = new List<TestEquipmentLimit>();
    }

    /// <summary>
    /// Conditions are kept as loose key/value pairs; the static string constants below are keys
    /// that can appear in them.
    /// </summary>
    public class TestLoopSpecificConfigurations
    {
        /// <summary>
        /// Lista de condições aaceitáveis para essa configuração
        /// </summary>
        [JsonProperty("conditions")]
        public Dictionary<string, object> Conditions { get; set; }

        /// <summary>
        /// Lista dos sensores associados a malha
        /// </summary>
        [JsonProperty("sensors")]
        public List<SensorRoleCfg> SensorsRoles { get; set; }

        /// <summary>
        /// These are public, non-readonly statics, so any code can reassign them and change the key
        /// for every reader.
        /// </summary>
        public static string ONLY_FOR_CYCLE_TEST = "cycle_test_only";

        /// <summary>
        /// Tipo de teste
        /// </summary>
        public static string ONLY_FOR_THIS_FLUID = "for_this_fluid";

    }
}
