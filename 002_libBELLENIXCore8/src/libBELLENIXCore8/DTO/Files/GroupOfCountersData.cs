/*
 * Groups the per-counter records of one particle counter group under one timestamp. The list
 * starts empty.
 */
using libBELLENIXCore8.DTO.Counting;

namespace libBELLENIXCore8.DTO.Files
{
    public class GroupOfCountersData
    {
        public List<CounterAndDrawerData> CounterAndDrawerDatas { get; set; } = new List<CounterAndDrawerData>();
        public DateTime Time { get; set; }

        public ParticleCounterGroup ParticleCounterGroup { get; set; }
    }
}
