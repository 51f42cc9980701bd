/*
 * Records, for each bench reading, an integer position in the binding list. A null index leaves
 * that position unset.
 */
namespace libBELLENIXCore8.DTO.Files
{
    public class MTPBenchDataBinding : DataBinding
    {
        /// <summary>
        /// The array is stored in the base as IEnumerable&lt;string&gt;, so the same array instance
        /// is kept.
        /// </summary>
        public MTPBenchDataBinding(string[] BindingList) : base(BindingList)
        {
        }

        public int? TestFlowRateIndex { get; set; }
        public int? InjectionFlowRateIndex { get; set; }
        public int? LoopFlowRateIndex { get; set; }
        public int? TestTemperatureIndex { get; set; }
        public int? FilterAssemblyDifferentialPressureIndex { get; set; }
        public int? InjectionVolumeIndex { get; set; }
        public int? TestVolumeIndex { get; set; }
        public int? InjectionTankInUseIndex { get; set; }

        /// <summary>
        /// Mirrors InjectionVolumes in MTPBenchData: each int key maps to a position in the binding
        /// list.
        /// </summary>
        public Dictionary<int, int> InjectionTankVolumeIndexes { get; set; } = new Dictionary<int, int>();
        public int? TestFluidConductivityIndex { get; set; }
    }
}
