/*
 * Rescales a PhysicalQuantity into a requested unit by matching its Unit text exactly and
 * multiplying Value by a coefficient. Density can only be converted to g/cm3. Viscosity can be
 * converted to mPa.s or Pa.s. Any other target unit gives 0.
 */
using Serilog;
using System;
using System.ComponentModel.DataAnnotations;

namespace CellFit.Globals
{
    public static class Converter
    {

        /// <summary>
        /// Example: 1000 kg/m3 times 0.001 gives 1 g/cm3. A source unit text other than kg/m3 or
        /// g/cm3 sets the coefficient to 0, so the result is 0, not an error.
        /// </summary>
        public static double GetDensityInUnit(PhysicalQuantity Density, string Unit = "g/cm3")
        {
            double ConvertCoef = 1;

            if (Unit == "g/cm3")
            {
                switch (Density.Unit)
                {
                    case "kg/m3":
                        ConvertCoef = 0.001;
                        break;


                    case "g/cm3":
                        ConvertCoef = 1;
                        break;

                    default:
                        ConvertCoef = 0;
                        break;
                }
            }
            else
            {
                ConvertCoef = 0;
            }

            return Density.Value * ConvertCoef;
        }

        /// <summary>
        /// Example: 0.001 Pa.s times 1000 gives 1 mPa.s. A source unit not listed under a target,
        /// including the target unit itself, keeps coefficient 1 and passes Value through
        /// unchanged.
        /// </summary>
        public static double GetDynamicViscosityInUnit(PhysicalQuantity DynamicViscosity, string Unit = "mPa.s")
        {
            double ConvertCoef = 0;

            if (Unit == "mPa.s")
            {
                switch (DynamicViscosity.Unit)
                {
                    case "Pa.s":
                    case "Pl":
                        ConvertCoef = 1000;
                        break;

                    case "Po":
                        ConvertCoef = 100;
                        break;

                    case "mPo":
                        ConvertCoef = 0.1;
                        break;

                    default:
                        ConvertCoef = 1;
                        break;
                }
            }
            else if (Unit == "Pa.s")
            {
                switch (DynamicViscosity.Unit)
                {
                    case "mPa.s":
                    case "cPo":
                        ConvertCoef = 0.001;
                        break;

                    case "Po":
                        ConvertCoef = 0.1;
                        break;

                    case "Pl":
                        ConvertCoef = 1;
                        break;

                    case "mPo":
                        ConvertCoef = 0.0001;
                        break;

                    default:
                        ConvertCoef = 1;
                        break;
                }
            }
            else
            {
                // An unsupported target unit gives a result of 0 whatever the input value is.
                ConvertCoef = 0;
            }       

            return DynamicViscosity.Value * ConvertCoef;
        }
    }
}
