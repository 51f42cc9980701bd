/*
 * Checks the specific resistance and flow-rate ratio calculations on small synthetic data sets,
 * both through the managers and through the SpecificResistance control. The fixtures come from
 * TestSupport.Points at 1 g/cm3, so each mass in grams is also the volume in mL, and every
 * expected value can be traced by hand.
 */
using System.Reflection;
using CellFit.Exceptions;
using CellFit.Globals;
using CellFit.Managers;
using CellFit.UsrCtrl;
using ScottPlot.Plottables;
using ScottPlot.WinForms;

namespace CellFit.Tests;

public class CalculationTests
{
    // Points on t/V = 0.5 V + 2, V from 1 to 5 mL.
    static FiltrationManager LinePoints()
    {
        // t/V for each point: 2.5 / 1 = 2.5, 6 / 2 = 3, 10.5 / 3 = 3.5, 16 / 4 = 4, 22.5 / 5 =
        // 4.5.
        var fm = TestSupport.Points((2.5, 1), (6, 2), (10.5, 3), (16, 4), (22.5, 5));
        fm.Test.CellArea = 0.003848;
        fm.Test.Pressure = 2;
        fm.Test.Cake = new Cake { DryMass = 10 };
        return fm;
    }

    /// <summary>
    /// Mirrors the formula with the fixture's values: area 0.003848 squared, pressure 2 times
    /// 100000, viscosity 1 mPa.s as 0.001, dry mass 10 as 10 / 1000, and the end volume divided by
    /// 1E+6.
    /// </summary>
    static double ExpectedResistance(double slope, double endVolume) =>
        slope * 1E+12 * 2 * Math.Pow(0.003848, 2) * 2 * 100000 * (endVolume / 1E+6) / (0.001 * 10 / 1000);

    [Fact]
    public void SpecificResistanceFitsTheLineAndAppliesTheFormula()
    {
        var fm = LinePoints();
        var srm = new SpecificResistanceManager(fm) { UsedData = fm.Test.Data, EndFiltrationValue = 5 };

        srm.Calculate();

        // Points lying exactly on the line fix the slope, the intercept and a coefficient of
        // determination of 1.
        Assert.Equal(0.5, srm.Slope, 9);
        Assert.Equal(2, srm.YIntercept, 9);
        Assert.Equal(1, srm.CoefficientOfDetermination, 9);
        Assert.Equal(ExpectedResistance(0.5, 5), srm.SpecificResistance, 6);

        // With zero viscosity Calculate must throw a GeneralException rather than return a result.
        fm.Test.Filtrate.DynamicViscosity.Value = 0;
        Assert.Throws<GeneralException>(srm.Calculate);
    }

    [Fact]
    public void SpecificResistanceControlComputesFromTypedVolumes()
    {
        var fm = LinePoints();
        using var control = new SpecificResistance(fm);

        TestSupport.Find<TextBox>(control, "txtSlopeInitialValue").Text = "2";
        TestSupport.Find<TextBox>(control, "txtSlopeFinalValue").Text = "4";
        // The handler is private, so reflection runs it as leaving the final volume box would.
        typeof(SpecificResistance).GetMethod("TxtSlopeFinalVolume_Leave", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(control, [null, EventArgs.Empty]);

        // Volumes 2 to 4 select three points that still lie on the line, so the slope stays 0.5.
        Assert.Equal([2d, 3, 4], control.SRM.UsedData.Select(x => x.Volume));
        Assert.Equal("0.5", TestSupport.Find<Label>(control, "lblSlope").Text);
        Assert.Equal(ExpectedResistance(0.5, 5), control.SRM.SpecificResistance, 6);
        // The label shows the same value in G5 format with the application's culture.
        Assert.Equal(control.SRM.SpecificResistance.ToString("G5", ThisApp.CII), TestSupport.Find<Label>(control, "lblSpecificResistance").Text);
        var plot = TestSupport.Find<FormsPlot>(control, "ChMain").Plot;
        Assert.Equal(3, plot.GetPlottables().OfType<Marker>().Count());   // every selected point is marked

        // A range from the first volume keeps the first point; one between two volumes selects the next point alone.
        foreach (var (initial, final, expected) in new[] { ("1", "3", new[] { 1d, 2, 3 }), ("2.2", "2.6", [3d]) })
        {
            TestSupport.Find<TextBox>(control, "txtSlopeInitialValue").Text = initial;
            TestSupport.Find<TextBox>(control, "txtSlopeFinalValue").Text = final;
            typeof(SpecificResistance).GetMethod("TxtSlopeFinalVolume_Leave", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(control, [null, EventArgs.Empty]);
            Assert.Equal(expected, control.SRM.UsedData.Select(x => x.Volume));
        }

        // Another manager's data replaces the series and marks drawn for the first.
        control.UpdateCalculationUI(LinePoints());
        Assert.Single(plot.GetPlottables().OfType<Scatter>());
        Assert.Empty(plot.GetPlottables().OfType<Marker>());
    }

    // Mass 1 g/s up to 30 s, then 0.5 g/s.
    internal static FiltrationManager TwoSlopePoints() =>
        TestSupport.Points((0, 0), (10, 10), (20, 20), (30, 30), (40, 35), (50, 40), (60, 45), (70, 50), (80, 55), (90, 60));

    [Fact]
    public void FlowrateRatioInterpolatesBothWindowsAndRefusesBoundariesOutsideTheData()
    {
        // X boundaries are in mL and the Y values are interpolated times: 5 and 15 mL fall at 5
        // and 15 s, 37.5 mL halfway between 35 and 40 at 45 s, and 47.5 mL at 65 s, so the ratio
        // is (65 − 45) / (15 − 5) = 2.
        var frm = new FlowrateRatioManager(TwoSlopePoints()) { XMinLowerValue = 5, XMinUpperValue = 15, XMaxLowerValue = 37.5, XMaxUpperValue = 47.5 };

        frm.calculate();

        Assert.Equal((5d, 15d, 45d, 65d), (frm.YMinLowerValue, frm.YMinUpperValue, frm.YMaxLowerValue, frm.YMaxUpperValue));
        Assert.Equal(2, frm.FiltrationRatio, 9);

        frm.XMinLowerValue = 0;     // not above the first point
        Assert.Contains("Point not found", Assert.Throws<GeneralException>(frm.calculate).Message);
        frm.XMinLowerValue = 5;
        frm.XMaxUpperValue = 58;    // only the last point passes it
        frm.calculate();
        // 58 mL lies between 55 and 60 mL, reached at 80 and 90 s, giving 80 + 3 / 5 × 10 = 86,
        // and then (86 − 45) / 10 = 4.1.
        Assert.Equal(86, frm.YMaxUpperValue, 9);
        Assert.Equal(4.1, frm.FiltrationRatio, 9);
        frm.XMaxLowerValue = 61;    // above the data
        Assert.Contains("Unable to found all boundaries", Assert.Throws<GeneralException>(frm.calculate).Message);

        // At 2 g/cm3 the first sample's 10 g lie above a boundary of 7 that its 5 mL do not reach.
        var dense = TestSupport.Points((10, 10), (20, 20), (30, 30));
        dense.Test.Filtrate.Density.Value = 2;
        // Volumes are recomputed after the density change, giving 5, 10 and 15 mL.
        dense.CalculateTestVolumeData();
        var denseRatio = new FlowrateRatioManager(dense) { XMinLowerValue = 7, XMinUpperValue = 12, XMaxLowerValue = 20, XMaxUpperValue = 25 };
        Assert.Contains("Point not found", Assert.Throws<GeneralException>(denseRatio.calculate).Message);
    }
}
