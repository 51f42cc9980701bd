/*
 * Timestamped record that maps string keys to drawer flow data and inherits Time from
 * DataFileContent.
 */
using libBELLENIXCore8.DTO.Counting;

namespace libBELLENIXCore8.DTO.Files
{
    public class CabinetData : DataFileContent
    {
        public Dictionary<string, CounterDrawerData> CounterDrawerData { get; set; }
    }
}
