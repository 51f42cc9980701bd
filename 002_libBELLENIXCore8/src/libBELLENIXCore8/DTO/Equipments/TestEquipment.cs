using libBELLENIXCore8.DTO.Metrology;
using libBELLENIXCore8.Interfaces;

using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Equipments
{
    /// <summary>
    /// Classe padrão para equipamentos de ensaios que possuem sensores
    /// <para><see cref="Fluid"/>: Opcional</para>
    /// </summary>
    public class TestEquipment : Equipment, ITestEquipmentConfiguration
    {
        /// <summary>
        /// Método para injetar uma instância de uma <see cref="TestEquipment"/> na classe atual
        /// </summary>
        /// <param name="Equipment"></param>
        public void FromEquipment(TestEquipment Equipment)
        {
            // Injetando a classe base
            base.FromEquipment(Equipment);
            // Atualiza própria Classe
            Sensors = Equipment.Sensors;
            // Lists are assigned by reference, not copied, so both equipments share the same
            // sensor, control and valve lists afterwards.
            Controls = Equipment.Controls;
            Valves = Equipment.Valves;
        }

        #region Physical Parameters

        /// <summary>
        /// Lista de sensores da bancada
        /// </summary>
        [JsonProperty("sensors")]
        public List<SensorCfg> Sensors { get; set; }

        /// <summary>
        /// Lista de controles da bancada
        /// </summary>
        [JsonProperty("controls")]
        public List<ControlCfg> Controls { get; set; }

        /// <summary>
        /// Lista de válvulas da bancada
        /// </summary>
        [JsonProperty("valves")]
        public List<ValveCfg> Valves { get; set; }

        #endregion
    }
}
