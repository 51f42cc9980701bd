/*
 * Bench sample with two independent flags marking high- or low-flow-rate steps.
 */
namespace libBELLENIXCore8.DTO.Files
{
    public class MTPCyclicBenchData : MTPBenchData
    {
        public bool IsHighFlowRateStep { get; set; }
        public bool IsLowFlowRateStep { get; set; }
    }
}
