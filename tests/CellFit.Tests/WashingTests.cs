/*
 * Checks the washing screen and the washing model together. WashUI is built from a loaded test
 * file's first washing, and the test reads its result grid, filtrate tabs and extra parameters,
 * while Hydrate writes the shown settings back into the model. A density typed into the embedded
 * density control makes the model compute volumes, which the grid and the plot then show. A second
 * test drives the model alone, through point thinning and volume computation, and a third checks
 * density and viscosity unit conversion.
 */
using CellFit.Globals;
using CellFit.UsrCtrl;
using ScottPlot.WinForms;

namespace CellFit.Tests;

public class WashingTests
{
    [Fact]
    public void WashUIFillsItsTableAndFiltratesAndRecomputesVolumesOnADensityChange()
    {
        var fm = TestSupport.Load("customer.cfl");
        var wash = fm.Test.Washes[0];
        wash.MoreParameters = [new Parameter { Label = "Flow", Value = "2", Unit = "L/h" }];
        wash.Filtrates![0].MoreParameters = [new Parameter { Label = "Colour", Value = "clear", Unit = "" }];
        using (var ui = new WashUI(wash, fm.Test))
        {
            // Column 0 holds time in minutes, column 1 mass in grams and column 3 a flow rate
            // rounded to one decimal, so 0.72 shows as 0.7.
            var results = TestSupport.Find<DataGridView>(ui, "DgvResults");
            Assert.Equal(0.2, results[0, 0].Value);              // 10 s in minutes
            Assert.Equal(2d, results[1, 0].Value);               // g
            Assert.Equal(0.7, results[3, 0].Value);              // 0.2 g/s is 0.72 kg/h
            // The grid's last row holds time 1, that is 60 s expressed in minutes.
            Assert.Equal(1d, results[0, results.Rows.Count - 1].Value);
            Assert.Equal(2, TestSupport.Find<TabControl>(ui, "TabFiltrateControl").TabPages.Count);
            ui.Hydrate();   // the additional settings shown are read back
            Assert.Equal([("Flow", "2", "L/h")], wash.MoreParameters!.Select(p => (p.Label, p.Value, p.Unit)));
            Assert.Equal([("Colour", "clear", "")], wash.Filtrates[0].MoreParameters!.Select(p => (p.Label, p.Value, p.Unit)));
        }
        // A washing without filtrates is read back too.
        using (var noFiltrates = new WashUI(new Washing { CalculatedData = wash.CalculatedData }, fm.Test))
            noFiltrates.Hydrate();

        // The test switches to volume units before a new WashUI is built, so this screen shows
        // volumes instead of masses.
        fm.Test.Unit = DisplayedUnit.Volume;
        using var volumeUI = new WashUI(wash, fm.Test);
        var density = TestSupport.Find<UIDensity>(volumeUI, "UIDensityWash");
        // Setting the text and the unit on the density control is enough for the model to gain
        // volumes; no separate call is made.
        TestSupport.Find<TextBox>(density, "TxtDensity").Text = "1.25";
        TestSupport.Find<ComboBox>(density, "CboDensityUnit").SelectedItem = "g/cm3";

        Assert.True(wash.VolumeCalculated);
        // Volume is mass divided by density: the masses 2, 4, 6, 8 and 10 g at 1.25 g/cm3 give 1.6
        // to 8, rounded to hide floating-point noise.
        Assert.Equal([1.6, 3.2, 4.8, 6.4, 8], wash.CalculatedData!.Select(x => Math.Round(x.Volume, 9)));
        Assert.Equal(1.6, TestSupport.Find<DataGridView>(volumeUI, "DgvResults")[1, 0].Value);
        // Reloading for a unit change rebuilds the plot, so the check below holds only if each
        // reload clears the old curve before adding the new one.
        volumeUI.ReloadUIForChangingUnit();
        Assert.Single(TestSupport.Find<FormsPlot>(volumeUI, "ChMain").Plot.GetPlottables());   // one curve, not one per reload
    }

    [Fact]
    public void DisplayedPointsFollowTheMassStepAndVolumesNeedADensity()
    {
        // Twenty-nine points, 10 s and 5 g apart, from 0 to 140 g.
        var wash = new Washing
        {
            CalculatedData = Enumerable.Range(0, 29).Select(i => new FiltrationCalculatedData { Time = 10 * i, Mass = 5 * i }).ToList(),
        };

        // Masses 0 to 140 give a step of 10, so every second point is kept.
        Assert.Equal(Enumerable.Range(0, 15).Select(i => 10d * i), wash.GetDisplayedPoints()!.Select(x => x.Mass));

        // A washing with fewer than 15 points lists each point once and ends on its final point.
        var shortWash = new Washing
        {
            CalculatedData = Enumerable.Range(1, 9).Select(i => new FiltrationCalculatedData { Time = 20 * i, Mass = 4 * i }).ToList(),
        };
        Assert.Equal(shortWash.CalculatedData, shortWash.GetDisplayedPoints());

        // Without a density, no volume data is computed and VolumeCalculated stays false.
        wash.CalculateVolumeData();
        Assert.False(wash.VolumeCalculated);

        // 1250 kg/m3 is 1.25 g/cm3, so point 1 with 5 g gets volume 5 / 1.25 = 4, and over its 10
        // s a flow rate of 4 / 10 = 0.4.
        wash.Density = new PhysicalQuantity(1250, "density", "kg/m3");
        wash.CalculateVolumeData();
        Assert.True(wash.VolumeCalculated);
        Assert.Equal(4, wash.CalculatedData[1].Volume, 9);
        Assert.Equal(0.4, wash.CalculatedData[1].InstantVolumeFlowrate, 9);
    }

    [Fact]
    public void ConverterHandlesDensityAndViscosityUnits()
    {
        // Densities convert to g/cm3: 1250 kg/m3 becomes 1.25, g/cm3 passes through unchanged, and
        // lb/ft3 yields 0.
        Assert.Equal(1.25, Converter.GetDensityInUnit(new PhysicalQuantity(1250, "density", "kg/m3")), 9);
        Assert.Equal(1.25, Converter.GetDensityInUnit(new PhysicalQuantity(1.25, "density", "g/cm3")));
        Assert.Equal(0, Converter.GetDensityInUnit(new PhysicalQuantity(1.25, "density", "lb/ft3")));
        // Dynamic viscosity converts both ways between mPa.s and Pa.s by a factor of 1000.
        Assert.Equal(0.002, Converter.GetDynamicViscosityInUnit(new PhysicalQuantity(2, "dynamic_viscosity", "mPa.s"), "Pa.s"), 9);
        Assert.Equal(2000, Converter.GetDynamicViscosityInUnit(new PhysicalQuantity(2, "dynamic_viscosity", "Pa.s"), "mPa.s"), 9);
    }
}
