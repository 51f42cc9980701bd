/*
 * Holds one size together with its series of TimeValue entries. The list starts empty, so entries
 * can be added right after construction.
 */
namespace libBELLENIXCore8.DTO.Counting
{
    public class SizeTimeValue
    {
        public double Size { get; set; }

        public List<TimeValue> TimeValues { get; set; } = [];
        public SizeTimeValue(double size)
        {
            Size = size;
        }
    }
}
