using libBELLENIXCore8.DTO.Metrology;
using libBELLENIXCore8.Interfaces;

namespace libBELLENIXCore8.DTO.Equipments
{
    /// <summary>
    /// Classe simples que implementa a interface <see cref="ITestEquipmentConfiguration"/>
    /// </summary>
    public class TestEquipmentConfiguration : ITestEquipmentConfiguration
    {
        /// <summary>
        /// Lista de sensores da bancada
        /// </summary>
        public List<SensorCfg> Sensors { get; set; }

        /// <summary>
        /// Lista de atuadores/controles da bancada
        /// </summary>
        public List<ControlCfg> Controls { get; set; }

        /// <summary>
        /// Lista de válvulas da bancada
        /// </summary>
        public List<ValveCfg> Valves { get; set; }
    }
}
