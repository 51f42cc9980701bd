/*
 * Measured properties of a test's filtrate. Each is held as a PhysicalQuantity, so its unit text
 * travels with the value.
 */
using System.Collections.Generic;

namespace CellFit.Globals
{
    public class Filtrate
    {
        /// <summary>
        /// Read by FiltrationManager to turn masses into volumes. A Value of 0 means no volumes are
        /// computed.
        /// </summary>
        public PhysicalQuantity Density { get; set; }
        /// <summary>
        /// Converted to Pa.s by SpecificResistanceManager to compute the resistance.
        /// </summary>
        public PhysicalQuantity DynamicViscosity { get; set; }
        public List<Parameter> MoreParameters { get; set; }
        public string Aspect { get; set; }
        public double SuspendedMatter { get; set; }
        public PhysicalQuantity DryMatterContent { get; set; }
        public PhysicalQuantity Turbidity { get; set; }
        public PhysicalQuantity pH { get; set; }
        public List<PhysicalQuantity> MoreInformations { get; set; }
    }
}
