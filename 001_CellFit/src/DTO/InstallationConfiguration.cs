/*
 * Holds the installation settings read from JSON: a display language that defaults to "en", a
 * calculation-module list marked obsolete as a compile error, and the module enum with snake_case
 * EnumMember names.
 */
using CellFit.Globals;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace CellFit.DTO;

internal class InstallationConfiguration
{
    [Obsolete("Use licensing instead", true)]
    [JsonProperty("calculation_modules")]
    public IEnumerable<AvailableCalculationModules> CalculationModules {get;set; }

    [JsonProperty("language")]
    public string Language { get; set; } = "en";
}
public enum AvailableCalculationModules
{
    [EnumMember(Value = "specific_resistance")]
    SpecificResistance,
    [EnumMember(Value = "flow_rate_ratio")]
    FlowrateRatio

}
