/*
 * One timestamped bench sample: flow rates, temperature, differential pressure, volumes,
 * conductivity, the tank in use and per-key injection volumes.
 */
namespace libBELLENIXCore8.DTO.Files
{
    public class MTPBenchData : DataFileContent
    {
        public TimeSpan ElapsedTime { get; set; }
        public double TestFlowRate { get; set; }
        public double InjectionFlowRate { get; set; }
        /// <summary>
        /// The nullable readings stay null when a sample does not supply them.
        /// </summary>
        public double? LoopFlowRate { get; set; }
        public double TestTemperature { get; set; }
        public double FilterAssemblyDifferentialPressure { get; set; }
        /// <summary>
        /// Computed on each read and never stored: it multiplies by 100, so a stored 0.5 reads as
        /// 50.
        /// </summary>
        public double FilterAssemblyDifferentialPressure_kPa => FilterAssemblyDifferentialPressure * 100;
        public double? InjectionVolume { get; set; }
        public double? TestVolume { get; set; }
        public double? TestFluidConductivity { get; set; }
        public int InjectionTankInUse { get; set; }
        public Dictionary<int, double> InjectionVolumes { get; set; } = new Dictionary<int, double>();
    }
}
