using System.Runtime.Serialization;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Unknown is zero and has no EnumMember name.
    /// </summary>
    public enum AvailableConditionalReadingMode {
        Unknown = 0,
        /// <summary>
        /// Read of the output of the scale object
        /// </summary>
        [EnumMember(Value = "from_scale")]
        FromScale = 1
    }
}
