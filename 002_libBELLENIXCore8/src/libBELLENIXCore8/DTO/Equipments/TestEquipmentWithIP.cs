using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Equipments
{
    /// <summary>
    /// Classe para bancada com switch e equipamentos conectados
    /// </summary>
    public class TestEquipmentWithIP : TestEquipment
    {
        /// <summary>
        /// Método para injetar uma instância de uma <see cref="TestEquipmentWithIP"/> na classe atual
        /// </summary>
        /// <param name="Equipment"></param>
        public void FromEquipment(TestEquipmentWithIP Equipment)
        {
            // Injetando a classe base
            base.FromEquipment(Equipment);
            // Atualiza própria Classe
            Hostname = Equipment.Hostname;
            // Called after the base copy, so sensors, controls and valves are already shared with
            // the source when the connection fields are set.
            IP = Equipment.IP;
        }

        #region Connection Parameters

        /// <summary>
        /// Nome do switch(roteador) que dará acesso a bancada de testes
        /// </summary>
        [JsonProperty("hostname")]
        public string Hostname { get; set; }

        /// <summary>
        /// Endereço de IP do switch(roteador) que dará acesso a bancada de testes
        /// </summary>
        [JsonProperty("IP")]
        public string IP { get; set; }

        #endregion
    }
}
