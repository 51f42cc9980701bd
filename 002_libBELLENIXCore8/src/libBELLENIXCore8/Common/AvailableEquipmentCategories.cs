/*
 * Lists the categories of equipment, each paired with the snake_case text used by serializers that
 * read EnumMember attributes.
 */
namespace libBELLENIXCore8.Common
{
    public enum AvailableEquipmentCategories
    {
        /// <summary>
        /// Unknown has no EnumMember text, and because it is 0 it is the value of an unset field.
        /// </summary>
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "test_bench")]
        TestBench = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "counting_cabinet")]
        CountingCabinet = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "counting_test_bench")]
        CountingTestBench = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "module")]
        Module = 4,
    }
}
