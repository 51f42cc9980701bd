/*
 * Record of a drawer's counting, dilution, extraction and sampling flow rates plus its dilution
 * ratio. No units or range checks are applied.
 */
namespace libBELLENIXCore8.DTO.Files
{
    public class CounterDrawerData
    {
        public double CountingFlowRate { get; set; }
        public double DilutionFlowRate { get; set; }
        public double ExtractionFlowRate { get; set; }
        public double SamplingFlowRate { get; set; }
        public double DilutionRatio { get; set; }
    }
}
