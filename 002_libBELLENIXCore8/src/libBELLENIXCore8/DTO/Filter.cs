/*
 * Filter data: Filter adds bubble point, spin-on, area, type and pressure values to Sample, and
 * FilterSYMENEX adds air permeability and backflow pressure on top. Both constructors pass name,
 * internal reference and references straight to Sample.
 */
using libBELLENIXCore8.Common;
using libBELLENIXCore8.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a filter.
    /// </summary>
    public class Filter : Sample, IFilter    {        
        /// <summary>
        /// Sample stores the references dictionary as given, without copying it.
        /// </summary>
        public Filter(string Name, string InternalReference, Dictionary<string, string> References) :base(Name, InternalReference, References){ }
        [JsonProperty("first_bubble_point")]
        public PhysicalValue? FirstBubblePoint { get; set; }

        [JsonProperty("spin_on")]
        public bool SpinOn { get; set; }
        /// <summary>
        /// With no JsonProperty, Newtonsoft.Json writes this property and the three below under
        /// their C# names.
        /// </summary>
        public PhysicalValue? FiltrationArea { get; set; }
        public AvailableFiltersTypes Type { get; set; }
        public PhysicalValue? CleanPressure { get; set; }
        public PhysicalValue? MaximumDifferentialPressureIncrease { get; set; }
    }

    public class FilterSYMENEX : Filter
    {
        public FilterSYMENEX(string Name, string InternalReference, Dictionary<string, string> References) : base(Name, InternalReference, References) { }
        [JsonProperty("air_permeability")]
        public PhysicalValue? AirPermeability { get; set; }
        [JsonProperty("backflow_pressure")]
        public PhysicalValue? BackflowPressure { get; set; }
    }    
}
