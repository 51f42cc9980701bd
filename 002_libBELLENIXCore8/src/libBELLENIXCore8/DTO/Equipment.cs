/*
 * Equipment identity (UUID, name and category) plus optional test file parameters.
 */
using Newtonsoft.Json;
using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO.Files;
using libBELLENIXCore8.Interfaces;

namespace libBELLENIXCore8.DTO
{
    public class Equipment : IEquipment
    {
        /// <summary>
        /// Copies only the identity fields and leaves TestFileParameters unchanged; a null argument
        /// throws NullReferenceException.
        /// </summary>
        public void FromEquipment(Equipment Equipment)
        {
            UUID = Equipment.UUID;
            Name = Equipment.Name;
            Category = Equipment.Category;
        }

        public string UUID { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public AvailableEquipmentCategories Category { get; set; }

        public TestFileParameters? TestFileParameters { get; set; }
    }
}
