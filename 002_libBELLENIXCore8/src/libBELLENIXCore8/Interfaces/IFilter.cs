/*
 * Describes a filter: a name and an internal reference, both read-only through this interface,
 * plus filtration area, clean pressure, the maximum allowed rise in differential pressure, and the
 * filter type.
 */
using libBELLENIXCore8.DTO;
using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace libBELLENIXCore8.Interfaces
{
    public interface IFilter
    {
        [JsonProperty("name")]
        string Name { get; }
        [JsonProperty("internal_reference")]
        string InternalReference { get; }
        [JsonProperty("filtration_area")]
        PhysicalValue FiltrationArea { get; set; }
        [JsonProperty("clean_pressure")]
        PhysicalValue CleanPressure { get; set; }
        /// <summary>
        /// The JSON key abbreviates "max" while the property spells Maximum; both name the same
        /// value.
        /// </summary>
        [JsonProperty("max_differential_pressure_increase")]
        PhysicalValue MaximumDifferentialPressureIncrease { get; set; }
        [JsonProperty("type")]
        AvailableFiltersTypes Type { get; set; }
    }
}
