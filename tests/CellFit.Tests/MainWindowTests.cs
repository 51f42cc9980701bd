using CellFit.DTO;
using CellFit.Managers;
using com.quaronix.Locale;
using libBELLENIXCore8_winForms;

namespace CellFit.Tests;

[Collection("Window")]
public class MainWindowTests
{
    // Runs the WinForms message loop until done() holds, so async handlers can finish.
    internal static void PumpUntil(Func<bool> done)
    {
        var until = DateTime.Now.AddSeconds(20);
        while (!done() && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    [Fact]
    public void StartsWithoutLicenceAndSavesTheChosenLanguage()
    {
        Assert.False(File.Exists(ThisApp.LicensePath));
        File.Delete(ThisApp.AppConfigPath);

        using var main = new Main();
        main.Show();
        var status = ((StatusStrip)main.Controls.Find("StatusMain", true).Single()).Items["LblStatus"];
        PumpUntil(() => status.Text == "No licence found");

        Assert.Null(ThisApp.License);
        Assert.Empty(LicenseChecker.GetLicensedCalculationModules());
        Assert.Equal("en", Task.Run(() => ConfigFileManager.Load<InstallationConfiguration>(ThisApp.AppConfigPath)).Result.Language);

        var menu = (MenuStrip)main.Controls.Find("MenuMain", true).Single();
        var language = (ToolStripMenuItem)menu.Items["MnuLanguage"];
        Assert.Equal("Language", language.Text);
        language.DropDownItems.Cast<ToolStripMenuItem>().Single(x => x.Text == "fr").PerformClick();
        PumpUntil(() => File.ReadAllText(ThisApp.AppConfigPath).Contains("\"fr\""));

        File.Delete(ThisApp.AppConfigPath);
    }

    [Fact]
    public void LocalizeTranslatesNestedControlsAndGridHeaders()
    {
        var label = new Label { Text = "key§label" };
        var grid = new DataGridView();
        grid.Columns.Add("c", "key§column");
        var panel = new Panel();
        panel.Controls.Add(label);
        panel.Controls.Add(grid);

        panel.Localize(key => key == "key§label" ? "Label" : key == "key§column" ? "Column" : key);

        Assert.Equal("Label", label.Text);
        Assert.Equal("Column", grid.Columns[0].HeaderText);
        Assert.Equal("no§such_key", Manager.Translate("no§such_key"));
    }
}
