/*
 * Attributes a licensed item may carry: a maximum version or an end of validity.
 */
using System.Runtime.Serialization;

namespace libBELLENIXCore8.Licensing
{
    public enum AvailableLicensedContentAttributes
    {
        [EnumMember(Value = "max_version")]
        MaxVersion,
        [EnumMember(Value = "end_of_validity")]
        EndOfValidity,
    }
}
