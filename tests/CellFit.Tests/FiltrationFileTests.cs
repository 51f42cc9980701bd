/*
 * Loads the sample CFC and CFL files from the Data folder through FiltrationManager's private
 * reader and checks what each layout yields: header fields, filtration rows, washes and, for CFL,
 * the file type. Foreign files must fail the consistency checks.
 */
using CellFit.Exceptions;
using CellFit.Files;

namespace CellFit.Tests;

public class FiltrationFileTests
{
    [Fact]
    public void CrlfCfcFileLoadsItsLeadingFiltrationRows()
    {
        // Read into a manager that held a CFL file and its volumes.
        var fm = TestSupport.Load("customer.cfl");
        // A 1 g/cm3 filtrate taken from a Points manager lets volumes be computed for the CFL data
        // before the CFC file is read into the same manager.
        fm.Test.Filtrate = TestSupport.Points().Test.Filtrate;
        fm.CalculateTestInstantVolumeFlowrate();
        var test = TestSupport.Load("test.cfc", fm).Test;

        Assert.Equal(new DateTime(2024, 3, 5, 10, 20, 30), test.Date);
        Assert.Equal(0.003848, test.CellArea);
        Assert.Equal([0d, 10, 20, 30, 40], test.Data.Select(x => x.Time));   // the drying row is left out
        Assert.Equal([0d, 0.5, 0.4, 0.35, 0.25], test.Data.Select(x => x.InstantMassFlowRate));
        // A CFC file leaves washes and operator null and pressure at 0.
        Assert.Equal((null, null, 0d), (test.Washes, test.Operator, test.Pressure));

        test.Filtrate = TestSupport.Points().Test.Filtrate;
        fm.CalculateTestInstantVolumeFlowrate();
        // At 1 g/cm3 the volume flow rates equal the mass flow rates; rounding to nine places
        // absorbs floating-point error.
        Assert.Equal([0d, 0.5, 0.4, 0.35, 0.25], test.Data.Select(x => Math.Round(x.InstantVolumeFlowrate, 9)));
    }

    [Fact]
    public void CustomerCflLoadsHeaderDataAndTwoWashes()
    {
        var test = TestSupport.Load("customer.cfl").Test;

        Assert.Equal("Jean Martin", test.Operator);
        Assert.Equal("S-42", test.InternalReference);
        Assert.Equal(0.003848, test.CellArea, 9);
        Assert.Equal(2, test.Pressure);
        Assert.Equal(100, test.LoadedMass);
        Assert.Equal(6, test.Data.Count);

        Assert.Equal(2, test.Washes.Count);
        var first = test.Washes[0];
        Assert.Equal(("Ethanol", 1.5, 25d, 50d), (first.Fluid, first.Pressure, first.Temperature, first.LoadedMass));
        Assert.Equal((789d, "kg/m3"), (first.Density!.Value, first.Density.Unit));
        // Each filtrate's cumulated mass adds its own mass to the previous total: 4, then 4 + 6 =
        // 10.
        Assert.Equal([(4d, 4d), (6d, 10d)], first.Filtrates!.Select(f => (f.Mass, f.CumulatedMass)));
        Assert.Equal([10d, 20, 30, 40, 60], first.CalculatedData!.Select(x => x.Time));   // after the filtration's last time, 60 s
        Assert.Equal(40, test.Washes[1].LoadedMass);
        Assert.Equal([10d, 20, 40], test.Washes[1].CalculatedData!.Select(x => x.Time)); // after the first wash's last time, 120 s
    }

    [Fact]
    public void OldCustomerAndBench9044CflLayoutsLoad()
    {
        var old = TestSupport.Load("old_customer.cfl").Test;
        Assert.Equal("Anne", old.Operator);
        Assert.Equal([0d, 30, 60, 120], old.Data.Select(x => x.Time));   // minutes to seconds
        Assert.Null(old.Washes);

        var bench = TestSupport.Load("bench9044.cfl");
        // The bench layout is recognised and recorded on the loaded CFLFile.
        Assert.Equal(CFLType.Banc9044, ((CFLFile)bench.TestFile).FileType);
        Assert.Equal(("Luc", "S-9044", "Glycol", "F9"), (bench.Test.Operator, bench.Test.InternalReference, bench.Test.Fluid, bench.Test.Filter));
        Assert.Equal((0.005, 4d, 40d, 60d), (bench.Test.CellArea, bench.Test.Pressure, bench.Test.Temperature, bench.Test.LoadedMass));
        // Every bench row is read with beaker 3.
        Assert.Equal([3u, 3u, 3u], bench.TestFile.Data.Select(x => x.Beaker));
    }

    [Fact]
    public void ForeignFilesAreRefusedByTheConsistencyChecks()
    {
        Assert.Throws<GeneralException>(() => TestSupport.Load("foreign.cfc"));
        var cfcLines = File.ReadAllLines(TestSupport.DataPath("test.cfc"));
        // Lines of a CFC file given to the CFL checker are refused at the first row.
        Assert.Contains("1st row", Assert.Throws<GeneralException>(() => new CFLFile().CheckFileConsistency(cfcLines)).Message);
    }
}
