/*
 * Generates Excel reports through the main window and reads them back with EPPlus to check sheet
 * names, header lines, the data table and the variables sheet. Each test writes to its own
 * temporary file, and Dispose removes that file and clears the static licence, so no state reaches
 * the next test.
 */
using System.Reflection;
using CellFit.UsrCtrl;
using libBELLENIXCore8.Licensing;
using OfficeOpenXml;

namespace CellFit.Tests;

public class ReportTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets a fresh random path.
    /// </summary>
    readonly string _path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");

    public void Dispose()
    {
        File.Delete(_path);
        ThisApp.License = null;
    }

    // Opens the file in a shown main window, fills the filtrate and cake, applies, then runs File >
    // Generate report's work.
    ExcelPackage GenerateThroughTheWindow(string file, License? licence = null, Action<Main>? beforeReport = null)
    {
        using var main = MainTabsTests.ShownMain();
        // The licence is set after the window's own start-up check, so it is the one in force when
        // the test is shown.
        ThisApp.License = licence;
        main.ShowTest(TestSupport.Load(file));
        var filtrate = TestSupport.Find<FiltrateInformations>(main, "FiltrateInfo");
        filtrate.Density = "1000";
        filtrate.DynamicViscosity = "1";
        var cake = TestSupport.Find<CakeInformations>(main, "CakeInfo");
        (cake.WetMass, cake.DryMass, cake.MyHeight) = ("20", "10", "5");
        TestSupport.Find<Button>(main, "BtnApply").PerformClick();
        beforeReport?.Invoke(main);

        // The report is written by a task; pumping messages lets it finish, and a faulted task
        // fails the test here.
        var generation = main.GenerateReport(_path);
        TestSupport.PumpUntil(() => generation.IsCompleted);
        Assert.Null(generation.Exception);
        return new ExcelPackage(new FileInfo(_path));
    }

    /// <summary>
    /// Every cell text in the sheet's used range, including empty ones.
    /// </summary>
    static IEnumerable<string> Texts(ExcelWorksheet ws) => ws.Cells[ws.Dimension.Address].Select(c => c.Text);

    [Fact]
    public void CflReportHoldsHeaderTableWashingsAndVariables()
    {
        using var xl = GenerateThroughTheWindow("customer.cfl", TestSupport.SignedTestLicence("specific_resistance"), main =>
        {
            var sr = main.SpecificResistanceUI!;
            TestSupport.Find<TextBox>(sr, "txtSlopeInitialValue").Text = "5";
            TestSupport.Find<TextBox>(sr, "txtSlopeFinalValue").Text = "15";
            typeof(SpecificResistance).GetMethod("TxtSlopeFinalVolume_Leave", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(sr, [null, EventArgs.Empty]);
        });
        var sheets = xl.Workbook.Worksheets;

        // Sheets whose names start with wash_calcdata are left out; the rest must come in this
        // order.
        Assert.Equal(["filtration_report", "washing_1", "washing_2", "RawData", "CalculatedData", "variables"],
                     sheets.Select(x => x.Name).Where(x => !x.StartsWith("wash_calcdata")));

        var report = Texts(sheets["filtration_report"]).ToList();
        Assert.Contains("Operator : Jean Martin", report);
        // The area of 0.003848 m² is shown as 38.48 cm².
        Assert.Contains("Filtration area : 38.48 cm²", report);
        Assert.Contains("Pressure : 2 bar", report);
        var report_ws = sheets["filtration_report"];
        var minutes = report_ws.Cells[report_ws.Dimension.Address].First(c => c.Text == "(min)");
        Assert.Equal(0d, report_ws.Cells[minutes.Start.Row + 1, minutes.Start.Column].Value);
        // 10 s is 0.1667 min, stored rounded to two places.
        Assert.Equal(0.17, report_ws.Cells[minutes.Start.Row + 2, minutes.Start.Column].Value);  // 10 s
        Assert.Equal(5d, report_ws.Cells[minutes.Start.Row + 2, minutes.Start.Column + 1].Value); // 5 g
        // The six points are listed once each: the table ends on 1 min.
        Assert.Equal(1d, report_ws.Cells[minutes.Start.Row + 6, minutes.Start.Column].Value);
        Assert.Null(report_ws.Cells[minutes.Start.Row + 7, minutes.Start.Column].Value);

        Assert.Contains("Solvent : Ethanol", Texts(sheets["washing_1"]));

        var variables = sheets["variables"];
        // The regression range typed in the control, 5 to 15, fills rows 1 and 2; row 4 holds the
        // slope.
        Assert.Equal(("regression start volume", 5d), (variables.Cells[1, 1].Text, variables.Cells[1, 2].Value));
        Assert.Equal(15d, variables.Cells[2, 2].Value);
        Assert.Equal("slope (s/mL2)", variables.Cells[4, 1].Text);
        Assert.True((double)variables.Cells[4, 2].Value > 0);
    }

    [Fact]
    public void CfcReportHasNoWashingSheet()
    {
        using var xl = GenerateThroughTheWindow("test.cfc");

        Assert.DoesNotContain(xl.Workbook.Worksheets, x => x.Name.StartsWith("wash"));
        // Without a licence the variables sheet exists but is left empty, so its Dimension is
        // null.
        Assert.Null(xl.Workbook.Worksheets["variables"].Dimension);
    }
}
