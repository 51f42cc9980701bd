/*
 * Byte-backed enum naming the value types a hardware data point can hold. Both JSON attributes
 * make it serialize as text rather than as its number, and Newtonsoft's StringEnumConverter reads
 * and writes the lowercase EnumMember text, so Ushort appears as "ushort".
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace com.quaronix.Hardware
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [Flags]
    public enum DataType : byte
    {
        [EnumMember(Value = "bool")] Bool = 0,
        [EnumMember(Value = "byte")] Byte = 1,
        [EnumMember(Value = "sbyte")] Sbyte = 2,
        [EnumMember(Value = "ushort")] Ushort = 3,
        [EnumMember(Value = "short")] Short = 4,
        [EnumMember(Value = "half")] Half = 5,
        [EnumMember(Value = "uint")] Uint = 6,
        [EnumMember(Value = "int")] Int = 7,
        [EnumMember(Value = "float")] Float = 8,
        [EnumMember(Value = "ulong")] Ulong = 9,
        [EnumMember(Value = "long")] Long = 10,
        [EnumMember(Value = "double")] Double = 11,
    }
}
