/*
 * Holds one counting result: raw and corrected channel lists, the same pair as double arrays, and
 * the counting time. The lists start empty, and the arrays stay null until set.
 */
using libBELLENIXCore8.DTO.Counting;

namespace libBELLENIXCore8.DTO.Files
{
    public class CountData
    {
        public List<CountChannel> CountValues { get; set; } = new List<CountChannel>();
        public List<CountChannel> CorrectedCountValues { get; set; } = new List<CountChannel>();
        public TimeSpan CountingTime { get; set; }
        public double[]? Counts { get; set; }
        public double[]? CorrectedCounts { get; set; }
    }
}
