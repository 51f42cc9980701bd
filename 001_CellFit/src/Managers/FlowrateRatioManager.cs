/*
 * Divides the time taken to go between two "max" mass bounds by the time taken between two "min"
 * mass bounds, using FM.Test.Data. X values are masses and Y values are the times found for them.
 * A bound's time comes from a point with exactly that mass, or else by linear interpolation at the
 * first point that passes it. Missing bounds or a non-positive min span raise exceptions, and
 * FiltrationRatio is then left unchanged.
 */
using CellFit.Files;
using CellFit.Globals;
using CellFit.Managers;
using MathNet.Numerics;
using MathNet.Numerics.Interpolation;
using MathNet.Numerics.LinearRegression;
using System;
using System.Linq;
using CellFit.Exceptions;

namespace CellFit.Managers
{
    public class FlowrateRatioManager
    {
        public FiltrationManager FM { get; set;}

        public FlowrateRatioManager (FiltrationManager fm)
        {
            FM = fm;
        }

        public double FiltrationRatio { get; set; }

        public double XMinLowerValue { get; set; }
        public double XMinUpperValue { get; set; }
        public double XMaxLowerValue { get; set; }
        public double XMaxUpperValue { get; set; }

        public double[] XMinSplineData { get; set; }
        public double[] YMinSplineData { get; set; }
  
        public double[] XMaxSplineData { get; set; }
        public double[] YMaxSplineData { get; set; }

        public double YMinLowerValue { get; set; }
        public double YMinUpperValue { get; set; }
        public double YMaxLowerValue { get; set; }
        public double YMaxUpperValue { get; set; }

        public void calculate ()
        {
            bool hasMinLowerBoundary = false;
            bool hasMinUpperBoundary = false;
            bool hasMaxLowerBoundary = false;
            bool hasMaxUpperBoundary = false;

            bool minboundaryOrdered = false;
            bool maxboundaryOrdered = false;

            // With the first mass below the min-lower bound, this bound is never passed at index
            // 0, where no previous point exists. The order of the four bounds among themselves is
            // not checked.
            if (XMinLowerValue > FM.Test.Data[0].Mass)
            {
                minboundaryOrdered = true;
            }
            // A max-upper bound equal to the last mass is found by the exact match below.
            if (XMaxUpperValue <= FM.Test.Data[FM.Test.Data.Count - 1].Mass)
            {
                maxboundaryOrdered = true;
            }

            if (minboundaryOrdered && maxboundaryOrdered)
            {

                // Exact double equality is used here, and the first point with that mass supplies
                // the time.
                if (FM.Test.Data.Any(o => o.Mass == XMinLowerValue))
                {
                    hasMinLowerBoundary = true;
                    YMinLowerValue = FM.Test.Data.Where(o => o.Mass == XMinLowerValue).First().Time;
                }
                if (FM.Test.Data.Any(o => o.Mass == XMinUpperValue))
                {
                    hasMinUpperBoundary = true;
                    YMinUpperValue = FM.Test.Data.Where(o => o.Mass == XMinUpperValue).First().Time;
                }
                if (FM.Test.Data.Any(o => o.Mass == XMaxLowerValue))
                {
                    hasMaxLowerBoundary = true;
                    YMaxLowerValue = FM.Test.Data.Where(o => o.Mass == XMaxLowerValue).First().Time;
                }
                if (FM.Test.Data.Any(o => o.Mass == XMaxUpperValue))
                {
                    hasMaxUpperBoundary = true;
                    YMaxUpperValue = FM.Test.Data.Where(o => o.Mass == XMaxUpperValue).First().Time;
                }

                int i = 0;

                // Example: a previous point (mass 10, time 20) and a current point (mass 14, time
                // 30) give time 25 for a bound of 12.
                do
                {
                    FiltrationCalculatedData o = FM.Test.Data[i];
                    if (!hasMinLowerBoundary && o.Mass > XMinLowerValue) //We do not have the Boundary, but the test data overpass it
                    {
                        var Interpolation = Interpolate.Linear(new double[] { FM.Test.Data[i - 1].Mass, o.Mass }, new double[] { FM.Test.Data[i - 1].Time, o.Time });
                        YMinLowerValue = Interpolation.Interpolate(XMinLowerValue);
                        hasMinLowerBoundary = true;
                    }

                    if (!hasMinUpperBoundary && o.Mass > XMinUpperValue) //We do not have the Boundary, but the test data overpass it
                    {
                        var Interpolation = Interpolate.Linear(new double[] { FM.Test.Data[i - 1].Mass, o.Mass }, new double[] { FM.Test.Data[i - 1].Time, o.Time });
                        YMinUpperValue = Interpolation.Interpolate(XMinUpperValue);
                        hasMinUpperBoundary = true;
                    }

                    if (!hasMaxLowerBoundary && o.Mass > XMaxLowerValue) //We do not have the Boundary, but the test data overpass it
                    {
                        var Interpolation = Interpolate.Linear(new double[] { FM.Test.Data[i - 1].Mass, o.Mass }, new double[] { FM.Test.Data[i - 1].Time, o.Time });
                        YMaxLowerValue = Interpolation.Interpolate(XMaxLowerValue);
                        hasMaxLowerBoundary = true;
                    }

                    if (!hasMaxUpperBoundary && o.Mass > XMaxUpperValue) //We do not have the Boundary, but the test data overpass it
                    {
                        var Interpolation = Interpolate.Linear(new double[] { FM.Test.Data[i - 1].Mass, o.Mass }, new double[] { FM.Test.Data[i - 1].Time, o.Time });
                        YMaxUpperValue = Interpolation.Interpolate(XMaxUpperValue);
                        hasMaxUpperBoundary = true;
                    }

                    i++;

                    // Stops as soon as every bound has a time, so later points are not read.
                    if (hasMinLowerBoundary &&
                        hasMinUpperBoundary &&
                        hasMaxLowerBoundary &&
                        hasMaxUpperBoundary)
                    {
                        break;
                    }
                } while (i < FM.Test.Data.Count());
                if (hasMinLowerBoundary && hasMinUpperBoundary && hasMaxLowerBoundary && hasMaxUpperBoundary)
                {
                    // Example: max times 100 to 160 and min times 20 to 40 give a ratio of 60 / 20
                    // = 3.
                    double Gspan = YMaxUpperValue - YMaxLowerValue;
                    double Hspan = YMinUpperValue - YMinLowerValue;
                    // A zero or negative min span throws instead of dividing.
                    if (Hspan > 0)
                    {
                        FiltrationRatio = Gspan / Hspan;
                    }
                    else
                    {
                        throw new DivideByZeroException("Min boundaries interpolation give 0");
                    }
                }
                else
                {
                    throw new GeneralException("Unable to found all boundaries #FRM.calculation");
                }
            }
            else
            {
                throw new GeneralException("Point not found or too close to boundaries #FiltrationRatioManager");
            }
        }
    }
}
