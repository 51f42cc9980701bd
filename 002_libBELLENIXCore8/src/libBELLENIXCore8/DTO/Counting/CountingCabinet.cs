using libBELLENIXCore8.DTO.Equipments;
using libBELLENIXCore8.DTO.Equipments.Counting;

using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Counting
{
    /// <summary>
    /// Informações e configurações gerais do gabinete de contagens.
    /// </summary>
    public class CountingCabinet : TestEquipmentWithIP // Na visao atual, acredito que precise incluir algo sobre a bombas/CMD28
    {
        /// <summary>
        /// Informações de sincronismo dos equipamentos
        /// </summary>
        [JsonProperty("synchronisation")]
        public Synchronisation Synchronisation { get; set; }

        /// <summary>
        /// Configurações de contagem do gabinete
        /// </summary>
        public CountingParameters CountingParameters { get; set; } = new CountingParameters();

        /// <summary>
        /// Lista de meus equipamentos
        /// </summary>
        [JsonProperty("counters")]
        public required List<ParticleCounter> Counters { get; set; }

        /// <summary>
        /// Drawers disponíveis no gabinete -> Garante x equipamentos independentes de contagem. O drawer agrega vários sensores
        /// de leitura de caracteristicas físicas do fluido.
        /// </summary>
        [JsonProperty("drawers")]
        public List<ParticleCounterDrawer> CounterDrawers { get; set; } = [];

        /// <summary>
        /// Grupos de contenção de contadores que devem realizar combos de contagens
        /// </summary>
        [JsonProperty("counter_groups")]
        public List<ParticleCounterGroup> CounterGroups { get; set; } = [];

        /// <summary>
        /// Per-sensor roles and filter assignment for the cabinet.
        /// </summary>
        [JsonProperty("particle_counter_sensors_configuration")]
        public List<ParticleCounterSensorConfiguration> ParticleCounterSensorsConfiguration { get; set; } = [];
    }
    /// <summary>
    /// Root object
    /// </summary>
    [Obsolete("Use directly CountingCabinet", true)]
    public class CountingCabinetRoot
    {
        /// <summary>
        /// Gabinete de Contagem
        /// </summary>
        [JsonProperty("CountingCabinet")]
        public required CountingCabinet Root { get; set; }
    }
}
