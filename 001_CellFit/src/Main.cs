using CellFit.DTO;
using CellFit.Managers;
using com.quaronix.Locale;
using libBELLENIXCore8_winForms;

namespace CellFit
{
    /// <summary>
    /// Main window: loads app.cfg and the texts of its language, checks the licence on load.
    /// </summary>
    public partial class Main : Form
    {
        public Main()
        {
            // The user controls localise themselves in their constructors, so the texts are
            // loaded before InitializeComponent.
            Directory.CreateDirectory(ThisApp.MAIN_PRIVATE_FOLDER);
            ThisApp.InstallConfig = Task.Run(() => ConfigFileManager.Load<InstallationConfiguration>(ThisApp.AppConfigPath)).GetAwaiter().GetResult();
            Manager.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Locale", $"{ThisApp.InstallConfig.Language}.json"));

            InitializeComponent();
            this.Localize();
            Text = $"{ThisApp.APP_NAME} {ThisApp.Version}";

            foreach (string language in ThisApp.AvailableLanguages)
            {
                var item = new ToolStripMenuItem(language) { Checked = language == ThisApp.InstallConfig.Language };
                item.Click += LanguageItem_Click;
                MnuLanguage.DropDownItems.Add(item);
            }
        }

        private async void Main_Load(object sender, EventArgs e)
        {
            var license = await new Managers.LicenseChecker().CheckLicense();
            ThisApp.License = license.Result.IsLicensed ? license : null;
            LblStatus.Text = Manager.Translate(license.Result.LocalizedMessage!);
        }

        private async void LanguageItem_Click(object? sender, EventArgs e)
        {
            var chosen = (ToolStripMenuItem)sender!;
            foreach (ToolStripMenuItem item in MnuLanguage.DropDownItems)
                item.Checked = item == chosen;

            ThisApp.InstallConfig.Language = chosen.Text;
            await ConfigFileManager.Save(ThisApp.InstallConfig, ThisApp.AppConfigPath);
            LblStatus.Text = Manager.Translate("cellfit§language_at_next_start");
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
