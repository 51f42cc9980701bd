using libBELLENIXCore8.Common;
using Newtonsoft.Json;
using System;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a physical value measured at a gravimetric support at a specific point in time, of a specific sample.
    /// </summary>
    public class GravimetricSampleAtSpecificTime : GravimetricSample
    {        
        /// <summary>
        /// Gets or sets the specific point in time associated with the measured value.
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// Gets or sets the time elapsed since the beginning of the test.
        /// </summary>
        public TimeSpan ElapsedTime { get; set; }
        /// <summary>
        /// Gets or sets the measured differential pressure.
        /// </summary>
        public double DifferentialPressure { get; set; }
        /// <summary>
        /// (Deprecated) Gets or sets the percentage of the total differential pressure.
        /// This property has been replaced by the concentration retrieved by the NP at the customer request.
        /// </summary>
        [Obsolete("Replaced by concentration on NP request")]
        public double PercentageOfTotalDifferentialPressure { get; set; }
        /// <summary>
        /// Gets or sets the gravimetric concentration at the point in time.
        /// </summary>
        public new double Concentration { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="GravimetricSampleAtSpecificTime"/> class.
        ///</summary>
        public GravimetricSampleAtSpecificTime() { }
    }
}
