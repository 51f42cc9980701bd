/*
 * Base for file records, giving each one a Time timestamp.
 */
namespace libBELLENIXCore8.DTO.Files
{
    public class DataFileContent
    {
        public DateTime Time { get; set; }
    }
}
