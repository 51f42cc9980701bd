/*
 * Fits a straight line of t_V against Volume over UsedData, storing the intercept, slope and R².
 * For constant-pressure or pressure-step tests held as ConstantPressureFiltrationTest with a
 * filtrate and cake, it turns the slope into SpecificResistance. UsedData, EndFiltrationValue and
 * point volumes must be ready before Calculate, since t_V is 0 for any point with no volume.
 */
using CellFit.Globals;
using CellFit.Managers;
using MathNet.Numerics;
using MathNet.Numerics.LinearRegression;
using System;
using System.Collections.Generic;
using System.Linq;
using CellFit.Exceptions;

namespace CellFit.Managers
{
    public class SpecificResistanceManager
    {
        private Tuple<double, double> LinearCoefficients;

        public SpecificResistanceManager(FiltrationManager fm)
        {
            FM = fm;
        }

        public FiltrationManager FM { get; set; }

        public double EndFiltrationValue { get; set; }

        public double SpecificResistance { get; set; }
        public List<FiltrationCalculatedData> UsedData { get; set; }

        public double Slope { get; set; }
        public double YIntercept { get; set; }
        public double CoefficientOfDetermination { get; set; }

        public void Calculate()
        {
            try
            {
                double[] x = UsedData.Select(o => o.Volume).ToArray();
                double[] y = UsedData.Select(o => o.t_V).ToArray();

                // Item1 is the intercept and Item2 is the slope.
                var result = SimpleRegression.Fit(x, y);

                YIntercept = result.Item1;
                Slope = result.Item2;

                // R² compares the fitted line's values at each x with the measured y.
                CoefficientOfDetermination = GoodnessOfFit.CoefficientOfDetermination(x.Select(x => Slope * x + YIntercept), y);
               

                // Without filtrate or cake data, only the fit is stored and SpecificResistance
                // keeps its earlier value.
                if (FM.Test.Filtrate != null && FM.Test.Cake != null)
                {
                    if (FM.Test.Type == FiltrationType.ConstantPressure || FM.Test.Type == FiltrationType.PressureStep)
                    {
                        if (FM.Test is ConstantPressureFiltrationTest test)
                        {
                            // Example: 1 mPa.s becomes 0.001 Pa.s; with a dry mass of 20 the
                            // denominator is 0.001 * 20 / 1000 = 2E-5.
                            double Denominator = Converter.GetDynamicViscosityInUnit(test.Filtrate.DynamicViscosity, "Pa.s") * test.Cake.DryMass / 1000;

                            if (Denominator != 0)
                            {
                                // The result grows linearly with slope, pressure and
                                // EndFiltrationValue and with the square of the cell area, so
                                // doubling the area quadruples it.
                                SpecificResistance = Slope * 1E+12 * 2 * (Math.Pow(test.CellArea, 2)) * test.Pressure * 100000 * (EndFiltrationValue / 1E+6) / Denominator;
                            }
                            else
                            {
                                throw new DivideByZeroException();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                 // Only the original message carries over; the caught exception is not attached as
                 // an inner exception.
                 throw new GeneralException($"Erreur lors du calcul #SRM : {ex.Message}");
            }
        }
    }
}
