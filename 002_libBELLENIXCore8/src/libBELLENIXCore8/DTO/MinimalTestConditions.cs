using libBELLENIXCore8.Common;
using libBELLENIXCore8.Interfaces;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// The base conditions shared by steady and cyclic tests; only InjectionFlowRate is marked
    /// nullable.
    /// </summary>
    public class MinimalTestConditions : IMinimalMTPTestConditions
    {
        /// <summary>
        /// Defines the target flow rate.
        /// It can be the initial flow rate for MTP tests.
        /// It can be also the high flow rate for cyclic tests.
        /// </summary>
        public PhysicalValue FlowRate { get; set; }

        /// <summary>
        /// Gets or sets the temperature.
        /// </summary>
        public PhysicalValue Temperature { get; set; }

        /// <summary>
        /// Gets or sets the injection flow rate.
        /// </summary>
        public PhysicalValue? InjectionFlowRate { get; set; }
    }
}
