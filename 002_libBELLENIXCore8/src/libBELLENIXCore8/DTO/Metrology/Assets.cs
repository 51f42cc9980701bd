/*
 * Fixed catalog of six physical quantities and their units, with lookups from quantity to units
 * and from unit back to quantity.
 */
namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Available physical quantities and their units
    /// </summary>
    public static class Assets
    {
        /// <summary>
        /// Holds the same six names as the dictionary keys below. Nothing links the two, so adding
        /// a quantity means editing both.
        /// </summary>
        public static readonly IEnumerable<string> AvailablePhysicalQuantities =
        [
            "temperature",
            "pressure",
            "flowrate",
            "volume",
            "length",
            "mass"
        ];

        public static readonly Dictionary<string, IEnumerable<string>> AvailableUnitsPerPhysicalQuantities = new()
        {
            { "temperature", ["°C", "K", "°F"] },
            { "pressure", ["Pa", "bar", "mbar", "kPa", "hPa"] },
            { "flowrate", ["L/min", "mL/min", "L/h", "NmL/min", "NL/min", "m³/h"] },
            { "volume", ["L", "cL", "mL", "mm³", "cm³", "m³"] },
            { "length", ["m", "cm", "mm", "µm"] },
            { "mass", ["kg", "g", "mg", "µg"] }
        };

        /// <summary>
        /// Deferred LINQ query that yields the union of all units with duplicates removed. It is
        /// evaluated again on each enumeration, so it reflects any later edits to the dictionary.
        /// </summary>
        public static readonly IEnumerable<string> AvailableUnits = AvailableUnitsPerPhysicalQuantities.SelectMany(o => o.Value).Distinct();

        /// <summary>
        /// Lookup is by exact key. For example, "pressure" returns Pa to hPa. A null or unknown
        /// name such as "speed" returns an empty array, or every unit when permissiveFallback is
        /// true.
        /// </summary>
        public static IEnumerable<string> GetAvailableUnitsForPhysicalQuantity(string? physicalQuantity, bool permissiveFallback = false)
        {
            if(physicalQuantity is not null)
            {
                if (AvailableUnitsPerPhysicalQuantities.TryGetValue(physicalQuantity, out var assets))
                    return assets;
            }
            return permissiveFallback ? AvailableUnits : Array.Empty<string>();
        }

        /// <summary>
        /// Scans the quantities in dictionary order and returns the first one whose list contains
        /// the unit, matched exactly. For example, "kPa" gives "pressure" and "KPA" gives null.
        /// </summary>
        public static string? GetPhysicalQuantityForUnit(string unit)
        {
            foreach (var availableUnits in AvailableUnitsPerPhysicalQuantities)
            {
                if (availableUnits.Value.Contains(unit))
                    return availableUnits.Key;
            }
            return null;
        }
    }
}
