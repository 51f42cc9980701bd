namespace libBELLENIXCore8.DTO.Counting
{
    /// <summary>
    /// Existe informações variáveis do equipamento que podem ser lidas. Estas informações não são parte primordial do existe equipamento físico.
    /// Estas informações não são armazenadas no <see cref="ParticleCounter"/>
    /// Armazenar aqui a Vazão de trabalho ?
    /// </summary>
    public class CounterDeviceInformations
    {
        /// <summary>
        /// Indica modelo do dispositivo
        /// </summary>
        public string DeviceModel { get; set; }
        /// <summary>
        /// Serial do dispositivo que o controla
        /// </summary>
        public string DeviceSerial { get; set; }
        /// <summary>
        /// Versão do Sistema embarcado no dispositivo
        /// </summary>
        public string DeviceRelease { get; set; }
        /// <summary>
        /// Versão do protocolo de escrita do dispositivo
        /// </summary>
        public string DeviceProtocol { get; set; }
        /// <summary>
        /// Versão compilada do código do dispositivo
        /// </summary>
        public string DeviceVersion { get; set; }
        /// <summary>
        /// Modelo do sensor que esta acoplado ao equipamento atual(<see cref="DeviceModel"/>)
        /// </summary>
        public string SensorModel { get; set; } // Esta informação não deveria estar no sensor diretamente?
        /// <summary>
        /// Serial do Sensor que esta acoplado ao equipamento(<see cref="DeviceModel"/>)
        /// </summary>
        public string SensorSerial { get; set; }
        // Informações concernentes a calibração
        /// <summary>
        /// Última operador que calibrou o equipamento
        /// </summary>
        public string CalibrationOperator { get; set; }
        /// <summary>
        /// Data da última calibração do equipamento
        /// </summary>
        public DateTime? CalibrationDate { get; set; }
    }
}
