/*
 * Where injection takes place, in the circulation loop or in the tank. Unknown is 0, so an unset
 * value reads as unknown.
 */
using System.Runtime.Serialization;

namespace libBELLENIXCore8.DTO.Equipments
{
    public enum EInjectionPoints
    {
        [EnumMember(Value = "unknown")]
        Unknown = 0,
        [EnumMember(Value = "in_circulation_loop")]
        InCirculationLoop = 1,
        [EnumMember(Value = "in_tank")]
        InTank = 2
    }
}
