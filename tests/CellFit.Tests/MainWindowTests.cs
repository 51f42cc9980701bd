using CellFit.DTO;
using CellFit.Managers;
using com.quaronix.Locale;
using libBELLENIXCore8_winForms;

namespace CellFit.Tests;

public class MainWindowTests
{
    [Fact]
    public void StartsWithoutLicenceAndSavesTheChosenLanguage()
    {
        Assert.False(File.Exists(ThisApp.LicensePath));
        ThisApp.License = null;
        File.Delete(ThisApp.AppConfigPath);

        using var main = MainTabsTests.ShownMain();   // waits for the translated no-licence status

        Assert.Null(ThisApp.License);
        Assert.Empty(LicenseChecker.GetLicensedCalculationModules());
        Assert.Equal("en", Task.Run(() => ConfigFileManager.Load<InstallationConfiguration>(ThisApp.AppConfigPath)).Result.Language);

        var menu = (MenuStrip)main.Controls.Find("MenuMain", true).Single();
        var language = (ToolStripMenuItem)menu.Items["MnuLanguage"];
        Assert.Equal("Language", language.Text);
        language.DropDownItems.Cast<ToolStripMenuItem>().Single(x => x.Text == "fr").PerformClick();
        TestSupport.PumpUntil(() => File.ReadAllText(ThisApp.AppConfigPath).Contains("\"fr\""));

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
