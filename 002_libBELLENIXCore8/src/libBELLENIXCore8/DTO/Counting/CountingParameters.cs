using Newtonsoft.Json;


namespace libBELLENIXCore8.DTO.Counting
{
    /// <summary>
    /// Classe de configuração da contagem de particulas de todos os contadores conectados
    /// </summary>
    public class CountingParameters
    {
        /// <summary>
        /// Condição da filtragem que esta sendo realizado na amostra
        /// </summary>
        [Obsolete("This should be in drawer")]
        [JsonIgnore]
        public bool HasDilutionActivated { get; set; }

        /// <summary>
        /// Quantidade de amostras que devem ser feita para cada contador. Tanto para contagens simples e diluidas
        /// </summary>
        public uint NumberOfCounts { get; set; }

        /// <summary>
        /// Tempo de inicio de contagens onde as leituras são ignoradas. Estabilização do contador
        /// </summary>
        [JsonProperty("counting_time")]
        public double CountingTime { get; set; } = 30d; // Variavel do item: 2.2.87
        /// <summary>
        /// Tempo entre contagens // Variavel do item: 2.2.88
        /// </summary>
        [JsonProperty("waiting_time")]
        public double WaitingTime { get; set; } = 30d;

        /// <summary>
        ///  Modo de contagem se _1_36 ou 1, única vez ou repetidas vezes
        /// </summary>
        [JsonProperty("counting_mode")]
        public AvailableCountingMode CountingMode { get; set; } = AvailableCountingMode.Once;
    }


    /// <summary>
    /// Configurações de uma drawer que afetam a contagem.
    /// </summary>
    public class ParticleCounterDrawerDilution
    {
        /// <summary>
        /// Indica se as questões de diluição estão aplicadas ao campo de testes
        /// </summary>
        [JsonProperty("available")]
        public bool Available { get; set; }

        /// <summary>
        /// Indica o modo que esta operando a diluição
        /// </summary>
        [JsonProperty("mode")]
        public AvailableDilutionModes Mode { get; set; }

        /// <summary>
        /// Caso o modo de diluição seja estabilizado por pressão então este valor indica
        /// qual o nivel de pressão mínimo que a diluição deve ser realizada.
        /// </summary>
        [JsonProperty("pressure")]
        public PhysicalValue Pressure { get; set; }

        /// <summary>
        /// Indica a taxa de diluição que o equipamento esta aplicando a amostra. 1 para ausência de diluição
        /// </summary>
        [JsonProperty("ratio")]
        public double Ratio { get; set; } = 1d;
    }
}
