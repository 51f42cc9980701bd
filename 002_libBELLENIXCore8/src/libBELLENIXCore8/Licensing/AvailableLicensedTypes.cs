/*
 * Kinds of thing a license can cover: application, feature, computer, domain or equipment.
 * Application's wire text is the short "app".
 */
namespace libBELLENIXCore8.Licensing
{
    using System.Runtime.Serialization;
    public enum AvailableLicensedTypes
    {
        [EnumMember(Value = "app")]
        Application,
        [EnumMember(Value = "feature")]
        Feature,
        [EnumMember(Value = "computer")]
        Computer,
        [EnumMember(Value = "domain")]
        Domain,
        [EnumMember(Value = "equipment")]
        Equipment,
    }
}
