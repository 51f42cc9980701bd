/*
 * Says whether a cyclic test is unavailable, available or mandatory. Unavailable is 0, so a
 * default value means unavailable.
 */
using System.Runtime.Serialization;

namespace libBELLENIXCore8.DTO
{
    public enum AvailableCyclicTestOption
    {
        [EnumMember(Value = "unavailable")]
        Unavailable = 0,
        [EnumMember(Value = "available")]
        Available = 1,
        [EnumMember(Value = "mandatory")]
        Mandatory = 2
    }
}
