/*
 * Identifies a piece of equipment by category, name and UUID, and carries its test file
 * parameters, each under a snake_case JSON key. The zero value of Category is Unknown.
 */
using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO.Files;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace libBELLENIXCore8.Interfaces
{
    public interface IEquipment
    {
        [JsonProperty("category")]
        AvailableEquipmentCategories Category { get; set; }
        [JsonProperty("name")]
        string Name { get; set; }
        [JsonProperty("uuid")]
        string UUID { get; set; }
        [JsonProperty("test_file_parameters")]
        TestFileParameters TestFileParameters { get; set; }
    }
}
