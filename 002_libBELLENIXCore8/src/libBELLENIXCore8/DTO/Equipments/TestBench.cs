using libBELLENIXCore8.DTO.Metrology;

using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Equipments
{
    /// <summary>
    /// Test bench: the switch-connected equipment plus standards, fluids, loops, options and test
    /// limits read from JSON.
    /// </summary>
    public class TestBench : TestEquipmentWithIP
    {
        /// <summary>
        /// Método para injetar uma instância de uma <see cref="TestEquipmentWithIP"/> na classe atual
        /// </summary>
        /// <param name="Equipment"></param>
        public void FromEquipment(TestEquipmentWithIP Equipment)
        {
            // Injetando a classe base
            base.FromEquipment(Equipment);
        }
        #region Exclusive Parameters

        /// <summary>
        /// Lista de normas
        /// </summary>
        [JsonProperty("standards")]
        public virtual List<TestStandard> Standards { get; set; }

        /// <summary>
        /// Lista de fluídos que a bancada pode trabalhar
        /// </summary>
        [JsonProperty("available_fluids")]
        public virtual List<Fluid> Fluids { get; set; }

        /// <summary>
        /// Lista de circuitos de testes
        /// </summary>
        [JsonProperty("loops")]
        public List<TestLoop> Loops { get; set; }

        /// <summary>
        /// Opções suportadas pela bancada
        /// </summary>
        [JsonProperty("options")]
        public TestBenchOptions Options { get; set; }


        /// <summary>
        /// Limites de ensaio da bancada
        /// </summary>
        [JsonProperty("test_limits")]
        public IEnumerable<TestEquipmentLimit> TestLimits { get; set; }

        #endregion
    }

    /// <summary>
    /// Ferramenta para suportar novos parâmetos de bancada conforme NormaMTP
    /// </summary>
    public class TestBenchOptions
    {
        /// <summary>
        /// Indica se a bancada suporta ensaios com ciclos
        /// </summary>
        [JsonProperty("has_cycles")]
        public bool HasCycles { get; set; } = false;

        /// <summary>
        /// Indica se a bancada suporta funcionar como master no processo de sincronismo de contadores.
        /// <para>A ideia é que caso uma bancada assuma o comando de start/stop dos contadores, desta forma os contadores irão responder
        /// de forma simultanea.</para>
        /// <para>Caso a bancada não assuma a ideia é que todos os contadores estejam com sincronismo ativo, assim estes componentes irão dar
        /// o start/stop necessário.</para>
        /// </summary>
        [JsonProperty("has_counter_synchronisation")]
        public bool HasCounterSynchronisation { get; set; } = false;

        /// <summary>
        /// Lista de pontos de injeção que podem ser adicionados aos ensaios
        /// <para>Caso não tenha o sistema para o controle será assumido o controle do ponto de injeção como sendo
        /// o bocal de entrada da bancada</para>
        /// </summary>
        [JsonProperty("available_injection_points")]
        public IEnumerable<EInjectionPoints> AvailableInjectionPoints { get; set; }
    }

    /// <summary>
    /// Marked obsolete as an error, so any code still using it fails to compile; this wrapper read
    /// the bench under a "TestBench" key.
    /// </summary>
    [Obsolete("Use directly TestBench", true)]
    public class TestBenchRoot
    {
        /// <summary>
        /// Bancada
        /// </summary>
        [JsonProperty("TestBench")]
        public required TestBench Root { get; set; }
    }
}
