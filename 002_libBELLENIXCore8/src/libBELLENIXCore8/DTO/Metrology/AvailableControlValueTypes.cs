/*
 * Lists the value types a control can carry. Float and String follow Int without explicit numbers,
 * so they are 2 and 3.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.Json.Serialization;
namespace libBELLENIXCore8.DTO.Metrology
{
    public enum AvailableControlValueTypes
    {
        [JsonProperty("bool")]
        Bool = 0,
        [JsonProperty("int")]
        Int = 1,
        [JsonProperty("float")]
        Float,
        [JsonProperty("string")]
        String
    }
}
