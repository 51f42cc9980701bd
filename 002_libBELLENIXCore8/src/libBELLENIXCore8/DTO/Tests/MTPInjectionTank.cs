using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace libBELLENIXCore8.DTO.Tests
{
    /// <summary>
    /// Represents an MTP injection tank.
    /// </summary>
    public class MTPInjectionTank : IMTPInjectionTank
    {        
        /// <summary>
        /// Gets or sets the index of the injection tank.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Gets or sets the ID of the injection tank.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Gets or sets the name of the injection tank.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the initial concentration of the injection tank.
        /// </summary>
        public PhysicalValue InitialConcentration { get; set; } = new PhysicalValue();
        /// <summary>
        /// Gets or sets the final concentration of the injection tank.
        /// </summary>
        public PhysicalValue FinalConcentration { get; set; } = new PhysicalValue();
        /// <summary>
        /// Gets or sets the average concentration of the injection tank.
        /// </summary>
        public PhysicalValue AverageConcentration { get; set; } = new PhysicalValue();
        /// <summary>
        /// Gets or sets the initial volume of the injection tank.
        /// </summary>
        public PhysicalValue InitialVolume { get; set; } = new PhysicalValue();
        /// <summary>
        /// Gets or sets the final volume of the injection tank.
        /// </summary>
        public PhysicalValue FinalVolume { get; set; } = new PhysicalValue();
        /// <summary>
        /// Event that is raised when a property of the <see cref="MTPInjectionTank"/> object changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
