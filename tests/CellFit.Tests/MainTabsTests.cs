/*
 * Drives the main window as a user would: open a test, type filtrate values, press Apply, and see
 * which calculation tabs a licence builds. ShownMain is shared with other test classes as the way
 * to get a window whose start-up licence check has finished.
 */
using CellFit.Globals;
using CellFit.Managers;
using CellFit.UsrCtrl;

namespace CellFit.Tests;

public class MainTabsTests
{
    // A shown main window whose licence check (no licence file here) has finished.
    internal static Main ShownMain()
    {
        var main = new Main();
        main.Show();
        var status = ((StatusStrip)main.Controls.Find("StatusMain", true).Single()).Items["LblStatus"];
        // Pumping messages until the status shows the no-licence text waits out the asynchronous
        // start-up check.
        TestSupport.PumpUntil(() => status.Text == "No licence found");
        return main;
    }

    [Fact]
    public void ApplySetsFiltrateAndCakeAndComputesVolumes()
    {
        using var main = ShownMain();
        main.ShowTest(TestSupport.Load("test.cfc"));
        var filtrate = TestSupport.Find<FiltrateInformations>(main, "FiltrateInfo");
        filtrate.Density = "1250";
        filtrate.DynamicViscosity = "1";

        TestSupport.Find<Button>(main, "BtnApply").PerformClick();

        Assert.Equal(1250, main.FM.Test.Filtrate.Density.Value);
        Assert.Null(main.FM.Test.Cake);
        // 1250 kg/m3 is 1.25 g/cm3, so masses 5, 9, 12.5 and 15 g give 4, 7.2, 10 and 12 mL, and
        // the second row's 0.5 g/s becomes 0.4 mL/s.
        Assert.Equal([0d, 4, 7.2, 10, 12], main.FM.Test.Data.Select(x => Math.Round(x.Volume, 9)));
        Assert.Equal(0.4, main.FM.Test.Data[1].InstantVolumeFlowrate, 9);

        // A filtrate shown in the control is read back with its aspect and additional settings.
        var shown = main.FM.Test.Filtrate;
        shown.Aspect = "Cloudy";
        shown.MoreParameters = [new Parameter { Label = "pH", Value = "7", Unit = "-" }];
        // HydrateUI fills the control, and its Filtrate property rebuilds a Filtrate from what is
        // shown.
        filtrate.HydrateUI(shown);
        Assert.Equal("Cloudy", filtrate.Filtrate.Aspect);
        Assert.Equal([("pH", "7", "-")], filtrate.Filtrate.MoreParameters.Select(p => (p.Label, p.Value, p.Unit)));
    }

    [Fact]
    public void WithoutLicenceNoCalculationTabIsBuilt()
    {
        using var main = ShownMain();
        Assert.Empty(LicenseChecker.GetLicensedCalculationModules());

        main.ShowTest(TestSupport.Load("test.cfc"));

        Assert.Empty(TestSupport.Find<TabControl>(main, "TabMain").TabPages);
        Assert.Null(main.SpecificResistanceUI);
        Assert.Null(main.FRM);
    }

    [Fact]
    public void LicensedModulesShowTheirTabsAndTheFlowrateRatio()
    {
        using var main = ShownMain();
        // ThisApp.License is static, so the finally resets it for the tests that follow.
        ThisApp.License = TestSupport.SignedTestLicence("specific_resistance", "flow_rate_ratio");
        try
        {
            main.ShowTest(CalculationTests.TwoSlopePoints());

            var tabControl = TestSupport.Find<TabControl>(main, "TabMain");
            Assert.Equal(["Specific resistance", "Flow-rate ratio"], tabControl.TabPages.Cast<TabPage>().Select(x => x.Text));
            Assert.NotNull(main.SpecificResistanceUI);

            tabControl.SelectedIndex = 1;

            // The boxes are named by their localisation keys; the values are the same windows as
            // in the manager test, so the ratio is again 2.
            foreach (var (key, value) in new[] { ("cellfit§min_lower", "5"), ("cellfit§min_upper", "15"), ("cellfit§max_lower", "37.5"), ("cellfit§max_upper", "47.5") })
                TestSupport.Find<TextBox>(main, key).Text = value;
            TestSupport.Find<Button>(main, "BtnCalculateFlowrateRatio").PerformClick();

            Assert.Equal("Flow-rate ratio : 2", TestSupport.Find<Label>(main, "LblFlowrateRatio").Text);
            Assert.Equal(2, main.FRM!.FiltrationRatio, 9);
        }
        finally
        {
            ThisApp.License = null;
        }
    }
}
