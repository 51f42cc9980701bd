/*
 * Counter models, written as strings by both Newtonsoft.Json and System.Text.Json through the
 * converters on the type. Each EnumMember text equals the member name, so both libraries write the
 * same text. PAMAS2132 is 0 and so the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace libBELLENIXCore8.DTO.Counting
{
    [System.Flags]
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    [System.Text.Json.Serialization.JsonConverter(typeof(JsonStringEnumConverter))]
    public enum EAvailableCounterModel
    {
        [EnumMember(Value = "PAMAS2132")]
        PAMAS2132 = 0,
        [EnumMember(Value = "PAMAS4132")]
        PAMAS4132 = 1
    }
}
