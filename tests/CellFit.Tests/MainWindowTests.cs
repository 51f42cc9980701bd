/*
 * Starts the main window with no licence and no configuration file, then checks the default
 * English configuration and that choosing French from the Language menu is saved.
 */
using CellFit.DTO;
using CellFit.Managers;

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
        // Load runs on the thread pool so that blocking on its result does not wait on the UI
        // thread.
        Assert.Equal("en", Task.Run(() => ConfigFileManager.Load<InstallationConfiguration>(ThisApp.AppConfigPath)).Result.Language);

        var menu = (MenuStrip)main.Controls.Find("MenuMain", true).Single();
        var language = (ToolStripMenuItem)menu.Items["MnuLanguage"];
        Assert.Equal("Language", language.Text);
        Assert.Equal("Name", TestSupport.Find<DataGridView>(main, "DgvMoreParameters").Columns[0].HeaderText);
        language.DropDownItems.Cast<ToolStripMenuItem>().Single(x => x.Text == "fr").PerformClick();
        // The choice is written asynchronously; pumping until the file holds "fr" waits for the
        // write.
        TestSupport.PumpUntil(() => File.ReadAllText(ThisApp.AppConfigPath).Contains("\"fr\""));

        File.Delete(ThisApp.AppConfigPath);
    }
}
