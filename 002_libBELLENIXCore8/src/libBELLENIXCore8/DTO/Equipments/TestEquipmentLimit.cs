namespace libBELLENIXCore8.DTO.Equipments
{
    /// <summary>
    /// Classe utilizada para armazenar os limites de ensaios repetivos para bancadas ou malhas de ensaios
    /// </summary>
    public class TestEquipmentLimit
    {
        /// <summary>
        /// Nome do item a ser alterado, exemplo: temperatura-fluído
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Limite máximo aceitável
        /// </summary>
        public double? Maximum { get; set; }

        /// <summary>
        /// Limite minimo aceitável
        /// </summary>
        public double? Minimum { get; set; }

        /// <summary>
        /// Valor ótimo para ensaio
        /// </summary>
        public double? Optimum { get; set; }

        /// <summary>
        /// Unidade BELLENIX do valor:Exemplo: tempo-dias, tempo-horas, pre-mpa, pre-bar
        /// </summary>
        public string Unit { get; set; }
    }
}
