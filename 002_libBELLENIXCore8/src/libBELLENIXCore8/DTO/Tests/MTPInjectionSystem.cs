namespace libBELLENIXCore8.DTO.Tests
{
    /// <summary>
    /// Represents an MTP injection system with multiple injection tanks.
    /// </summary>
    public class MTPInjectionSystem : IMTPInjectionSystem
    {
        /// <summary>
        /// Gets or sets the average injection flow rate of the system.
        /// </summary>
        public PhysicalValue AverageFlowRate { get; set; } = new PhysicalValue();
        /// <summary>
        /// Gets or sets the average concentration of the system based on the injected products.
        /// Different from <see cref="MTPInjectionTank.InitialConcentration"/> and <see cref="MTPInjectionTank.FinalConcentration"/>.
        /// </summary>
        public PhysicalValue AverageConcentration { get; set; } = new PhysicalValue();
        /// <summary>
        /// Gets or sets the collection of injection tanks used in the test.
        /// </summary>
        public IEnumerable<IMTPInjectionTank> InjectionTanks { get; set; } = Array.Empty<IMTPInjectionTank>();
    }
}
