using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.Interfaces;

using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Equipments.Counting
{
    /// <summary>
    /// Classe genérica de sensores
    /// </summary>
    public class ParticleCounterSensor
    {
        public ParticleCounterSensor()
        {
            // Every new sensor starts at a counting flow of 25 mL/min; JSON that carries
            // counting_flow_rate overwrites it.
            CountingFlowRate = new PhysicalValue(25, "mL/min");
        }
        /// <summary>
        /// Modelo do sensor -> EAvailableSensorModels
        /// </summary>
        [JsonProperty("model")]
        public EAvailableSensorModels Model { get; set; }

        /// <summary>
        /// UUID do Sensor
        /// </summary>
        [JsonProperty("uuid")]
        public string UUID { get; set; } = string.Empty;

        /// <summary>
        /// Nome do Sensor
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Posição que a informação deve ser exibida na tela caso o software fale que o sensor deve ser exibido. (Sensores de Vazão?)
        /// </summary>
        [JsonProperty("position")]
        public UInt16 Position { get; set; } = 0;

        /// <summary>
        /// Máximo de contagem por vazão. Podemos aqui configurar qual vazão deve ser seguida e checar se o
        /// equipamento possui mais vazões que a atual para a devida contagem;
        /// </summary>
        [JsonProperty("counting_flow_rate")]
        public PhysicalValue CountingFlowRate { get; set; }

        /// <summary>
        /// Vazão de sistema de análise que é obrigatória na hora de contar. "mL/min"
        /// </summary>
        [JsonProperty("sampling_flow_rate")]
        public PhysicalValue SamplingFlowRate { get; set; }

        /// <summary>
        /// Lista de Valores de threshold -> Todo mundo respeita ?
        /// </summary>
        public List<CounterChannel> Channels { get; set; } = new List<CounterChannel>();

        /// <summary>
        /// Última contagem do equipamento 
        /// </summary>
        [JsonIgnore]
        public List<CountChannel> LastResult { get; set; } = [];

        #region Métodos Auxiliares

        /// <summary>
        /// Casts to ushort without a range check: 70000 becomes 4464 and -1 becomes 65535.
        /// </summary>
        [JsonIgnore]
        public int DisplayIndex { get => Position; set => Position = (ushort)value; }


        /// <summary>
        /// Informações de Calibração do sensor
        /// </summary>
        [JsonProperty("calibration_informations")]
        public ICalibrationInformations CalibrationInformations { get; set; }

        /// <summary>
        /// Dado o Tamanho, retorna o index dele no array de canais
        /// </summary>
        /// <param name="Size"></param>
        /// <returns></returns>
        public int GetChannelIndexForThisSize(double Size)
        {
            // Sizes are compared with exact double equality, so 4.0 matches but 3.9999 does not.
            for (int i = 0; i < Channels.Count; i++)
                if (Channels[i].Size == Size)
                    return i;

            // -1 means no channel with that size; callers must check for it before indexing.
            return -1;
        }
        #endregion
    }
}
