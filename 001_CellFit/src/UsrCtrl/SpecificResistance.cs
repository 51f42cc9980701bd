/*
 * Plots filtration test data as t/V (or t/m) against volume (or mass), shows it in a table, lets
 * the user pick a range of points, and displays the linear regression and specific resistance that
 * SpecificResistanceManager computes from that range. UpdateCalculationUI builds the plot, the
 * grid and the unit labels from FM.Test.Data. It also creates SRM and the plottables that the
 * mouse and text handlers use, so it must run before any of those handlers. A range comes either
 * from a rectangle dragged on the plot or from the initial and final text boxes when they lose
 * focus. Both paths go through SelectDataAccordingToMinAndMax, which turns values into indexes,
 * and then SelectDataAccordingToIndexes, which sets SRM.UsedData, marks the points and calls
 * UpdateCalculatedUI. The end-filtration box moves a red vertical line and feeds
 * SRM.EndFiltrationValue.
 */
using CellFit.Globals;
using CellFit.Managers;
using libBELLENIXCore8_winForms;
using ScottPlot;
using ScottPlot.WinForms;
using Label = System.Windows.Forms.Label;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CellFit.UsrCtrl
{
    /// <summary>
    /// FM is the data source and SRM is the calculator. SRM is replaced by a new instance on each
    /// UpdateCalculationUI call, so any selection made before a reload is dropped.
    /// </summary>
    public class SpecificResistance : UserControl
    {
        /// <summary>
        /// Filtration manager
        /// </summary>
        FiltrationManager FM;
        /// <summary>
        /// Specific resistance manager
        /// </summary>
        public SpecificResistanceManager SRM;
        /// <summary>
        /// Selected Data
        /// </summary>
        private List<FiltrationCalculatedData> SelectedData = new List<FiltrationCalculatedData>();
        /// <summary>
        /// Translucent red box that follows the mouse drag. It is created last in
        /// UpdateCalculationUI and is shown only while the left button is held.
        /// </summary>
        private ScottPlot.Plottables.Rectangle SelectionRectangle { get; set; }
        /// <summary>
        /// Main plot.
        /// </summary>
        private Plot MainPlot { get; set; }
        /// <summary>
        /// Main serie.
        /// </summary>
        private ScottPlot.Plottables.Scatter MainSerie { get; set; }
        /// <summary>
        /// Regression line.
        /// </summary>
        private ScottPlot.Plottables.LinePlot RegressionLine { get; set; }
        /// <summary>
        /// End filtration line
        /// </summary>
        private ScottPlot.Plottables.LinePlot EndLine { get; set; }
        /// <summary>
        /// Selected Points
        /// </summary>
        IEnumerable<Coordinates> selectedPoints = new List<Coordinates>();
        /// <summary>
        /// Constructor.
        /// </summary>
        public SpecificResistance()
        {
            // FM, SRM and the plottables stay null here, so UpdateCalculationUI(fm) must be called
            // before the user can drag on the plot or type an end value.
            InitializeComponent();
            Locale.Localize(this, null);
        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        public SpecificResistance(FiltrationManager fm)
        {
            // FM must be set before UpdateCalculationUI, which reads FM.Test straight away.
            InitializeComponent();
            FM = fm;
            UpdateCalculationUI();
            Locale.Localize(this, null);
            lblStatus.Text = com.quaronix.Locale.Manager.Translate("global§ready");
        }

        /// <summary>
        /// Swaps in another manager and rebuilds everything, including a fresh SRM with no
        /// selection.
        /// </summary>
        public void UpdateCalculationUI(FiltrationManager fm)
        {
            FM = fm;
            UpdateCalculationUI();
        }

        /// <summary>
        /// Update the UI with new filtration manager
        /// </summary>
        public void UpdateCalculationUI()
        {
            // The plottables of an earlier call are removed, so only this manager's data is drawn.
            SRM = new SpecificResistanceManager(this.FM);
            // Clearing removes every plottable, including markers and the old regression line, so
            // all the plottable properties are reassigned below.
            MainPlot = ChMain.Plot;
            MainPlot.Clear();
            // X is the Volume field and Y is t_V, for both units. Only the labels set below change
            // when the unit is mass.
            MainSerie = MainPlot.Add.Scatter(FM.Test.Data.Select(o => o.Volume).ToArray(), FM.Test.Data.Select(o => o.t_V).ToArray());
            // Starts as a hidden zero-length line. UpdateCalculatedUI later moves it and makes it
            // visible once a regression exists.
            RegressionLine = MainPlot.Add.Line(0, 0, 0, 0);
            RegressionLine.LineWidth = 2;
            RegressionLine.LineColor = Colors.Black;
            RegressionLine.IsVisible = false;
            // Needs at least one data point: Data[^1] and Max throw on an empty list. The line is
            // vertical at the last volume and runs from 0 up to the largest t_V.
            EndLine = MainPlot.Add.Line(FM.Test.Data[^1].Volume, 0, FM.Test.Data[^1].Volume, FM.Test.Data.Max(o => o.t_V));
            EndLine.LineWidth = 2;
            EndLine.LineColor = Colors.Red;

            var bottomAxis = MainPlot.Axes.Bottom;
            var leftAxis = MainPlot.Axes.Left;
            bottomAxis.Min = 0;
            // The designer columns are removed, and resetting DataSource to null forces a rebind.
            // The grid then auto-generates three columns in the order Time, Volume, t_V of the
            // anonymous type, which is why headers are set by index 0, 1 and 2 after binding.
            dgvFiltrationData.Columns.Clear();
            dgvFiltrationData.DataSource = null;
            dgvFiltrationData.DataSource = FM.Test.Data.Select(item => new
            {
                item.Time,
                item.Volume,
                item.t_V
            }).ToList();
            // Setting Text fires TxtEndFiltrationValue_TextChanged. That handler uses SRM and
            // EndLine, so both must already be created above.
            txtEndFiltrationValue.Text = FM.Test.Data.Last().Volume.ToString(ThisApp.CII);
            dgvFiltrationData.Columns[0].HeaderText = com.quaronix.Locale.Manager.Translate("global§time") + " (s)";
            // Any unit other than Volume is labelled as mass in grams. The plotted fields stay the
            // same.
            if (FM.Test.Unit == DisplayedUnit.Volume)
            {
                bottomAxis.Label.Text = com.quaronix.Locale.Manager.Translate("global§volume") + " (mL)";
                leftAxis.Label.Text = "t/V (s/mL)";
                lblTSlopeInitialValue.Text = com.quaronix.Locale.Manager.Translate("global§initial_volume");
                LblSlopeInitialUnit.Text = "(mL)";
                lblTSlopeFinalValue.Text = com.quaronix.Locale.Manager.Translate("global§final_volume");
                LblSlopeFinalUnit.Text = "(mL)";
                lblTEndFiltrationValue.Text = com.quaronix.Locale.Manager.Translate("cellfit§end_filtration_volume");
                LblEndFiltrationUnit.Text = "(mL)";
                LblSlopeUnit.Text = "s/mL²";
                dgvFiltrationData.Columns[1].HeaderText = com.quaronix.Locale.Manager.Translate("global§volume") + " (mL)";
                dgvFiltrationData.Columns[2].HeaderText = "t/V (s/mL)";
            }
            else
            {
                bottomAxis.Label.Text = com.quaronix.Locale.Manager.Translate("global§mass") + " (g)";
                leftAxis.Label.Text = "t/m (s/g)";
                lblTSlopeInitialValue.Text = com.quaronix.Locale.Manager.Translate("global§initial_mass");
                LblSlopeInitialUnit.Text = "(g)";
                lblTSlopeFinalValue.Text = com.quaronix.Locale.Manager.Translate("global§final_mass");
                LblSlopeFinalUnit.Text = "(g)";
                lblTEndFiltrationValue.Text = com.quaronix.Locale.Manager.Translate("cellfit§end_filtration_mass");
                LblEndFiltrationUnit.Text = "(g)";
                LblSlopeUnit.Text = "s/g²";
                dgvFiltrationData.Columns[1].HeaderText = com.quaronix.Locale.Manager.Translate("global§mass") + " (g)";
                dgvFiltrationData.Columns[2].HeaderText = "t/m (s/g)";
            }
            SelectionRectangle = MainPlot.Add.Rectangle(0, 0, 0, 0);
            SelectionRectangle.FillStyle.Color = Colors.Red.WithAlpha(0.2);
        }

        /// <summary>
        /// Coordinates of the mouse left down.
        /// </summary>
        private Coordinates MouseDownCoordinates { get; set; }
        /// <summary>
        /// Coordinates of the mouse left now.
        /// </summary>
        private Coordinates MouseNowCoordinates { get; set; }
        /// <summary>
        /// The rectangle to displayed to ouput.
        /// </summary>
        private CoordinateRect MouseSelectionRect => new CoordinateRect(MouseDownCoordinates, MouseNowCoordinates);

        /// <summary>
        /// Turning off the plot's own pan and zoom input lets a left drag draw the selection box
        /// instead. MouseUp turns it back on.
        /// </summary>
        private void ChMain_MouseDown(object sender, MouseEventArgs e)
        {
            MouseIsDown = true;
            SelectionRectangle.IsVisible = true;
            MouseDownCoordinates = MainPlot.GetCoordinates(e.X, e.Y);
            ChMain.UserInputProcessor.Disable();
            selectedPoints = [];
        }

        /// <summary>
        /// MouseNowCoordinates is only set here. A click with no movement therefore keeps the NaN
        /// value left by the previous MouseUp, and no point falls inside the box.
        /// </summary>
        private void ChMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (!MouseIsDown)
                return;
            MouseNowCoordinates = MainPlot.GetCoordinates(e.X, e.Y);
            SelectionRectangle.CoordinateRect = MouseSelectionRect;
            ChMain.Refresh();
        }

        private void ChMain_MouseUp(object sender, MouseEventArgs e)
        {
            MouseIsDown = false;
            SelectionRectangle.IsVisible = false;
            // Where is lazy, and the filter is evaluated again each time selectedPoints is
            // enumerated. SelectDataFrom enumerates it twice (Min and Max), and both passes must
            // run before MouseSelectionRect is reset to NaN below.
            selectedPoints = MainSerie.Data.GetScatterPoints().Where(MouseSelectionRect.Contains);
            // With no point inside the box, Min in SelectDataFrom throws on the empty sequence.
            // The status then reports the error and the previous selection stays in SRM.
            try
            {
                SelectDataFrom(selectedPoints);
            }
            catch (Exception)
            {

                lblStatus.Text = "Error when selecting data";
            }
            // Resetting to NaN keeps a stale corner from being reused by a later click that has no
            // mouse movement.
            MouseDownCoordinates = Coordinates.NaN;
            MouseNowCoordinates = Coordinates.NaN;
            ChMain.Refresh();

            ChMain.UserInputProcessor.Enable();
        }

        private void SelectDataOnPlot(IEnumerable<Coordinates> coordinates)
        {
            // Every Marker on the plot is removed, so only the current selection stays marked.
            MainPlot.Remove<ScottPlot.Plottables.Marker>();
            foreach (var item in coordinates)
            {
                // The shape and size given here are overridden just below, which gives a small
                // filled red circle.
                var mark = MainPlot.Add.Marker(item, ScottPlot.MarkerShape.OpenCircle, 10);
                mark.MarkerStyle.Shape = MarkerShape.FilledCircle;
                mark.MarkerStyle.Size = 5;
                mark.MarkerStyle.FillColor = Colors.Red.WithAlpha(0.2);
                mark.MarkerStyle.LineColor = Colors.Red;
                mark.MarkerStyle.LineWidth = 1;
            }
        }

        /// <summary>
        /// Both bounds are inclusive and must be valid indexes into FM.Test.Data. The points use
        /// the same X and Y as the main scatter, so the markers sit on top of it.
        /// </summary>
        private void SelectDataOnPlot(int FromIndex, int ToIndex)
        {
            List<Coordinates> _Coordinates = new List<Coordinates>();
            for (int i = FromIndex; i <= ToIndex; i++)
            {
                _Coordinates.Add(new Coordinates(FM.Test.Data[i].Volume, FM.Test.Data[i].t_V));
            }
            SelectDataOnPlot(_Coordinates);
        }

        /// <summary>
        /// TextChanged fires on every keystroke. Each value that parses moves the red line at once,
        /// and recalculation only happens once at least two rows are selected. Empty or partial
        /// text such as "-" fails to parse and shows #Err.
        /// </summary>
        private void TxtEndFiltrationValue_TextChanged(object sender, EventArgs e)
        {

            if (double.TryParse(txtEndFiltrationValue.Text, ThisApp.NS, ThisApp.CII, out double tmp))
            {

                SRM.EndFiltrationValue = tmp;
                EndLine.Start = new Coordinates(SRM.EndFiltrationValue, 0);
                // The top of the line is the largest t_V over all the data, the same as in
                // UpdateCalculationUI.
                EndLine.End = new Coordinates(SRM.EndFiltrationValue, FM.Test.Data.Max(o => o.t_V));
                if ((SRM.UsedData is not null) && (SRM.UsedData.Count > 1))
                {
                    UpdateCalculatedUI();
                }
            }
            else
            {
                PutInError(EWhichError.EndVolume);
            }
        }

        /// <summary>
        /// Leave runs only when focus leaves the box, so typing a value does not reselect on each
        /// keystroke.
        /// </summary>
        private void TxtSlopeInitialVolume_Leave(object sender, EventArgs e)
        {
            CheckInitialAndFinalSlopeVolume();
        }

        private void TxtSlopeFinalVolume_Leave(object sender, EventArgs e)
        {
            CheckInitialAndFinalSlopeVolume();
        }

        /// <summary>
        /// Put the calculation in error due to invalid value in selection.
        /// </summary>
        private void PutInError(EWhichError WE)
        {
            // Only the specific resistance label is marked. Slope and r² keep their last values.
            lblSpecificResistance.Text = "#Err";
            switch (WE)
            {
                case EWhichError.MinAndMax:
                    lblStatus.Text = "Input error on initial or final volume";
                    break;
                case EWhichError.EndVolume:
                    lblStatus.Text = "Input error on end filration volume";
                    break;
                default:
                    break;
            }
        }

        private void CheckInitialAndFinalSlopeVolume()
        {
            if (UpdatingSelection)
                return;
            if (double.TryParse(txtSlopeInitialValue.Text, ThisApp.NS, ThisApp.CII, out double TMin) && double.TryParse(txtSlopeFinalValue.Text, ThisApp.NS, ThisApp.CII, out double TMax))
            {
                // Only a strictly rising range selects data. Equal or reversed values just show a
                // warning and keep the current selection.
                if (TMax > TMin)
                {
                    SelectDataAccordingToMinAndMax(TMin, TMax);
                }
                else
                {
                    MessageBox.Show("Initial volume greater that final volume. Are you sure?", "Mistake or intention ?", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                lblStatus.Text = "Unable to convert initial or final volume";
                PutInError(EWhichError.MinAndMax);
            }
        }
        /// <summary>
        /// Only the X extent of the enclosed points is used. For example, a box that holds only the
        /// points at volumes 2 and 6 selects every row from 2 to 6, including points above or below
        /// the box.
        /// </summary>
        private void SelectDataFrom(IEnumerable<ScottPlot.Coordinates> coordinates)
        {
            double TMin = coordinates.Min(o => o.X);
            double TMax = coordinates.Max(o => o.X);
            SelectDataAccordingToMinAndMax(TMin, TMax);

        }

        /// <summary>
        /// Scans for the first index whose Volume is at least min and stops once Volume reaches max
        /// or the second-to-last point is reached. iMax is then one past the last point below max,
        /// so the bound point is kept. Example: volumes 0,2,4,6,8 with min 3 and max 5 give iMin 2
        /// and iMax 3. The point where the scan stops is tested against min too, so min and max
        /// between the same two volumes select that one point.
        /// </summary>
        private void SelectDataAccordingToMinAndMax(double min, double max)
        {
            // Needs at least two data points. With one, the loop stops at i = 1, and the check
            // after the loop reads index 1 and throws.
            int i = 0;
            int iMin = -1;
            int iMax;
            do
            {
                if (FM.Test.Data[i].Volume >= min && iMin == -1)
                    iMin = i;
                iMax = ++i;

            }
            while (i < FM.Test.Data.Count - 1 && FM.Test.Data[i].Volume < max);
            // If min is above every volume, iMin stays -1 here. SelectDataAccordingToIndexes then
            // clamps it to 0.
            if (FM.Test.Data[i].Volume >= min && iMin == -1)
                iMin = i;
            SelectDataAccordingToIndexes(iMin, iMax);
        }

        /// <summary>
        /// The range is inclusive and clamped into the data. A new list is built on each call and
        /// handed to SRM.
        /// </summary>
        private void SelectDataAccordingToIndexes(int iMin, int iMax)
        {
            /// Creation of a new data set
            SelectedData = new List<FiltrationCalculatedData>();
            // little precaution for index
            iMin = ((iMin < 0 ? 0 : iMin));
            iMax = (iMax >= FM.Test.Data.Count ? FM.Test.Data.Count - 1 : iMax);

            for (int i = iMin; i <= iMax; i++)
            {
                SelectedData.Add(FM.Test.Data[i]);
            }
            // UsedData must be set before UpdateCalculatedUI, which reads its count and its first
            // and last volumes.
            SRM.UsedData = SelectedData;
            SelectDataOnPlot(iMin, iMax);
            UpdateSelection(iMin, iMax);
            UpdateCalculatedUI();
        }

        private bool UpdatingSelection = false;
        /// <summary>
        /// Gates MouseMove so the box only follows the cursor between MouseDown and MouseUp.
        /// </summary>
        private bool MouseIsDown = false;
        /// <summary>
        /// Update selection according to data
        /// </summary>
        private void UpdateSelection(int from, int to)
        {
            // Only scrolls the grid so the first selected row is the top visible row. No rows are
            // highlighted.
            dgvFiltrationData.FirstDisplayedCell = dgvFiltrationData[0, from];
        }
        /// <summary>
        /// Update the UI to display calculated value.
        /// </summary>
        private void UpdateCalculatedUI()
        {
            // A regression needs at least two points. With fewer, the earlier results and
            // regression line stay on screen.
            if (SRM.UsedData.Count > 1)
            {
                lblStatus.Text = "Processing...";
                try
                {
                    // If Calculate throws, none of the labels below are updated, and the exception
                    // message goes to the status bar.
                    SRM.Calculate();
                    // G4 keeps four significant digits and switches to exponent form for large
                    // values, e.g. 123456 shows as 1.235E+05.
                    lblSlope.Text = string.Format(ThisApp.CII, "{0:G4}", SRM.Slope);
                    lblDeterminationCoefficient.Text = string.Format(ThisApp.CII, "{0:0.0000}", SRM.CoefficientOfDetermination);
                    // The boxes are rewritten with the volumes of the first and last rows actually
                    // used, so a typed bound snaps to a data point. Setting Text does not raise
                    // Leave, so this does not trigger another selection.
                    txtSlopeInitialValue.Text = SRM.UsedData[0].Volume.ToString("0.0", ThisApp.CII);
                    txtSlopeFinalValue.Text = SRM.UsedData[^1].Volume.ToString("0.0", ThisApp.CII);
                    lblSpecificResistance.Text = string.Format(ThisApp.CII, "{0:G5}", SRM.SpecificResistance);
                    // The fitted line y = Slope·x + YIntercept is drawn across the whole data
                    // range, not only the selection. For example, slope 2, intercept 1 and volumes
                    // 0 to 10 give a line from (0, 1) to (10, 21).
                    RegressionLine.Start = new Coordinates(FM.Test.Data[0].Volume, SRM.Slope * FM.Test.Data[0].Volume + SRM.YIntercept);
                    RegressionLine.End = new Coordinates(FM.Test.Data[^1].Volume, SRM.Slope * FM.Test.Data[^1].Volume + SRM.YIntercept);
                    RegressionLine.IsVisible = true;
                    ChMain.Refresh();
                    lblStatus.Text = com.quaronix.Locale.Manager.Translate("cellfit§calculation_done");
                }
                catch (Exception ex)
                {
                    lblStatus.Text = ex.Message;
                }
            }
            else
            {
                lblStatus.Text = "Not enough selected data";
            }
        }

        /// <summary>
        /// The different error possibility.
        /// </summary>
        private enum EWhichError
        {
            /// <summary>
            /// Bad initial or final slope value.
            /// </summary>
            MinAndMax,
            /// <summary>
            /// Bad end-filtration value.
            /// </summary>
            EndVolume,
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; 
        /// otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose. The base call then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer outputted code.
        /// </summary>
        private void InitializeComponent()
        {
            dgvFiltrationData = new DataGridView();
            colTime = new DataGridViewTextBoxColumn();
            colVolume = new DataGridViewTextBoxColumn();
            coltV = new DataGridViewTextBoxColumn();
            pnlControls = new Panel();
            LblEndFiltrationUnit = new Label();
            label1 = new Label();
            lblTEndFiltrationValue = new Label();
            txtEndFiltrationValue = new TextBox();
            grpRegression = new GroupBox();
            LblSlopeUnit = new Label();
            LblSlopeFinalUnit = new Label();
            LblSlopeInitialUnit = new Label();
            lblTSlopeFinalValue = new Label();
            lblTSlopeInitialValue = new Label();
            txtSlopeFinalValue = new TextBox();
            txtSlopeInitialValue = new TextBox();
            lblDeterminationCoefficient = new Label();
            lblTDeterminationCoefficient = new Label();
            lblSlope = new Label();
            lblTSlope = new Label();
            lblSpecificResistance = new Label();
            lblTSpecificResistance = new Label();
            statusStripMain = new StatusStrip();
            lblTStatus = new ToolStripStatusLabel();
            lblStatus = new ToolStripStatusLabel();
            ChMain = new FormsPlot();
            ((System.ComponentModel.ISupportInitialize)dgvFiltrationData).BeginInit();
            pnlControls.SuspendLayout();
            grpRegression.SuspendLayout();
            statusStripMain.SuspendLayout();
            SuspendLayout();
            // 
            // dgvFiltrationData
            // 
            dgvFiltrationData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvFiltrationData.Columns.AddRange(new DataGridViewColumn[] { colTime, colVolume, coltV });
            dgvFiltrationData.Dock = DockStyle.Right;
            dgvFiltrationData.Location = new System.Drawing.Point(695, 114);
            dgvFiltrationData.Margin = new Padding(4, 3, 4, 3);
            dgvFiltrationData.Name = "dgvFiltrationData";
            dgvFiltrationData.ReadOnly = true;
            dgvFiltrationData.Size = new System.Drawing.Size(396, 487);
            dgvFiltrationData.TabIndex = 2;
            // 
            // colTime
            // 
            colTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colTime.HeaderText = "global§time";
            colTime.Name = "colTime";
            colTime.ReadOnly = true;
            // 
            // colVolume
            // 
            colVolume.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colVolume.HeaderText = "global§volume";
            colVolume.Name = "colVolume";
            colVolume.ReadOnly = true;
            // 
            // coltV
            // 
            coltV.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            coltV.HeaderText = "t/V";
            coltV.Name = "coltV";
            coltV.ReadOnly = true;
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(LblEndFiltrationUnit);
            pnlControls.Controls.Add(label1);
            pnlControls.Controls.Add(lblTEndFiltrationValue);
            pnlControls.Controls.Add(txtEndFiltrationValue);
            pnlControls.Controls.Add(grpRegression);
            pnlControls.Controls.Add(lblSpecificResistance);
            pnlControls.Controls.Add(lblTSpecificResistance);
            pnlControls.Dock = DockStyle.Top;
            pnlControls.Location = new System.Drawing.Point(0, 0);
            pnlControls.Margin = new Padding(4, 3, 4, 3);
            pnlControls.Name = "pnlControls";
            pnlControls.Size = new System.Drawing.Size(1091, 114);
            pnlControls.TabIndex = 3;
            // 
            // LblEndFiltrationUnit
            // 
            LblEndFiltrationUnit.Anchor = AnchorStyles.None;
            LblEndFiltrationUnit.AutoSize = true;
            LblEndFiltrationUnit.Location = new System.Drawing.Point(558, 52);
            LblEndFiltrationUnit.Margin = new Padding(4, 0, 4, 0);
            LblEndFiltrationUnit.Name = "LblEndFiltrationUnit";
            LblEndFiltrationUnit.Size = new System.Drawing.Size(24, 15);
            LblEndFiltrationUnit.TabIndex = 16;
            LblEndFiltrationUnit.Text = "mL";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.None;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(925, 52);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(36, 13);
            label1.TabIndex = 15;
            label1.Text = "m/kg";
            // 
            // lblTEndFiltrationValue
            // 
            lblTEndFiltrationValue.Anchor = AnchorStyles.None;
            lblTEndFiltrationValue.AutoSize = true;
            lblTEndFiltrationValue.Location = new System.Drawing.Point(481, 32);
            lblTEndFiltrationValue.Margin = new Padding(4, 0, 4, 0);
            lblTEndFiltrationValue.Name = "lblTEndFiltrationValue";
            lblTEndFiltrationValue.Size = new System.Drawing.Size(156, 15);
            lblTEndFiltrationValue.TabIndex = 14;
            lblTEndFiltrationValue.Text = "cellfit§end_filtration_volume";
            // 
            // txtEndFiltrationValue
            // 
            txtEndFiltrationValue.Anchor = AnchorStyles.None;
            txtEndFiltrationValue.Location = new System.Drawing.Point(481, 49);
            txtEndFiltrationValue.Margin = new Padding(4, 3, 4, 3);
            txtEndFiltrationValue.Name = "txtEndFiltrationValue";
            txtEndFiltrationValue.Size = new System.Drawing.Size(69, 23);
            txtEndFiltrationValue.TabIndex = 13;
            txtEndFiltrationValue.TextChanged += TxtEndFiltrationValue_TextChanged;
            // 
            // grpRegression
            // 
            grpRegression.Anchor = AnchorStyles.None;
            grpRegression.Controls.Add(LblSlopeUnit);
            grpRegression.Controls.Add(LblSlopeFinalUnit);
            grpRegression.Controls.Add(LblSlopeInitialUnit);
            grpRegression.Controls.Add(lblTSlopeFinalValue);
            grpRegression.Controls.Add(lblTSlopeInitialValue);
            grpRegression.Controls.Add(txtSlopeFinalValue);
            grpRegression.Controls.Add(txtSlopeInitialValue);
            grpRegression.Controls.Add(lblDeterminationCoefficient);
            grpRegression.Controls.Add(lblTDeterminationCoefficient);
            grpRegression.Controls.Add(lblSlope);
            grpRegression.Controls.Add(lblTSlope);
            grpRegression.Location = new System.Drawing.Point(4, 3);
            grpRegression.Margin = new Padding(4, 3, 4, 3);
            grpRegression.Name = "grpRegression";
            grpRegression.Padding = new Padding(4, 3, 4, 3);
            grpRegression.Size = new System.Drawing.Size(456, 105);
            grpRegression.TabIndex = 12;
            grpRegression.TabStop = false;
            grpRegression.Text = "global§linear_regression";
            // 
            // LblSlopeUnit
            // 
            LblSlopeUnit.AutoSize = true;
            LblSlopeUnit.Location = new System.Drawing.Point(397, 46);
            LblSlopeUnit.Margin = new Padding(4, 0, 4, 0);
            LblSlopeUnit.Name = "LblSlopeUnit";
            LblSlopeUnit.Size = new System.Drawing.Size(38, 15);
            LblSlopeUnit.TabIndex = 14;
            LblSlopeUnit.Text = "s/mL²";
            // 
            // LblSlopeFinalUnit
            // 
            LblSlopeFinalUnit.AutoSize = true;
            LblSlopeFinalUnit.Location = new System.Drawing.Point(237, 49);
            LblSlopeFinalUnit.Margin = new Padding(4, 0, 4, 0);
            LblSlopeFinalUnit.Name = "LblSlopeFinalUnit";
            LblSlopeFinalUnit.Size = new System.Drawing.Size(24, 15);
            LblSlopeFinalUnit.TabIndex = 13;
            LblSlopeFinalUnit.Text = "mL";
            // 
            // LblSlopeInitialUnit
            // 
            LblSlopeInitialUnit.AutoSize = true;
            LblSlopeInitialUnit.Location = new System.Drawing.Point(86, 46);
            LblSlopeInitialUnit.Margin = new Padding(4, 0, 4, 0);
            LblSlopeInitialUnit.Name = "LblSlopeInitialUnit";
            LblSlopeInitialUnit.Size = new System.Drawing.Size(24, 15);
            LblSlopeInitialUnit.TabIndex = 12;
            LblSlopeInitialUnit.Text = "mL";
            // 
            // lblTSlopeFinalValue
            // 
            lblTSlopeFinalValue.AutoSize = true;
            lblTSlopeFinalValue.Location = new System.Drawing.Point(161, 29);
            lblTSlopeFinalValue.Margin = new Padding(4, 0, 4, 0);
            lblTSlopeFinalValue.Name = "lblTSlopeFinalValue";
            lblTSlopeFinalValue.Size = new System.Drawing.Size(113, 15);
            lblTSlopeFinalValue.TabIndex = 11;
            lblTSlopeFinalValue.Text = "global§final_volume";
            // 
            // lblTSlopeInitialValue
            // 
            lblTSlopeInitialValue.AutoSize = true;
            lblTSlopeInitialValue.Location = new System.Drawing.Point(9, 26);
            lblTSlopeInitialValue.Margin = new Padding(4, 0, 4, 0);
            lblTSlopeInitialValue.Name = "lblTSlopeInitialValue";
            lblTSlopeInitialValue.Size = new System.Drawing.Size(119, 15);
            lblTSlopeInitialValue.TabIndex = 10;
            lblTSlopeInitialValue.Text = "global§initial_volume";
            // 
            // txtSlopeFinalValue
            // 
            txtSlopeFinalValue.Location = new System.Drawing.Point(161, 46);
            txtSlopeFinalValue.Margin = new Padding(4, 3, 4, 3);
            txtSlopeFinalValue.Name = "txtSlopeFinalValue";
            txtSlopeFinalValue.Size = new System.Drawing.Size(69, 23);
            txtSlopeFinalValue.TabIndex = 9;
            txtSlopeFinalValue.Leave += TxtSlopeFinalVolume_Leave;
            // 
            // txtSlopeInitialValue
            // 
            txtSlopeInitialValue.Location = new System.Drawing.Point(9, 43);
            txtSlopeInitialValue.Margin = new Padding(4, 3, 4, 3);
            txtSlopeInitialValue.Name = "txtSlopeInitialValue";
            txtSlopeInitialValue.Size = new System.Drawing.Size(69, 23);
            txtSlopeInitialValue.TabIndex = 8;
            txtSlopeInitialValue.Leave += TxtSlopeInitialVolume_Leave;
            // 
            // lblDeterminationCoefficient
            // 
            lblDeterminationCoefficient.AutoSize = true;
            lblDeterminationCoefficient.BorderStyle = BorderStyle.Fixed3D;
            lblDeterminationCoefficient.Location = new System.Drawing.Point(347, 75);
            lblDeterminationCoefficient.Margin = new Padding(4, 0, 4, 0);
            lblDeterminationCoefficient.Name = "lblDeterminationCoefficient";
            lblDeterminationCoefficient.Size = new System.Drawing.Size(42, 17);
            lblDeterminationCoefficient.TabIndex = 5;
            lblDeterminationCoefficient.Text = "0.0000";
            // 
            // lblTDeterminationCoefficient
            // 
            lblTDeterminationCoefficient.AutoSize = true;
            lblTDeterminationCoefficient.Location = new System.Drawing.Point(324, 75);
            lblTDeterminationCoefficient.Margin = new Padding(4, 0, 4, 0);
            lblTDeterminationCoefficient.Name = "lblTDeterminationCoefficient";
            lblTDeterminationCoefficient.Size = new System.Drawing.Size(15, 15);
            lblTDeterminationCoefficient.TabIndex = 4;
            lblTDeterminationCoefficient.Text = "r²";
            // 
            // lblSlope
            // 
            lblSlope.BorderStyle = BorderStyle.Fixed3D;
            lblSlope.Location = new System.Drawing.Point(320, 48);
            lblSlope.Margin = new Padding(4, 0, 4, 0);
            lblSlope.Name = "lblSlope";
            lblSlope.Size = new System.Drawing.Size(69, 17);
            lblSlope.TabIndex = 3;
            lblSlope.Text = "0.0000";
            // 
            // lblTSlope
            // 
            lblTSlope.AutoSize = true;
            lblTSlope.Location = new System.Drawing.Point(320, 29);
            lblTSlope.Margin = new Padding(4, 0, 4, 0);
            lblTSlope.Name = "lblTSlope";
            lblTSlope.Size = new System.Drawing.Size(73, 15);
            lblTSlope.TabIndex = 2;
            lblTSlope.Text = "global§slope";
            // 
            // lblSpecificResistance
            // 
            lblSpecificResistance.Anchor = AnchorStyles.None;
            lblSpecificResistance.BorderStyle = BorderStyle.Fixed3D;
            lblSpecificResistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSpecificResistance.Location = new System.Drawing.Point(818, 49);
            lblSpecificResistance.Margin = new Padding(4, 0, 4, 0);
            lblSpecificResistance.Name = "lblSpecificResistance";
            lblSpecificResistance.Size = new System.Drawing.Size(99, 23);
            lblSpecificResistance.TabIndex = 1;
            lblSpecificResistance.Text = "0.00";
            // 
            // lblTSpecificResistance
            // 
            lblTSpecificResistance.Anchor = AnchorStyles.None;
            lblTSpecificResistance.AutoSize = true;
            lblTSpecificResistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTSpecificResistance.Location = new System.Drawing.Point(818, 30);
            lblTSpecificResistance.Margin = new Padding(4, 0, 4, 0);
            lblTSpecificResistance.Name = "lblTSpecificResistance";
            lblTSpecificResistance.Size = new System.Drawing.Size(154, 13);
            lblTSpecificResistance.TabIndex = 0;
            lblTSpecificResistance.Text = "cellfit§specific_resistance";
            // 
            // statusStripMain
            // 
            statusStripMain.BackColor = System.Drawing.SystemColors.Window;
            statusStripMain.Items.AddRange(new ToolStripItem[] { lblTStatus, lblStatus });
            statusStripMain.Location = new System.Drawing.Point(0, 601);
            statusStripMain.Name = "statusStripMain";
            statusStripMain.Padding = new Padding(1, 0, 16, 0);
            statusStripMain.Size = new System.Drawing.Size(1091, 22);
            statusStripMain.SizingGrip = false;
            statusStripMain.TabIndex = 5;
            statusStripMain.Text = "statusStrip1";
            // 
            // lblTStatus
            // 
            lblTStatus.Name = "lblTStatus";
            lblTStatus.Size = new System.Drawing.Size(45, 17);
            lblTStatus.Text = "Status :";
            // 
            // lblStatus
            // 
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(39, 17);
            lblStatus.Text = "Ready";
            // 
            // ChMain
            // 
            ChMain.BackColor = System.Drawing.Color.Transparent;
            ChMain.DisplayScale = 1F;
            ChMain.Dock = DockStyle.Fill;
            ChMain.Location = new System.Drawing.Point(0, 114);
            ChMain.Name = "ChMain";
            ChMain.Size = new System.Drawing.Size(695, 487);
            ChMain.TabIndex = 6;
            ChMain.MouseDown += ChMain_MouseDown;
            ChMain.MouseMove += ChMain_MouseMove;
            ChMain.MouseUp += ChMain_MouseUp;
            // 
            // SpecificResistance
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ChMain);
            Controls.Add(dgvFiltrationData);
            Controls.Add(pnlControls);
            Controls.Add(statusStripMain);
            Margin = new Padding(4, 3, 4, 3);
            Name = "SpecificResistance";
            Size = new System.Drawing.Size(1091, 623);
            ((System.ComponentModel.ISupportInitialize)dgvFiltrationData).EndInit();
            pnlControls.ResumeLayout(false);
            pnlControls.PerformLayout();
            grpRegression.ResumeLayout(false);
            grpRegression.PerformLayout();
            statusStripMain.ResumeLayout(false);
            statusStripMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components = null;
        /// <summary>
        /// Bound at runtime to anonymous Time, Volume and t_V rows. The three designer columns
        /// below are cleared before binding.
        /// </summary>
        private DataGridView dgvFiltrationData;
        private Panel pnlControls;
        private Label lblTSlopeFinalValue;
        private Label lblTSlopeInitialValue;
        private TextBox txtSlopeFinalValue;
        private TextBox txtSlopeInitialValue;
        private Label lblDeterminationCoefficient;
        private Label lblTDeterminationCoefficient;
        private Label lblSlope;
        private Label lblTSlope;
        private Label lblSpecificResistance;
        private Label lblTSpecificResistance;
        private GroupBox grpRegression;
        private Label lblTEndFiltrationValue;
        private TextBox txtEndFiltrationValue;
        private StatusStrip statusStripMain;
        private ToolStripStatusLabel lblTStatus;
        private ToolStripStatusLabel lblStatus;
        /// <summary>
        /// ScottPlot WinForms host. Its mouse events drive the rectangle selection.
        /// </summary>
        private FormsPlot ChMain;
        private DataGridViewTextBoxColumn colTime;
        private DataGridViewTextBoxColumn colVolume;
        private DataGridViewTextBoxColumn coltV;
        private Label LblEndFiltrationUnit;
        /// <summary>
        /// Fixed unit text shown next to the specific resistance value. It is not changed with the
        /// displayed unit.
        /// </summary>
        private Label label1;
        private Label LblSlopeUnit;
        private Label LblSlopeFinalUnit;
        private Label LblSlopeInitialUnit;
    }
}
