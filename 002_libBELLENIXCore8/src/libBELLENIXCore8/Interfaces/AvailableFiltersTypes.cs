/*
 * Filter types, cartridge or plan media; Cartridge is 0 and so the default.
 */
using System.Runtime.Serialization;

namespace libBELLENIXCore8.Interfaces
{
    public enum AvailableFiltersTypes
    {
        [EnumMember(Value = "cartridge")]
        Cartridge,
        [EnumMember(Value = "plan_media")]
        PlanMedia,
    }
}
