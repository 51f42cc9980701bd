/*
 * Sensor models, written as strings by both Newtonsoft.Json and System.Text.Json through the
 * converters on the type. HCB_LD_25_25 is 0 and so the default.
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
    public enum EAvailableSensorModels
    {
        /// <summary>
        /// Newtonsoft's StringEnumConverter writes the EnumMember text "HCB-LD-25/25".
        /// System.Text.Json's JsonStringEnumConverter ignores EnumMember and writes the member name
        /// HCB_LD_25_25.
        /// </summary>
        [EnumMember(Value = "HCB-LD-25/25")]
        HCB_LD_25_25 = 0,
        [EnumMember(Value = "SLS-LD-25/25")]
        SLS_LD_25_25 = 1
    }
}
