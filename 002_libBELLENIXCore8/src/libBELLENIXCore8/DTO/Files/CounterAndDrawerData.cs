/*
 * Pairs a counter sensor with its drawer flow data, count result and timestamp.
 */
using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.DTO.Equipments.Counting;

namespace libBELLENIXCore8.DTO.Files
{
    public class CounterAndDrawerData
    {
        public ParticleCounterSensor CounterSensor { get; set; }
        public CounterDrawerData CounterDrawerDatas { get; set; } = new CounterDrawerData();
        public DateTime Time { get; set; }

        public CountData CountData { get; set; }

        public CounterAndDrawerData() { }
        /// <summary>
        /// Shallow copy: the source and the copy share the same drawer data and count data objects.
        /// CounterSensor is not copied and keeps its default.
        /// </summary>
        public CounterAndDrawerData(CounterAndDrawerData countData)
        {
            Time = countData.Time;
            CounterDrawerDatas = countData.CounterDrawerDatas;
            CountData = countData.CountData;
        }
    }
}
