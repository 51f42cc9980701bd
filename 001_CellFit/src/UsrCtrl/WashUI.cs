/*
 * Shows one washing step: the information panel on the left, a chart of time against mass or
 * volume, a results grid and one tab per filtrate, all read from the Washing and FiltrationTest
 * objects given to the constructor. The constructor fills the UI once through HydrateUI. Later
 * recalculations take the other way: Hydrate copies the edited values into Wash,
 * CalculateVolumeData runs, then the chart and grid are rebuilt. Whether mass or volume is shown
 * depends on FTest.Unit.
 */
using CellFit.Globals;
using com.quaronix;
using System;
using System.Linq;
using libBELLENIXCore8_winForms;

namespace CellFit.UsrCtrl
{
    public partial class WashUI : UserControl
    {
        /// <summary>
        /// Exposes the panel that Hydrate reads the edited values from.
        /// </summary>
        internal WashInformations WashInfo => WashInformationsMain;
        private Globals.Washing Wash;
        private FiltrationTest FTest;

        /// <summary>
        /// Holds the filtrate panels in the same order as Wash.Filtrates, so that Hydrate can call
        /// each one back.
        /// </summary>
        List<WashFiltrateInformations> AllFiltrates { get; set; } = new();

        /// <summary>
        /// Keeps the one scatter series on the plot, so LoadChart can remove it before adding a new
        /// one.
        /// </summary>
        private ScottPlot.Plottables.Scatter WashSerie { get; set; }

        private ScottPlot.Plot MainPlot { get; set; }

        readonly Func<string, string> Translate = com.quaronix.Locale.Manager.Translate;

        /// <summary>
        /// Only builds the controls: Wash, FTest and MainPlot stay null, so the other methods need
        /// the second constructor.
        /// </summary>
        public WashUI()
        {
            InitializeComponent();
        }

        public WashUI(Globals.Washing W, Globals.FiltrationTest FT)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it works on exist.
            libBELLENIXCore8_winForms.Locale.Localize(this);
            Wash = W;
            FTest = FT;
            // Cached before HydrateUI because LoadChart writes to it.
            MainPlot = ChMain.Plot;
            WashInformationsMain.OnCalculationRequired += WashInformationsMain_OnCalculationRequired;

            HydrateUI();
        }

        private void WashInformationsMain_OnCalculationRequired(object? sender, EventArgs e)
        {
            // Requests are acted on only in volume mode; in mass mode the event does nothing.
            if (FTest.Unit == DisplayedUnit.Volume)
            {
                // Detach while reloading so that changes raised during the reload do not re-enter
                // this handler; it is re-attached right after, even when the reload throws.
                WashInformationsMain.OnCalculationRequired -= WashInformationsMain_OnCalculationRequired;
                try
                {
                    ReloadUIForChangingUnit();
                }
                finally
                {
                    WashInformationsMain.OnCalculationRequired += WashInformationsMain_OnCalculationRequired;
                }
            }
        }

        public void ReloadUIForChangingUnit()
        {
            // Runs first so that CalculateVolumeData works with the values now in the UI, not the
            // ones from the last load.
            Hydrate();

            // LoadResultTable appends TableData.Count rows and then writes from row 0, so without
            // this the old rows would keep their values and the new rows would stay empty.
            DgvResults.Rows.Clear();

            Wash.CalculateVolumeData();

            LoadChart();
            LoadResultTable();
        }

        /// <summary>
        /// Hydrate all elements of the UI
        /// </summary>
        private void HydrateUI()
        {
            WashInformationsMain.HydrateUI(Wash);
            LoadChart();
            LoadResultTable();
            // Filtrate tabs are built only here, not on reload.
            LoadFiltrates();
        }

        /// <summary>
        /// Load cahrt Control
        /// </summary>
        private void LoadChart()
        {
            // The chart time axis is in seconds, while the grid shows minutes.
            MainPlot.Axes.Bottom.Label.Text = Translate("global§time") + " (s)";

            // Set unit label for axis depending on selected unit
            string unit = "g";
            string _unit = Translate("global§mass");
            if (FTest.Unit == DisplayedUnit.Volume)
            {
                unit = "mL";
                _unit = Translate("global§volume");
            }
            MainPlot.Axes.Left.Label.Text = string.Format("{0} ({1})", _unit, unit);

            MainPlot.Axes.Bottom.Min = 0;

            // The series is drawn in mass mode, or in volume mode only once volumes are
            // calculated; otherwise any old series is hidden rather than removed.
            if ((FTest.Unit == DisplayedUnit.Mass) || (FTest.Unit == DisplayedUnit.Volume && Wash.VolumeCalculated))
            {
                // Adding the data to the chart, in place of the previous WashSerie
                if (WashSerie != null)
                    MainPlot.Remove(WashSerie);
                if (FTest.Unit == DisplayedUnit.Volume)
                {
                    WashSerie = MainPlot.Add.Scatter(Wash.CalculatedData.Select(o => o.Time).ToArray(), Wash.CalculatedData.Select(o => o.Volume).ToArray());
                }
                else
                {
                    WashSerie = MainPlot.Add.Scatter(Wash.CalculatedData.Select(o => o.Time).ToArray(), Wash.CalculatedData.Select(o => o.Mass).ToArray());
                }

                WashSerie.IsVisible = true;
            }
            else if (WashSerie != null)
            {
                WashSerie.IsVisible = false;
            }
        }

        /// <summary>
        /// Load Datagridview table and fill it with filtration test points
        /// </summary>
        private void LoadResultTable()
        {
            Wash.GetDisplayedPoints();

            if (Wash.TableData != null)
            {
                // Columns headers
                DgvResults.Columns[0].HeaderText = Translate("global§time") + " (min)";

                string _unit = Translate("global§mass") + " (g)";
                string _surface_unit = Translate("global§mass") + " (kg/m²)";
                string _global_flow_rate_unit = Translate("global§flow_rate") + " (kg/h)";
                string _surface_flow_rate_unit = Translate("global§flow_rate") + " (kg/h.m²)";

                if (FTest.Unit == DisplayedUnit.Volume)
                {
                    _unit = Translate("global§volume") + " (mL)";
                    _surface_unit = Translate("global§volume") + " (L/m²)";
                    _global_flow_rate_unit = Translate("global§flow_rate") + " (L/h)";
                    _surface_flow_rate_unit = Translate("global§flow_rate") + " (L/h.m²)";
                }

                DgvResults.Columns[1].HeaderText = _unit;
                DgvResults.Columns[2].HeaderText = _surface_unit;
                DgvResults.Columns[3].HeaderText = _global_flow_rate_unit;
                DgvResults.Columns[4].HeaderText = _surface_flow_rate_unit;

                // Grid data
                DgvResults.Rows.Add(Wash.TableData.Count);
                for (int i = 0; i < Wash.TableData.Count; i++)
                {
                    // Seconds become minutes rounded to one decimal, for example 150 s gives 2.5.
                    DgvResults[0, i].Value = Math.Round(Wash.TableData[i].Time / 60, 1);
                    // Mass is shown as stored, while volume is rounded to one decimal.
                    DgvResults[1, i].Value = FTest.Unit == DisplayedUnit.Mass ? Wash.TableData[i].Mass : Math.Round(Wash.TableData[i].Volume, 1);
                    // The rate is divided by 1000 and multiplied by 3600, for example 0.5 gives
                    // 0.5 / 1000 * 3600 = 1.8.
                    DgvResults[3, i].Value = Math.Round((FTest.Unit == DisplayedUnit.Mass ? (Wash.TableData[i].GlobalMassFlowrate / 1000 * 3600) : (Wash.TableData[i].GlobalVolumeFlowrate / 1000 * 3600)), 1);
                    // The per-area columns 2 and 4 need a positive CellArea; with zero or a
                    // negative value they get the marker text instead of a number.
                    if (FTest.CellArea > 0)
                    {
                        // For example, Mass 2000 with CellArea 0.5 gives 2000 / 1000 / 0.5 = 4.
                        DgvResults[2, i].Value = Math.Round(FTest.Unit == DisplayedUnit.Mass ? (Wash.TableData[i].Mass / 1000 / FTest.CellArea) : (Wash.TableData[i].Volume / 1000) / FTest.CellArea, 2);
                        // For example, a rate of 0.5 with CellArea 0.5 gives 0.5 / 1000 / 0.5 *
                        // 3600 = 3.6.
                        DgvResults[4, i].Value = Math.Round((FTest.Unit == DisplayedUnit.Mass ? (Wash.TableData[i].GlobalMassFlowrate / 1000) : (Wash.TableData[i].GlobalVolumeFlowrate / 1000)) / FTest.CellArea * 3600, 2);
                    }
                    else
                    {
                        // Used for exporting to higlight the column.
                        DgvResults[2, i].Value = "NaN#Area";
                        DgvResults[4, i].Value = "NaN#Area";
                    }
                }
            }
        }

        /// <summary>
        /// Load all informations about filtrates
        /// </summary>
        private void LoadFiltrates()
        {
                if (Wash.Filtrates != null)
            {
                AllFiltrates = new();
                int i = 1;
                foreach (WashFiltrate wo in Wash.Filtrates)
                {
                    // Tab titles are numbered from 1 in the order of Wash.Filtrates.
                    TabPage tp = new($"{Translate("cellfit§filtrate")} {i++}") { BackColor = Color.White };
                    WashFiltrateInformations wfi = new WashFiltrateInformations(wo);
                    tp.Controls.Add(wfi);
                    AllFiltrates.Add(wfi);
                    TabFiltrateControl.TabPages.Add(tp);
                }
            }
        }

        /// <summary>
        /// Hydrate Washing object with information from the UI
        /// </summary>
        public void Hydrate()
        {
            Wash.Fluid = WashInfo.Fluid;
            // double.Parse uses ThisApp.NS and ThisApp.CII and throws on text that doesn't parse,
            // leaving the fields that follow unchanged.
            Wash.Pressure = double.Parse(WashInfo.Pressure, ThisApp.NS, ThisApp.CII);
            Wash.Temperature = double.Parse(WashInfo.Temperature, ThisApp.NS, ThisApp.CII);
            Wash.LoadedMass = double.Parse(WashInfo.LoadedMass, ThisApp.NS, ThisApp.CII);
            Wash.MoreParameters = WashInfo.MoreParameters;
            Wash.Density = WashInfo.Density;
            Wash.Comment = WashInfo.Comment;

            // AllFiltrates stays empty when Wash.Filtrates is null.
            foreach (WashFiltrateInformations wfi in AllFiltrates)
            {
                // Each filtrate panel's Hydrate is called in turn, after the washing fields above.
                wfi.Hydrate();
            }
        }

        private void BtnReloadUI_Click(object sender, EventArgs e)
        {
            // Same reload as the calculation event, but without its volume-only check or its
            // detaching of the handler.
            ReloadUIForChangingUnit();
        }
    }
}
