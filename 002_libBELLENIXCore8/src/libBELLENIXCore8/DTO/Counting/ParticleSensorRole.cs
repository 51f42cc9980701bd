/*
 * Marks a particle sensor as upstream or downstream; Upstream is 0.
 */
namespace libBELLENIXCore8.DTO.Counting
{
    using System.Runtime.Serialization;
    public enum ParticleSensorRole
    {
        [EnumMember(Value = "upstream")]
        Upstream,
        [EnumMember(Value = "downstream")]
        Downstream
    }
}
