using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Counting
{
    /// <summary>
    /// Links a counter sensor UUID to a particle role and the filter position it serves.
    /// </summary>
    public class ParticleCounterSensorConfiguration
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("uuid")]
        public string UUID { get; set; }

        /// <summary>
        /// Lista de claúsulas
        /// </summary>
        [JsonProperty("role")]
        public ParticleSensorRole Role { get; set; }

        /// <summary>
        /// Qual a posição da referência
        /// </summary>
        [JsonProperty("for_filter")]
        public int AssignedFilter { get; set; }

    }
}
