/*
 * Two dilution modes; Sampling's wire text is "1.0", not its name.
 */
using System.Runtime.Serialization;

namespace libBELLENIXCore8.DTO.Counting
{
    public enum AvailableDilutionModes
    {
        [EnumMember(Value = "classic")]
        Classic,
        [EnumMember(Value = "1.0")]
        Sampling,
    }
}
