using CellFit.DTO;
using CellFit.Exceptions;
using CellFit.Globals;
using CellFit.Managers;
using CellFit.UsrCtrl;
using com.quaronix.Locale;
using libBELLENIXCore8_winForms;

namespace CellFit
{
    /// <summary>
    /// Main window: loads app.cfg and the texts of its language, checks the licence on load, opens
    /// a filtration file and shows the calculation tabs that the licence allows.
    /// </summary>
    public partial class Main : Form
    {
        internal FiltrationManager FM = new();

        /// <summary>
        /// Set while the flow-rate ratio tab exists, for the report.
        /// </summary>
        internal FlowrateRatioManager? FRM;

        /// <summary>
        /// Set while the specific resistance tab exists, for the report.
        /// </summary>
        internal SpecificResistance? SpecificResistanceUI;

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

        private void MnuOpen_Click(object sender, EventArgs e)
        {
            // A new manager per file, so a failed or cancelled open leaves the shown test as it was.
            var fm = new FiltrationManager();
            try
            {
                if (!fm.OpenFile()) return;
            }
            catch (Exception ex) when (ex is GeneralException || ex is IndexOutOfRangeException || ex is ArgumentOutOfRangeException || ex is FormatException)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowTest(fm);
        }

        internal void ShowTest(FiltrationManager fm)
        {
            FM = fm;
            PgdTest.SelectedObject = FM.Test;
            BtnApply.Enabled = true;
            MnuReport.Enabled = true;
            RebuildTabs();
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            ReadTestFields();
            // Volumes depend on the filtrate's density, so they are computed again.
            FM.VolumeCalculated = false;
            FM.CalculateTestInstantVolumeFlowrate();
            RebuildTabs();
        }

        /// <summary>
        /// Sets the test's filtrate and cake from their controls and marks what is missing.
        /// </summary>
        private void ReadTestFields()
        {
            FM.Test.Filtrate = FiltrateInfo.Filtrate;
            FM.Test.Cake = CakeInfo.Cake;
            FiltrateInfo.SetMissingValues();
            CakeInfo.SetMissingValues(FM.Test.Cake == null);
        }

        private void PgdTest_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (e.ChangedItem.PropertyDescriptor?.Name == nameof(FiltrationTest.Unit))
                RebuildTabs();
        }

        /// <summary>
        /// One tab per licensed calculation module, then one per washing with data.
        /// </summary>
        internal void RebuildTabs()
        {
            TabMain.TabPages.Clear();
            SpecificResistanceUI = null;
            FRM = null;

            var modules = Managers.LicenseChecker.GetLicensedCalculationModules();
            if (modules.Contains("specific_resistance"))
            {
                // A new control each time, on the manager of the test now shown.
                SpecificResistanceUI = new SpecificResistance(FM);
                AddTab(Manager.Translate("cellfit§specific_resistance"), SpecificResistanceUI);
            }
            if (modules.Contains("flow_rate_ratio"))
            {
                FRM = new FlowrateRatioManager(FM);
                AddTab(Manager.Translate("cellfit§flow_rate_ratio"), FlowrateRatioPanel(FRM));
            }

            if (FM.Test.Washes != null)
                for (int i = 0; i < FM.Test.Washes.Count; i++)
                    if (FM.Test.Washes[i].CalculatedData != null)
                        AddTab($"{Manager.Translate("cellfit§washing")} n°{i + 1}", new WashUI(FM.Test.Washes[i], FM.Test));
        }

        private void AddTab(string text, Control content)
        {
            content.Dock = DockStyle.Fill;
            var page = new TabPage(text);
            page.Controls.Add(content);
            TabMain.TabPages.Add(page);
        }

        /// <summary>
        /// Four boundaries in the unit shown and a Calculate button that runs the manager.
        /// </summary>
        private Control FlowrateRatioPanel(FlowrateRatioManager frm)
        {
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            string unit = FM.Test.Unit == DisplayedUnit.Volume ? "(mL)" : "(g)";
            var boxes = new[] { "cellfit§min_lower", "cellfit§min_upper", "cellfit§max_lower", "cellfit§max_upper" }.Select(key =>
            {
                panel.Controls.Add(new Label { Text = $"{Manager.Translate(key)} {unit}", AutoSize = true });
                var box = new TextBox { Name = key, Width = 120 };
                panel.Controls.Add(box);
                return box;
            }).ToArray();
            var result = new Label { Name = "LblFlowrateRatio", AutoSize = true };
            var calculate = new Button { Name = "BtnCalculateFlowrateRatio", Text = Manager.Translate("cellfit§calculate"), AutoSize = true };
            calculate.Click += (s, e) =>
            {
                try
                {
                    var values = boxes.Select(x => double.Parse(x.Text, ThisApp.NS, ThisApp.CII)).ToArray();
                    frm.XMinLowerValue = values[0];
                    frm.XMinUpperValue = values[1];
                    frm.XMaxLowerValue = values[2];
                    frm.XMaxUpperValue = values[3];
                    frm.calculate();
                    result.Text = $"{Manager.Translate("cellfit§flow_rate_ratio")} : {frm.FiltrationRatio.ToString("G4", ThisApp.CII)}";
                }
                catch (Exception ex) when (ex is GeneralException || ex is DivideByZeroException || ex is FormatException)
                {
                    result.Text = ex.Message;
                }
            };
            panel.Controls.Add(calculate);
            panel.Controls.Add(result);
            return panel;
        }

        private async void MnuReport_Click(object sender, EventArgs e)
        {
            using var dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", DefaultExt = "xlsx" };
            if (dialog.ShowDialog() == DialogResult.OK)
                await GenerateReport(dialog.FileName);
        }

        /// <summary>
        /// Reads the fields of the window into the test, then writes the workbook; a washing field
        /// that does not parse stops it with a message naming the washing.
        /// </summary>
        internal async Task GenerateReport(string path)
        {
            ReadTestFields();
            foreach (TabPage page in TabMain.TabPages)
            {
                if (page.Controls[0] is not WashUI washUI) continue;
                try
                {
                    washUI.Hydrate();
                }
                catch (FormatException ex)
                {
                    MessageBox.Show($"{page.Text} : {ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            var report = new Report(new ReportManager(FM) { SRM = SpecificResistanceUI?.SRM, FRM = FRM });
            var progress = new Progress<ProgressionIndicator>(p =>
            {
                LblStatus.Text = p.Message;
                PrgStatus.Value = (int)p.Percentage;
            });
            await Task.Run(() => report.Generate(path, progress));
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
