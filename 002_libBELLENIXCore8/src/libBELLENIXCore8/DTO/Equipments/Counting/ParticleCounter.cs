using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.DTO.Metrology;
using libBELLENIXCore8.Interfaces;

using Newtonsoft.Json;

using System.ComponentModel;

namespace libBELLENIXCore8.DTO.Equipments.Counting
{
    /// <summary>
    /// Classe genérica de equipamento do tipo contador de particulas(ISO 4402,Laminar,Pontual)
    /// </summary>
    public class ParticleCounter // Nome físico, coloquei Chanel/Sensor pois pensando bem um equipamento multi-sensores deveria ter as informações de todos para a classe externa.
    {
        /// <summary>
        /// UUID de identificação do equipamento contador(Válido para sempre o mesmo dispositivo conectado)
        /// </summary>
        [JsonProperty("uuid")]
        public required string UUID { get; set; }

        /// <summary>
        /// Nome Original - Nome do fabricante do equipamento(KLOTZ,HIAC,...) 
        /// </summary>
        [JsonProperty("name")]
        public required string Name { get; set; }

        /// <summary>
        /// Nome de exibição do equipamento contador(Nome configurável no software -> KLOTZ_A)
        /// </summary>
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Modelo do equipamento contador -> KLOTZ HPC
        /// </summary>
        [JsonProperty("model")]
        public EAvailableCounterModel Model { get; set; }

        /// <summary>
        /// Grupo que pertence -> Agrupa todos os equipamentos que estão na mesma linha de fluido
        /// </summary>
        [JsonProperty("group")]
        public uint Group { get; set; } = 0;

        /// <summary>
        /// Posição na tomada disponível para conexão do equipamento. 1 a 12/13/24 conforme bancada. Começar do mais próximo ao mais remoto
        /// </summary>
        [JsonProperty("position")]
        public UInt16 Position { get; set; } = 0;

        /// <summary>
        /// Endereço de conexão do equipamento
        /// </summary>
        [JsonProperty("address")]
        public required string Address { get; set; }

        /// <summary>
        /// Todas as vazões trabalhadas de uma mesma geometria. 
        /// <para>Uma das opções permite com uma mesma geometria trabalhar com valores de vazãos diferentes,a figure abaixo exemplifica o que é apovado por esta lista.</para>
        /// <para><img alt="Exemplos de leituras possiveis de múltiplos canais do mesmo Tubo de Medição." src="../Documents/Imagens/Channels-Text.PNG" /></para>
        /// <para>Pode não ser obrigatório caso controle vazão, porém devemos armazenar os valores de vazão para que a biblioteca de leitura calcule a vazão?</para>
        /// </summary>
        [JsonProperty("sensors")]
        public required List<ParticleCounterSensor> Sensors { get; set; }

        /// <summary>
        /// Caso tenha somente um canal de leitura esta propriedade auxilia a referenciar diretamente ao sensor de leitura.
        /// <para>Facilita o processo de chamada dos sensores de medição na ideia KISS(Keep it simple an stupid)</para>
        /// </summary>
        [JsonIgnore]
        public ParticleCounterSensor Sensor
        {
            // Throws when Sensors is empty; this shortcut is meant only for counters with a single
            // sensor.
            get { return Sensors[0]; }
            // Setting it replaces the whole list with a one-item list, so any other sensors are
            // dropped.
            set { Sensors = [value]; }
        }

        /// <summary>
        /// Lista de controles que afetam a leitura deste sensor caso este equipamento possua uma bomba ou equipamentos agregador que gere turbulência que afete os equipamentos
        /// </summary>
        [JsonProperty("controls")]
        public List<ElementRoleCfg> ControlsRoles { get; set; }

        /// <summary>
        /// Informações para de informações que o software pode utilizar para controlar o equipamento
        /// </summary>
        public CounterDeviceInformations DeviceInformations { get; set; } = new CounterDeviceInformations();

        /// <summary>
        /// Indica o status do equipamento para o uso da aplicação
        /// </summary>
        public AvailableCounterStatus Status { get; set; }


        #region Possuem valor intéresse interno a classe

        /// <summary>
        /// Valores de Threshold da medição -> Impacta no startCount inicial para equipamentos que possuem isso. Hoje podemos ter valores fixos
        /// ou valores individuais por tamanho em um equipamento
        /// </summary>
        [Obsolete("Use Sensor.Channel instead")]
        [JsonIgnore]
        public List<CounterChannel> Channels
        {
            // Like Sensor, this reads only the first sensor and throws when Sensors is empty.
            get { return Sensors[0].Channels; }
            set { Sensors[0].Channels = value; }
        }

        /// <summary>
        /// Última contagem do equipamento 
        /// </summary>
        [Obsolete("Use Sensor.LastResult instead")]
        [JsonIgnore]
        public List<CountChannel> LastResult
        {
            // Delegates to the first sensor; LastResult is never serialized there or here.
            get { return Sensors[0].LastResult; }
            set { Sensors[0].LastResult = value; }
        }


        /// <summary>
        /// Dado o Tamanho, retorna o index dele no array de canais
        /// </summary>
        /// <param name="Size"></param>
        /// <returns></returns>
        [Obsolete("Use Sensor.GetChannelIndexForThisSize instead")]
        public int GetChannelIndexForThisSize(double Size) => Sensor.GetChannelIndexForThisSize(Size);
        #endregion
    
        /// <summary>
        /// Retorna o nome do equipamento: Nome configurado por bancada(TUBE_45x1300_A) ou o nome original do equipamento
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            // A blank or whitespace-only display name falls back to the manufacturer name; for
            // example "  " returns Name.
            if (!string.IsNullOrWhiteSpace(DisplayName))
                return DisplayName;

            return Name;
        }
    }
}
