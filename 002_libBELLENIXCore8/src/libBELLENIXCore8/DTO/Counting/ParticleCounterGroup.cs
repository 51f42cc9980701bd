using libBELLENIXCore8.DTO.Equipments.Counting;

using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Counting
{
    /// <summary>
    /// Ideia original desta estrutura é possibilitar contadores que possuem duas saídas FRONT/BACK de realizar contagens em duplicidades de onde
    /// faz filtragem/despressurização do fluído.
    /// </summary>
    public class ParticleCounterInGroup
    {
        /// <summary>
        /// ID do contador
        /// </summary>
        [JsonProperty("uuid")]
        public string UUID { get; set; }

        /// <summary>
        /// Posição do item em uma coluna do grid. 1 ou 2 posições
        /// </summary>
        [JsonProperty("position")]
        public UInt32 Position { get; set; } // Da pra suportar isso de 2 para frente

        /// <summary>
        /// Qual a função do equipamento
        /// <para>Este valor não desempenha nada na sequencia, chave ==> Em branco ?</para>
        /// </summary>
        [JsonProperty("role")]
        public string Role { get; set; }

    }
    /// <summary>
    /// Grupo de contadores que estão "sincrônizados" operando em uma mesma linha.
    /// </summary>
    public class ParticleCounterGroup
    {
        /// <summary>
        /// ID do Grupo único
        /// </summary>
        [JsonProperty("uuid")]
        public string UUID { get; set; }


        /// <summary>
        /// Nome de apresentação -> IN / OUT / SSU
        /// </summary>
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Configurações de Contagem
        /// </summary>
        [JsonProperty("counting_parameters")]
        public CountingParameters CountingParameters { get; set; }


        /// <summary>
        /// Lista de UUIDs  dos contadores tem fios que tem isso? SSU tem duas saidas 
        /// </summary>
        [JsonProperty("counters")]
        public List<ParticleCounterInGroup> CountersReferences { get; set; }

        /// <summary>
        /// Lista dos contadores que foram carregados durante a leitura. Este carregamento deixará com base no <see cref="CountersReferences"/>
        /// </summary>
        [JsonIgnore]
        public List<ParticleCounter> Counters { get; set; }


        /// <summary>
        /// Falls back to an empty string when there is no UUID, so the display never shows null.
        /// </summary>
        public override string ToString() => UUID ?? "";

    }
}
