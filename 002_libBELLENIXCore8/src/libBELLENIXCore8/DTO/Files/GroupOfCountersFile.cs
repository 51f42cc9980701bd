/*
 * Maps unsigned integer keys to SizeTimeValue entries. The dictionary starts empty.
 */
using libBELLENIXCore8.DTO.Counting;

namespace libBELLENIXCore8.DTO.Files
{
    public class GroupOfCountersFile
    {
        public Dictionary<uint, SizeTimeValue> CountData { get; set; } = new Dictionary<uint, SizeTimeValue>();
    }
}
