/*
 * Builds an Excel workbook (EPPlus) describing one filtration test and saves it to a given path.
 * Generate writes the pages in a fixed order: raw data, a hidden calculated-data sheet, the main
 * report, a variables sheet, then one page per wash. The order matters because the charts on the
 * report and wash pages point at cell ranges on the raw and calculated sheets, and those ranges
 * only become known once the data has been written. The two binding objects carry that row and
 * column layout between the sheet writers and the chart builders. Progress messages go to an
 * optional IProgress sink.
 */
using CellFit.Interfaces;
using CellFit.Managers;
using com.quaronix.Locale;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;
using System.Diagnostics;

namespace CellFit.Globals
{
    /// <summary>
    /// Holds the test, its source file and the optional calculation modules, and writes them into a
    /// new workbook on each call to Generate.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// The test whose data, conditions, washes and cake results fill every page; each Generate*
        /// method reads it directly.
        /// </summary>
        private FiltrationTest Test;
        /// <summary>
        /// Source file of the test; it supplies the file name on the report page, the per-point
        /// beaker values and the raw text lines copied onto the raw data sheet.
        /// </summary>
        private FiltrationFile File;
        /// <summary>
        /// Subset of Test.Data shown in the report-page table; rebuilt by SearchForDisplayedPoints
        /// on each main-page write.
        /// </summary>
        private List<FiltrationCalculatedData> TableData;
        /// <summary>
        /// When null, the specific-resistance line on the cake section and its six variables are
        /// left out.
        /// </summary>
        public SpecificResistanceManager? SpecificResistanceModule { get; set; }
        /// <summary>
        /// When null, the flow-rate ratio line on the report page and its eight variables are left
        /// out.
        /// </summary>
        public FlowrateRatioManager? FiltrationRatioModule { get; set; }
        private Func<string, string> Translate = Manager.Translate;
        /// <summary>
        /// Row and column layout of the raw data sheet; GenerateRawDataPage sets its data rows and
        /// the t/V or t/m chart reads them.
        /// </summary>
        protected RawDataBinding RawDataBind = new();
        /// <summary>
        /// Column layout and last row of the hidden calculated-data sheet;
        /// GenerateCalculatedDataPage sets LastRow and the flow-rate chart on the report page reads
        /// it.
        /// </summary>
        protected CalculatedDataBinding CalcDataBind = new();

        /// <summary>
        /// Takes the file, the test and both calculation modules from the report manager.
        /// </summary>
        public Report(ReportManager RM)
        {
            this.File = RM.FiltrationManager.TestFile;
            this.Test = RM.FiltrationManager.Test;
            SpecificResistanceModule = RM.SRM;
            FiltrationRatioModule = RM.FRM;
        }

        /// <summary>
        /// Takes only the test; both modules stay null, so the sections that depend on them are not
        /// written.
        /// </summary>
        public Report(FiltrationTest ft)
        {
            this.Test = ft;
        }

        /// <summary>
        /// Package being built by the current Generate call; it is replaced on every call.
        /// </summary>
        private ExcelPackage XlPackage { get; set; }
        /// <summary>
        /// Set in Generate before GenerateMainPage runs, because the report's first chart builds
        /// its series addresses from this sheet.
        /// </summary>
        private ExcelWorksheet wsRawData { get; set; }
        /// <summary>
        /// Source sheet for the report page's second chart; it must exist before GenerateMainPage
        /// runs.
        /// </summary>
        private ExcelWorksheet wsCalculatedData { get; set; }
        private ExcelWorksheet wsReport { get; set; }



        /// <summary>
        /// Creates a fresh empty package and also stores it in XlPackage, so Generate can use
        /// either the return value or the property.
        /// </summary>
        private ExcelPackage StartExcelInstance()
        {
            XlPackage = new ExcelPackage();
            return XlPackage;
        }


        /// <summary>
        /// Writes every page, saves the workbook to FilePath and tries to open it with the shell.
        /// Progress moves from 0 to 90 before saving and reaches 100 at the end. Errors while
        /// building pages are rethrown to the caller. Errors while saving are shown to the user
        /// instead of being thrown.
        /// </summary>
        public void Generate(string FilePath, IProgress<ProgressionIndicator> progress = null)
        {
            if (progress != null) progress.Report(new ProgressionIndicator { Percentage = 0, Message = Translate("starting_excel") + "..." });
            // Disposed when Generate returns or throws, with its buffers.
            using ExcelPackage package = XlPackage = StartExcelInstance();
            ExcelWorkbook wb = XlPackage.Workbook;
            ExcelWorksheet wsVariables;

            // The raw and calculated pages come first because their writers fill RawDataBind and
            // CalcDataBind, which the charts in GenerateMainPage use for their series ranges.
            try
            {
                wsRawData = GenerateRawDataPage(wb, progress);
                wsCalculatedData = GenerateCalculatedDataPage(wb, progress);
                wsReport = GenerateMainPage(wb, progress);
                wsVariables = GenerateVariablesPage(wb, progress);
                // Wash pages are written only when at least one wash exists; they are placed after
                // the report sheet.
                if (Test.Washes != null && Test.Washes.Count > 0) GenerateWashesPages(wb, wsReport, progress);
                if (progress != null) progress.Report(new ProgressionIndicator { Message = Translate("finishing") + "..." });
            }
            catch (Exception ex)
            {
                throw ex;
            }


            // After these three moves, the raw data, calculated data and variables sheets are the
            // last three, in that order, so the report and wash pages come first in the workbook.
            wb.Worksheets.MoveToEnd(wsRawData.Name);
            wb.Worksheets.MoveToEnd(wsCalculatedData.Name);
            wb.Worksheets.MoveToEnd(wsVariables.Name);
            if (progress != null) progress.Report(new ProgressionIndicator { Percentage = 90, Message = Manager.Translate("cellfit§saving...") });
            try
            {
                // Any existing file at the target path is deleted before SaveAs writes the new
                // package there.
                if (global::System.IO.File.Exists(FilePath)) global::System.IO.File.Delete(FilePath);
                XlPackage.SaveAs(new FileInfo(FilePath));
                // Opens the saved file with the program the shell associates with it. A failure to
                // open is ignored, because the file is already saved at that point.
                try { Process.Start(new ProcessStartInfo(FilePath) { UseShellExecute = true }); } catch (Exception) { }
            }
            catch (Exception en)
            {
                // Save errors, such as the file being locked by another program, end up in this
                // dialog rather than escaping Generate. Progress still goes on to report 100
                // afterwards.
                MessageBox.Show(Translate("cellfit§unable_to_access_file") + "\r\n" + en.Message, "File access error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            if (progress != null) progress.Report(new ProgressionIndicator { Percentage = 100, Message = Translate("cellfit§finished") });
        }


        /// <summary>
        /// Lays out the printable report. Column 1 and column 13 are narrow margins, and content
        /// runs from column 2 to column 12. Sections are numbered through sectionNumber: operating
        /// conditions, experimental results with two charts, optional filtrate and cake boxes, and
        /// comments. The row variable is advanced as each block is written, so each block's
        /// position depends on how many optional lines came before it.
        /// </summary>
        private ExcelWorksheet GenerateMainPage(ExcelWorkbook wb, IProgress<ProgressionIndicator> progress = null)
        {
            ExcelWorksheet ws = wb.Worksheets.Add("Report");
            ws.Name = "filtration_report";
            ws.View.ShowGridLines = false;
            if (progress != null) progress.Report(new ProgressionIndicator { Message = Translate("cellfit§writing_main_page") + "..." });

            int row = 1;
            int col = 1;
            // Right margin column; c - 1 (12) is the right edge of every bordered box and merged
            // range.
            int c = 13;
            int col2 = col + 1;
            int colRatioLabel = col2 + 2;
            // Column where the second label of each two-per-row pair starts.
            int c2 = 8;
            int sectionNumber = 1;

            // Row 1 and the two margin columns are shrunk so the content is framed by a thin blank
            // border.
            ws.Row(row).Height = 5d;
            ws.Column(col).Width = 5d;
            ws.Column(c).Width = 5d;

            string title = Translate("cellfit§constant_pressure_filtration_test");
            if (Test.Type == FiltrationType.PressureStep) title = Translate("cellfit§step_pressure_filtration_test");
            // The title goes in row 2 and is merged over rows 2 to 5 and columns 3 to 11. The row
            // += 4 then leaves row at 6, which becomes a 3-point spacer.
            ws.Cells[++row, 3].Value = title.ToUpper();
            ExcelRange r = ws.Cells[row, col + 2, row + 3, c - 2];
            r.Merge = true;
            r.Style.Font.Bold = true;
            r.Style.Font.Size = 20;
            r.Style.WrapText = true;
            r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            r.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
            row += 4;

            ws.Row(row).Height = 3;

            ws.Cells[++row, col2].Value = $"{sectionNumber++}. {Translate("global§operating_conditions")}";
            ws.Cells[row, col2].Style.Font.Bold = true;

            // sectionStart marks the first row of the box so that ApplySingleBorder can later
            // frame everything written up to the current row.
            int sectionStart = ++row;
            ws.Cells[row, col2].Value = $"Date : {Test.Date:dd/MM/yyyy}";
            ws.Cells[row, c2].Value = $"{Translate("global§operator")} : {Test.Operator}";

            ws.Cells[++row, col2].Value = $"{Translate("global§sample_reference")} : {Test.SampleReference}";
            ws.Cells[row, c2].Value = $"{Translate("global§internal_reference")} : {Test.InternalReference}";
            // Leaves a blank row between the sample references and the cell details.
            row++;

            ws.Cells[++row, col2].Value = $"{Translate("cellfit§cell")} : {Test.CellReference}";
            // CellArea is in square metres; dividing by 0.0001 gives cm², so 0.002 m² is shown as
            // 20 cm².
            ws.Cells[row, c2].Value = $"{Translate("cellfit§filtration_area")} : {Math.Round(Test.CellArea / 0.0001, 2)} cm²";

            ws.Cells[++row, col2].Value = $"{Translate("global§filter_media")} : {Test.Filter}";
            ws.Cells[row, c2].Value = $"{Translate("cellfit§suspension_type")} : {Test.Fluid}";

            // A constant-pressure test labels the value as the pressure; any other type labels it
            // as the initial pressure.
            ws.Cells[++row, col2].Value = $"{(Test.Type == FiltrationType.ConstantPressure ? Translate("global§pressure") : Translate("global§initial_pressure"))} : {Test.Pressure} bar";
            ws.Cells[row, c2].Value = $"{Translate("global§temperature")} : {Test.Temperature} °C";

            // Written only when the type is PressureStep and the test object is a
            // ConstantPressureFiltrationTest; otherwise no row is added.
            if (Test.Type == FiltrationType.PressureStep && Test is ConstantPressureFiltrationTest tst) ws.Cells[++row, col2].Value = $"{Translate("cellfit§pressure_steps")} : {tst.PressureSteps}";
            row++;
            ws.Cells[++row, col2].Value = $"{Translate("cellfit§loaded_mass")} : {Test.LoadedMass} g";
            ws.Cells[row, c2].Value = $"{Translate("global§file")} : {File.CompleteName}";
            // Written only for a non-blank pretreatment, so the box grows by one row only in that
            // case.
            if (!string.IsNullOrWhiteSpace(Test.PreTreatment)) ws.Cells[++row, col2].Value = $"{Translate("cellfit§pretreatment")} : {Test.PreTreatment}";

            // Frames from the section's first row down to the last row written, which varies with
            // the optional lines above.
            ExcelFormatting.ApplySingleBorder(ws.Cells[sectionStart, col2, row, c - 1]);
            row++;
            ws.Row(row).Height = 3;
            ws.Cells[++row, col2].Value = $"{sectionNumber++}. {Translate("global§experimental_results")}";
            ws.Cells[row, col2].Style.Font.Bold = true;


            // Must run before the table loop below, since that loop reads TableData.
            SearchForDisplayedPoints();
            // With col2 = 2, the table sits in columns 5 (time), 6 (quantity), 7 (per area), 8
            // (ratio) and 9 to 10 (merged flow rate).
            int colTime = col2 + 3;
            int colQuantity = colTime + 1;
            int colPerArea = colQuantity + 1;
            int colRatio = colPerArea + 1;
            int colFlowrate = colRatio + 1;

            sectionStart = ++row;
            ws.Cells[row, colTime].Value = Translate("global§time");
            ws.Cells[row, colQuantity].Value = Test.Unit == DisplayedUnit.Volume ? Translate("cellfit§filtrate_volume") : Translate("cellfit§filtrate_mass");
            ws.Cells[row, colRatio].Value = Test.Unit == DisplayedUnit.Volume ? "t/V" : "t/m";
            ws.Cells[row, colFlowrate].Value = Translate("global§average_flow_rate");
            ws.Cells[row, colFlowrate, row, colFlowrate + 1].Merge = true;
            // The quantity header spans both the raw and the per-area columns, since both show the
            // same filtrate amount in different units.
            ws.Cells[row, colQuantity, row, colPerArea].Merge = true;

            ws.Cells[++row, colTime].Value = "(min)";
            ws.Cells[row, colQuantity].Value = Test.Unit == DisplayedUnit.Volume ? "(mL)" : "(g)";
            ws.Cells[row, colPerArea].Value = $"({(Test.Unit == DisplayedUnit.Volume ? "L" : "kg")}/m²)";
            ws.Cells[row, colRatio].Value = $"(s/{(Test.Unit == DisplayedUnit.Volume ? "mL" : "g")})";
            ws.Cells[row, colFlowrate].Value = $"({(Test.Unit == DisplayedUnit.Volume ? "L" : "kg")}/h.m²)";
            ws.Cells[row, colFlowrate, row, colFlowrate + 1].Merge = true;
            ExcelFormatting.ApplySingleBorder(ws.Cells[sectionStart, colTime, row, colFlowrate]);
            ExcelFormatting.ApplySingleBorder(ws.Cells[sectionStart, colQuantity, row, colPerArea]);
            ExcelFormatting.ApplySingleBorder(ws.Cells[sectionStart, colFlowrate, row, colFlowrate + 1]);

            // First row after the two header rows; the per-column borders below start here.
            int firstDataRow = row + 1;
            foreach (Globals.FiltrationCalculatedData cd in TableData)
            {
                // Time is stored in seconds and shown in minutes, so 90 s becomes 1.5.
                ws.Cells[++row, colTime].Value = Math.Round(cd.Time / 60, 2);
                if (Test.Unit == DisplayedUnit.Volume)
                {
                    ws.Cells[row, colQuantity].Value = Math.Round(cd.Volume, 2);
                    // Volume is in mL; dividing by the area in m² and by 1000 gives L/m², so 500
                    // mL over 0.002 m² gives 250.
                    ws.Cells[row, colPerArea].Value = Math.Round(cd.Volume / Test.CellArea / 1000, 2);
                    ws.Cells[row, colRatio].Value = Math.Round(cd.t_V, 2);
                    // Flow rate per area per hour, rounded to a whole number. With the flow in mL
                    // per second, as the header implies, 2 mL/s over 0.002 m² gives 2 / 0.002 /
                    // 1000 × 3600 = 3600 L/h.m².
                    ws.Cells[row, colFlowrate].Value = Math.Round(cd.GlobalVolumeFlowrate / Test.CellArea / 1000 * 3600, 0);
                }
                else
                {
                    ws.Cells[row, colQuantity].Value = Math.Round(cd.Mass, 2);
                    ws.Cells[row, colPerArea].Value = Math.Round(cd.Mass / Test.CellArea / 1000, 2);
                    ws.Cells[row, colRatio].Value = Math.Round(cd.t_m, 2);
                    ws.Cells[row, colFlowrate].Value = Math.Round(cd.GlobalMassFlowrate / Test.CellArea / 1000 * 3600, 0);
                }
                ws.Cells[row, colFlowrate, row, colFlowrate + 1].Merge = true;
                ws.Cells[firstDataRow, colTime, row, colFlowrate + 1].Style.Border.BorderAround(ExcelBorderStyle.Thin);
            }
            // Vertical rules between the columns; the merged flow-rate column is closed by the
            // outer border drawn inside the loop.
            ws.Cells[firstDataRow, colTime, row, colTime].Style.Border.BorderAround(ExcelBorderStyle.Thin);
            ws.Cells[firstDataRow, colQuantity, row, colQuantity].Style.Border.BorderAround(ExcelBorderStyle.Thin);
            ws.Cells[firstDataRow, colPerArea, row, colPerArea].Style.Border.BorderAround(ExcelBorderStyle.Thin);
            ws.Cells[firstDataRow, colRatio, row, colRatio].Style.Border.BorderAround(ExcelBorderStyle.Thin);

            ExcelRange allRange = ws.Cells[sectionStart, colTime, row, colFlowrate];
            allRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            allRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;

            // The ratio line and the volume ranges it was computed over appear only when a ratio
            // module is present.
            if (FiltrationRatioModule != null)
            {
                row++;
                ws.Cells[++row, col2].Value = $"{Translate("cellfit§flow_rate_ratio")} : {FiltrationRatioModule.FiltrationRatio:G4}";
                ws.Cells[row, colRatioLabel + 1].Value = Translate("cellfit§calculate_for_volumes") + $": {FiltrationRatioModule.XMinLowerValue}-{FiltrationRatioModule.XMinUpperValue} & {FiltrationRatioModule.XMaxLowerValue}-{FiltrationRatioModule.XMaxUpperValue}mL)";
                ws.Cells[row, col2].Style.Font.Bold = true;
            }

            if (progress != null) progress.Report(new ProgressionIndicator { Message = Translate("cellfit§drawing_charts") + "..." });
            ws.Row(row + 1).Height = 8;
            row++;
            // Scatter chart of t/V against volume (or t/m against mass), drawn from every raw data
            // point rather than from the reduced table.
            ExcelChart chart = ws.Drawings.AddChart("tV", eChartType.XYScatter);
            ExcelChartSerie serie;
            string xLabel = Translate("global§mass") + " (g)";
            string yLabel = "t/m (s/g)";
            if (Test.Unit == DisplayedUnit.Volume)
            {
                xLabel = Translate("global§volume") + " (mL)";
                yLabel = "t/V (s/mL)";
                // Series.Add takes the Y range first and the X range second; here Y is t/V and X
                // is volume, covering rows FirstDataRow to LastDataRow as set by
                // GenerateRawDataPage.
                serie = chart.Series.Add(wsRawData.Cells[RawDataBind.FirstDataRow, RawDataBind.Colt_V, RawDataBind.LastDataRow, RawDataBind.Colt_V].FullAddress, wsRawData.Cells[RawDataBind.FirstDataRow, RawDataBind.ColVolume, RawDataBind.LastDataRow, RawDataBind.ColVolume].FullAddress);
            }
            else
            {
                serie = chart.Series.Add(wsRawData.Cells[RawDataBind.FirstDataRow, RawDataBind.Colt_m, RawDataBind.LastDataRow, RawDataBind.Colt_m].FullAddress, wsRawData.Cells[RawDataBind.FirstDataRow, RawDataBind.ColMass, RawDataBind.LastDataRow, RawDataBind.ColMass].FullAddress);
            }

            ExcelChartAxis xAxis = chart.XAxis;
            xAxis.Title.Text = xLabel;
            xAxis.MinorTickMark = eAxisTickMark.None;
            ExcelChartAxis yAxis = chart.YAxis;
            yAxis.Title.Text = yLabel;
            yAxis.Title.Rotation = 270;
            yAxis.MinorTickMark = eAxisTickMark.None;
            ExcelFormatting.DesignChart(chart);
            chart.Legend.Remove();
            // SetPosition uses zero-based row and column indexes, so this chart is anchored at
            // column B and the next one at column H, side by side.
            chart.SetPosition(row, 0, 1, 0);
            chart.SetSize(350, 275);

            ExcelChart chart1 = ws.Drawings.AddChart("Flowrate", eChartType.XYScatter);
            chart1.SetPosition(row, 0, 7, 0);
            chart1.SetSize(350, 275);
            // A second scatter type on the same plot area carries the flow-rate series. It is
            // switched to the secondary axis below, so both series share the time axis but have
            // separate Y scales.
            ExcelChart coType = chart1.PlotArea.ChartTypes.Add(eChartType.XYScatter);
            xLabel = Translate("cellfit§surface_mass");
            string unit = "kg/m²";
            yLabel = Translate("global§average_flow_rate");
            string unit2 = "kg/h.m²";
            ExcelChartSerie s2;
            if (Test.Unit == DisplayedUnit.Volume)
            {
                xLabel = Translate("global§volume");
                unit = "L/m²";
                yLabel = Translate("global§average_flow_rate");
                unit2 = "L/h.m²";
                // The ranges start at row 1 because the calculated-data sheet has no header row;
                // they run to the LastRow set when that sheet was written.
                serie = chart1.Series.Add(wsCalculatedData.Cells[1, CalcDataBind.ColVolumePerArea, CalcDataBind.LastRow, CalcDataBind.ColVolumePerArea].FullAddress, wsCalculatedData.Cells[1, CalcDataBind.ColTime, CalcDataBind.LastRow, CalcDataBind.ColTime].FullAddress);
                serie.Header = xLabel;
                s2 = coType.Series.Add(wsCalculatedData.Cells[1, CalcDataBind.ColGlobalVolumeFlowrate, CalcDataBind.LastRow, CalcDataBind.ColGlobalVolumeFlowrate].FullAddress, wsCalculatedData.Cells[1, CalcDataBind.ColTime, CalcDataBind.LastRow, CalcDataBind.ColTime].FullAddress);
            }
            else
            {
                serie = chart1.Series.Add(wsCalculatedData.Cells[1, CalcDataBind.ColMassPerArea, CalcDataBind.LastRow, CalcDataBind.ColMassPerArea].FullAddress, wsCalculatedData.Cells[1, CalcDataBind.ColTime, CalcDataBind.LastRow, CalcDataBind.ColTime].FullAddress);
                s2 = coType.Series.Add(wsCalculatedData.Cells[1, CalcDataBind.ColGlobalMassFlowrate, CalcDataBind.LastRow, CalcDataBind.ColGlobalMassFlowrate].FullAddress, wsCalculatedData.Cells[1, CalcDataBind.ColTime, CalcDataBind.LastRow, CalcDataBind.ColTime].FullAddress);
            }
            serie.Header = xLabel;
            s2.Header = yLabel;

            ExcelChartAxis xAxis2 = chart1.XAxis;
            xAxis2.Title.Text = Translate("global§time") + " (min)";
            xAxis2.MinorTickMark = eAxisTickMark.None;
            // Puts the flow-rate series on a right-hand Y axis, so values in the thousands do not
            // flatten the per-area curve.
            coType.UseSecondaryAxis = true;
            ExcelChartAxis yAxis2 = chart1.YAxis;
            yAxis2.Title.Text = xLabel + " (" + unit + ")";
            yAxis2.Title.Rotation = 270;
            yAxis2.MinorTickMark = eAxisTickMark.None;
            ExcelChartAxis yAxis3 = coType.YAxis;
            yAxis3.Title.Text = yLabel + " (" + unit2 + ")";
            yAxis3.Title.Rotation = 270;
            yAxis3.MinorTickMark = eAxisTickMark.None;
            ExcelFormatting.DesignChart(chart1);
            chart1.Legend.Position = eLegendPosition.Bottom;
            // Skips the rows covered by the two charts so the next section starts below them.
            row += 15;



            ws.Row(row).Height = 8;
            // The filtrate box is written only when filtrate results exist.
            if (Test.Filtrate != null)
            {
                sectionStart = ++row;
                ws.Cells[row, col2].Value = $"{Translate("cellfit§filtrate")}";
                ws.Cells[row, col2].Style.Font.Bold = true;
                ws.Cells[++row, col2].Value = $"{Translate("global§mass_density")} : {Test.Filtrate.Density.Value} {Test.Filtrate.Density.Unit}";
                ws.Cells[row, c2].Value = $"{Translate("cellfit§dynamic_viscosity")} : {Test.Filtrate.DynamicViscosity.Value} {Test.Filtrate.DynamicViscosity.Unit}";
                if (Test.Filtrate.MoreParameters != null)
                {
                    // Extra parameters are laid out two per row. An even index starts a new row in
                    // col2 and an odd index fills c2 on the same row, so three parameters take two
                    // rows: p0 and p1 on the first, p2 alone on the second.
                    for (int i = 0; i < Test.Filtrate.MoreParameters.Count; i++)
                    {
                        int j = c2;
                        if (i % 2 == 0)
                        {
                            j = col2;
                            row++;
                        }
                        ws.Cells[row, j].Value = $"{Test.Filtrate.MoreParameters[i].Label} : {Test.Filtrate.MoreParameters[i].Value} {Test.Filtrate.MoreParameters[i].Unit}";
                    }
                }
                ws.Cells[++row, col2].Value = $"{Translate("cellfit§appearance")} : {Test.Filtrate.Aspect}";

                ExcelFormatting.ApplySingleBorder(ws.Cells[sectionStart, col2, row, c - 1]);
            }
            // The cake box is written only when cake results exist.
            if (Test.Cake != null)
            {
                row++;
                ws.Row(row).Height = 6;
                string title2 = Translate("cellfit§cake");
                // When washes were run, the title says the cake values were measured after
                // washing.
                if (Test.Washes != null && Test.Washes.Count > 0) title2 = title2 + " " + Translate("cellfit§after_washing");

                sectionStart = ++row;
                ws.Cells[row, col2].Value = title2;
                ws.Cells[row, col2].Style.Font.Bold = true;
                ws.Cells[++row, col2].Value = $"{Translate("cellfit§wet_mass")} : {Test.Cake.WetMass} g";
                ws.Cells[row, c2].Value = $"{Translate("cellfit§dry_mass")} : {Test.Cake.DryMass} g";
                ws.Cells[++row, col2].Value = $"{Translate("cellfit§dryness")} : {Math.Round(Test.Cake.Dryness, 2)} %";
                ws.Cells[row, c2].Value = $"{Translate("global§thickness")} : {Test.Cake.Height} mm";
                if (SpecificResistanceModule != null)
                {
                    row++;
                    // G2 keeps two significant digits, so 1.234E+12 is shown as 1.2E+12.
                    ws.Cells[++row, col2].Value = $"{Translate("cellfit§specific_resistance")} : {SpecificResistanceModule.SpecificResistance:G2} m/kg";
                }
                // A missing appearance or detachment is printed as "/".
                ws.Cells[++row, col2].Value = $"{Translate("cellfit§appearance")} : {Test.Cake.Aspect ?? "/"}";
                ws.Cells[row, c2].Value = $"{Translate("cellfit§detachment")} : {Test.Cake.Detachment ?? "/"}";

                ExcelFormatting.ApplySingleBorder(ws.Cells[sectionStart, col2, row, c - 1]);
            }
            row++;

            ws.Row(row).Height = 3;
            ws.Cells[++row, col2].Value = $"{sectionNumber++}. {Translate("global§comments")}";
            ws.Cells[row, col2].Style.Font.Bold = true;
            // The comments box is a single merged cell, five rows tall, across columns 2 to 12.
            // Its text is written to the top-left cell of the merge.
            ExcelRange commentRange = ws.Cells[++row, col2, row + 4, c - 1];
            commentRange.Merge = true;
            commentRange.Style.Border.BorderAround(ExcelBorderStyle.Thin);
            commentRange.Style.WrapText = true;
            commentRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            commentRange.Style.VerticalAlignment = ExcelVerticalAlignment.Top;
            ws.Cells[row, col2].Value = string.IsNullOrWhiteSpace(Test.Comment) ? "/" : Test.Comment;
            row += 4;

            if (progress != null) progress.Report(new ProgressionIndicator { Message = Translate("global§layout") + "..." });
            // Scales printing so that the whole sheet fits one page in height.
            ws.PrinterSettings.FitToHeight = 1;
            // "&8" is the Excel header/footer code for an 8-point font, so the footer reads the
            // application name and version in small type.
            ws.HeaderFooter.FirstFooter.LeftAlignedText = string.Format("&{0} {1} v{2}", 8, ThisApp.APP_NAME, ThisApp.Version);

            return ws;
        }

        /// <summary>
        /// Writes one visible page per wash, named washing_1, washing_2 and so on, each with its
        /// own hidden calculated-data sheet for its chart. Each page is moved right after the
        /// previous one, and the first right after AfterThisWorksheet, so the wash pages follow the
        /// report in wash order. The unit and the cell area always come from the parent test.
        /// </summary>
        private void GenerateWashesPages(ExcelWorkbook wb, ExcelWorksheet AfterThisWorksheet, IProgress<ProgressionIndicator> progress = null)
        {
            ExcelWorksheet prev = null;
            for (int i = 0; i < Test.Washes.Count; i++)
            {
                ExcelWorksheet ws = wb.Worksheets.Add($"washing_{i + 1}");
                ws.View.ShowGridLines = false;
                Washing wash = Test.Washes[i];
                if (progress != null) progress.Report(new ProgressionIndicator { Message = $"Writing washing {i + 1}/{Test.Washes.Count}..." });

                int row = 1;
                int col = 1;
                // Wash pages are one column narrower than the report: margins in columns 1 and 12,
                // second label column at 7.
                int c = 12;
                int col2 = col + 1;
                int c2 = col2 + 5;
                int sectionNumber = 1;

                ws.Column(col).Width = 5;
                ws.Column(c).Width = 5;
                // The title is merged over rows 2 to 5 and columns 3 to 10. row += 3 leaves row at
                // 5, so the section header lands on row 6 with no spacer.
                ws.Cells[++row, col + 2].Value = $"{Translate("cellfit§washing")} n°{i + 1}".ToUpper();
                ExcelRange r = ws.Cells[row, col + 2, row + 3, c - 2];
                r.Merge = true;
                r.Style.Font.Bold = true;
                r.Style.Font.Size = 20;
                r.Style.WrapText = true;
                r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                r.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                row += 3;

                ws.Cells[++row, col2].Value = $"{sectionNumber++}. {Translate("global§operating_conditions")}";
                ws.Cells[row, col2].Style.Font.Bold = true;

                int startRow = row + 1;
                ws.Cells[++row, col2].Value = $"{Translate("cellfit§solvent")} : {wash.Fluid}";
                ws.Cells[row, c2].Value = $"{Translate("cellfit§loaded_mass")} : {wash.LoadedMass} g";
                ws.Cells[++row, col2].Value = $"{Translate("global§mass_density")} : {wash.Density.Value} {wash.Density.Unit}";
                ws.Cells[++row, col2].Value = $"{Translate("global§temperature")} : {wash.Temperature} °C";
                ws.Cells[row, c2].Value = $"{Translate("global§pressure")} : {wash.Pressure} bar";

                // Same two-per-row layout as the filtrate parameters on the report page.
                if (wash.MoreParameters != null)
                {
                    for (int p = 0; p < wash.MoreParameters.Count; p++)
                    {
                        int j = c2;
                        if (p % 2 == 0)
                        {
                            j = col2;
                            row++;
                        }
                        ws.Cells[row, j].Value = $"{wash.MoreParameters[p].Label} : {wash.MoreParameters[p].Value} {wash.MoreParameters[p].Unit}";
                    }
                }
                ExcelFormatting.ApplySingleBorder(ws.Cells[startRow, col2, row, c - 1]);


                // Leaves two blank rows before the next section header, which is written at ++row.
                row += 3;

                // Unlike the report page, every row of the wash table is shown, with no
                // subsampling.
                if (wash.TableData != null)
                {
                    ws.Cells[++row, col2].Value = $"{sectionNumber++}. {Translate("global§experimental_results")}";
                    ws.Cells[row, col2].Style.Font.Bold = true;
                    // Columns 4 to 8: time, quantity, per area, flow rate, flow rate per area.
                    int colTime = col2 + 2;
                    int colQuantity = colTime + 1;
                    int colPerArea = colQuantity + 1;
                    int colFlowrate = colPerArea + 1;
                    int colFlowratePerArea = colFlowrate + 1;
                    startRow = ++row;
                    ws.Cells[row, colTime].Value = Translate("global§time");
                    ws.Cells[row, colQuantity].Value = Test.Unit == DisplayedUnit.Volume ? Translate("cellfit§filtrate_volume") : Translate("cellfit§filtrate_mass");
                    ws.Cells[row, colFlowrate].Value = Translate("global§average_flow_rate");
                    ws.Cells[row, colQuantity, row, colPerArea].Merge = true;
                    ws.Cells[row, colFlowrate, row, colFlowratePerArea].Merge = true;

                    ws.Cells[++row, colTime].Value = "(min)";
                    ws.Cells[row, colQuantity].Value = Test.Unit == DisplayedUnit.Volume ? "(mL)" : "(g)";
                    ws.Cells[row, colPerArea].Value = $"({(Test.Unit == DisplayedUnit.Volume ? "L" : "kg")}/m²)";
                    ws.Cells[row, colFlowrate].Value = $"({(Test.Unit == DisplayedUnit.Volume ? "L" : "kg")}/h)";
                    ws.Cells[row, colFlowratePerArea].Value = $"({(Test.Unit == DisplayedUnit.Volume ? "L" : "kg")}/h.m²)";
                    ExcelFormatting.ApplySingleBorder(ws.Cells[startRow, colTime, row, colTime]);
                    ExcelFormatting.ApplySingleBorder(ws.Cells[startRow, colQuantity, row, colPerArea]);
                    ExcelFormatting.ApplySingleBorder(ws.Cells[startRow, colFlowrate, row, colFlowrate]);
                    ExcelFormatting.ApplySingleBorder(ws.Cells[startRow, colFlowratePerArea, row, colFlowratePerArea]);

                    int firstDataRow = row + 1;
                    foreach (Globals.FiltrationCalculatedData cd in wash.TableData)
                    {
                        ws.Cells[++row, colTime].Value = Math.Round(cd.Time / 60, 2);
                        if (Test.Unit == DisplayedUnit.Volume)
                        {
                            ws.Cells[row, colQuantity].Value = Math.Round(cd.Volume, 2);
                            ws.Cells[row, colPerArea].Value = Math.Round(cd.Volume / Test.CellArea / 1000, 2);
                            // Converts the flow rate from mL/s to L/h without rounding, so 0.5
                            // mL/s gives 1.8.
                            ws.Cells[row, colFlowrate].Value = cd.GlobalVolumeFlowrate / 1000 * 3600;
                            // Math.Round with no digits gives a whole number, rounding halves to
                            // the nearest even value.
                            ws.Cells[row, colFlowratePerArea].Value = Math.Round(cd.GlobalVolumeFlowrate / Test.CellArea / 1000 * 3600);
                        }
                        else
                        {
                            ws.Cells[row, colQuantity].Value = Math.Round(cd.Mass, 2);
                            ws.Cells[row, colPerArea].Value = Math.Round(cd.Mass / Test.CellArea / 1000, 2);
                            ws.Cells[row, colFlowrate].Value = cd.GlobalMassFlowrate / 1000 * 3600;
                            ws.Cells[row, colFlowratePerArea].Value = Math.Round(cd.GlobalMassFlowrate / Test.CellArea / 1000 * 3600);
                        }
                    }
                    ws.Cells[firstDataRow, colTime, row, colFlowratePerArea].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                    ws.Cells[firstDataRow, colQuantity, row, colQuantity].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                    ws.Cells[firstDataRow, colPerArea, row, colPerArea].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                    ws.Cells[firstDataRow, colFlowrate, row, colFlowrate].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                    ws.Cells[firstDataRow, colFlowratePerArea, row, colFlowratePerArea].Style.Border.BorderAround(ExcelBorderStyle.Thin);

                    ExcelRange allRange = ws.Cells[startRow, colTime, row, colFlowratePerArea];
                    allRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    allRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                }




                (ExcelWorksheet washCDPage, CalculatedDataBinding wcddb) = GenerateWashCalculatedDataPage(wb, wash, i, progress);



                // Each collected filtrate gets its own block inside one shared bordered box, and
                // the extra parameters use the same two-per-row layout.
                if (wash.Filtrates != null && wash.Filtrates.Count > 0)
                {
                    row += 2;
                    startRow = row + 1;
                    for (int j = 0; j < wash.Filtrates.Count; j++)
                    {
                        ws.Cells[++row, col2].Value = $"{Translate("cellfit§filtrate")} n°{j + 1}";
                        ws.Cells[row, col2].Style.Font.Bold = true;
                        ws.Cells[++row, col2].Value = $"{Translate("global§mass")} : {wash.Filtrates[j].Mass} g";
                        ws.Cells[row, c2].Value = $"{Translate("global§cumulated_mass")} : {wash.Filtrates[j].CumulatedMass} g";
                        if (wash.Filtrates[j].MoreParameters != null)
                        {
                            for (int p = 0; p < wash.Filtrates[j].MoreParameters.Count; p++)
                            {
                                int pos = c2;
                                if (p % 2 == 0)
                                {
                                    pos = col2;
                                    row++;
                                }
                                ws.Cells[row, pos].Value = $"{wash.Filtrates[j].MoreParameters[p].Label} : {wash.Filtrates[j].MoreParameters[p].Value} {wash.Filtrates[j].MoreParameters[p].Unit}";
                            }
                        }
                        // Leaves a blank row after each filtrate block; the last one falls inside
                        // the border.
                        row++;
                    }
                    ExcelFormatting.ApplySingleBorder(ws.Cells[startRow, col2, row, c - 1]);
                    row++;
                }

                // Chart names carry the one-based wash number, so each wash page's drawing has a
                // distinct name.
                ExcelChart chart = ws.Drawings.AddChart($"wash_{i + 1}_chart", eChartType.XYScatter);
                chart.SetPosition(row, 0, 3, 0);
                chart.SetSize(350, 250);
                ExcelChart coType = chart.PlotArea.ChartTypes.Add(eChartType.XYScatter);

                string parameter1 = Translate("cellfit§surface_mass") + " (kg/m²)";
                string parameter2 = Translate("global§average_flow_rate") + " (kg/h.m²)";
                ExcelChartSerie serie;
                ExcelChartSerie s2;

                if (Test.Unit == DisplayedUnit.Volume)
                {
                    parameter1 = Translate("cellfit§surface_volume") + " (L/m²)";
                    parameter2 = Translate("global§average_flow_rate") + " (L/h.m²)";
                    // Same pairing as the report chart: per-area quantity and flow rate on the Y
                    // axes, and time in minutes from the wash's hidden sheet on the X axis.
                    serie = chart.Series.Add(washCDPage.Cells[1, wcddb.ColVolumePerArea, wcddb.LastRow, wcddb.ColVolumePerArea].FullAddress, washCDPage.Cells[1, wcddb.ColTime, wcddb.LastRow, wcddb.ColTime].FullAddress);
                    s2 = coType.Series.Add(washCDPage.Cells[1, wcddb.ColGlobalVolumeFlowrate, wcddb.LastRow, wcddb.ColGlobalVolumeFlowrate].FullAddress, washCDPage.Cells[1, wcddb.ColTime, wcddb.LastRow, wcddb.ColTime].FullAddress);
                }
                else
                {
                    serie = chart.Series.Add(washCDPage.Cells[1, wcddb.ColMassPerArea, wcddb.LastRow, wcddb.ColMassPerArea].FullAddress, washCDPage.Cells[1, wcddb.ColTime, wcddb.LastRow, wcddb.ColTime].FullAddress);
                    s2 = coType.Series.Add(washCDPage.Cells[1, wcddb.ColGlobalMassFlowrate, wcddb.LastRow, wcddb.ColGlobalMassFlowrate].FullAddress, washCDPage.Cells[1, wcddb.ColTime, wcddb.LastRow, wcddb.ColTime].FullAddress);
                }
                serie.Header = parameter1;
                s2.Header = parameter2;
                coType.UseSecondaryAxis = true;

                chart.XAxis.Title.Text = Translate("global§time") + " (min)";
                ExcelChartAxis yAxis = chart.YAxis;
                yAxis.Title.Text = parameter1;
                yAxis.Title.Rotation = 270;
                yAxis.MinorTickMark = eAxisTickMark.None;
                ExcelChartAxis yAxis2 = coType.YAxis;
                yAxis2.Title.Text = parameter2;
                yAxis2.Title.Rotation = 270;
                yAxis2.MinorTickMark = eAxisTickMark.None;
                ExcelFormatting.DesignChart(chart);
                chart.Legend.Position = eLegendPosition.Bottom;
                // Skips the rows covered by the chart before the comments section.
                row += 13;


                row += 1;
                ws.Cells[++row, col2].Value = $"{sectionNumber++}. {Translate("global§comments")}";
                ws.Cells[row, col2].Style.Font.Bold = true;
                ExcelRange commentRange = ws.Cells[++row, col2, row + 4, c - 1];
                commentRange.Merge = true;
                commentRange.Style.Border.BorderAround(ExcelBorderStyle.Thin);
                commentRange.Style.WrapText = true;
                commentRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                commentRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                ws.Cells[row, col2].Value = string.IsNullOrWhiteSpace(wash.Comment) ? "/" : wash.Comment;
                row += 4;

                // Chains the page after the report for the first wash, and after the previous wash
                // page for the others. If a move throws, the sheet stays where it was added.
                if (i == 0)
                {
                    try { wb.Worksheets.MoveAfter(ws.Name, AfterThisWorksheet.Name); } catch (Exception) { }
                }
                else
                {
                    try { wb.Worksheets.MoveAfter(ws.Name, prev.Name); } catch (Exception) { }
                }
                prev = ws;
            }
        }

        /// <summary>
        /// Name and value pair written as one row of the variables sheet.
        /// </summary>
        private class XlVariables
        {
            public string Key { get; set; }
            public double Value { get; set; }
        }

        /// <summary>
        /// Dumps the fitted and selected values from the two calculation modules into two columns:
        /// key in column A and value in column B, from row 1. Both modules give 14 rows; neither
        /// gives an empty sheet.
        /// </summary>
        private ExcelWorksheet GenerateVariablesPage(ExcelWorkbook wb, IProgress<ProgressionIndicator> progress = null)
        {
            ExcelWorksheet ws = wb.Worksheets.Add("variables");
            // The final position of this sheet is set later by the MoveToEnd calls in Generate.
            wb.Worksheets.MoveAfter(ws.Name, wb.Worksheets[1].Name);
            if (progress != null) progress.Report(new ProgressionIndicator { Message = "Ecriture des variables de calcul..." });

            List<XlVariables> vars = new List<XlVariables>();
            if (SpecificResistanceModule != null)
            {
                // A null UsedData gives 0 for both regression bounds. An empty but non-null
                // UsedData makes First and Last throw, and that exception propagates out of
                // Generate.
                vars.AddRange(new XlVariables[]
                {
                    new XlVariables { Key = "regression start volume", Value = SpecificResistanceModule.UsedData != null ? SpecificResistanceModule.UsedData.First().Volume : 0 },
                    new XlVariables { Key = "regression end volume", Value = SpecificResistanceModule.UsedData != null ? SpecificResistanceModule.UsedData.Last().Volume : 0 },
                    new XlVariables { Key = "filtration end volume", Value = SpecificResistanceModule.EndFiltrationValue },
                    new XlVariables { Key = "slope (s/mL2)", Value = SpecificResistanceModule.Slope },
                    new XlVariables { Key = "intercept (s/mL)", Value = SpecificResistanceModule.YIntercept },
                    new XlVariables { Key = "r2", Value = SpecificResistanceModule.CoefficientOfDetermination },
                });
            }

            if (FiltrationRatioModule != null)
            {
                vars.AddRange(new XlVariables[]
                {
                    new XlVariables { Key = "Fr min0 volume", Value = FiltrationRatioModule.XMinLowerValue },
                    new XlVariables { Key = "Fr min1 volume", Value = FiltrationRatioModule.XMinUpperValue },
                    new XlVariables { Key = "Fr max0 volume", Value = FiltrationRatioModule.XMaxLowerValue },
                    new XlVariables { Key = "Fr max1 volume", Value = FiltrationRatioModule.XMaxUpperValue },
                    new XlVariables { Key = "Fr min0 flowrate", Value = FiltrationRatioModule.YMinLowerValue },
                    new XlVariables { Key = "Fr min1 flowrate", Value = FiltrationRatioModule.YMinUpperValue },
                    new XlVariables { Key = "Fr max0 flowrate", Value = FiltrationRatioModule.YMaxLowerValue },
                    new XlVariables { Key = "Fr max1 flowrate", Value = FiltrationRatioModule.YMaxUpperValue },
                });
            }

            if (vars.Count > 0)
            {
                int row = 1;
                foreach (var item in vars)
                {
                    ws.Cells[row, 1].Value = item.Key;
                    ws.Cells[row++, 2].Value = item.Value;
                }
            }
            return ws;
        }

        /// <summary>
        /// Default layout of the raw data sheet: titles in row 1 and the eight value columns in
        /// columns 1 to 8. FirstDataRow and LastDataRow are overwritten when the sheet is written.
        /// </summary>
        protected class RawDataBinding
        {
            // ROW
            public int TitleRow { get; set; } = 1;
            public int FirstDataRow { get; set; } = 2;
            /// <summary>
            /// Stays 0 until GenerateRawDataPage runs; the report chart's series range depends on
            /// it.
            /// </summary>
            public int LastDataRow { get; set; }

            // COL
            public int ColTime { get; set; } = 1;
            public int ColMass { get; set; } = 2;
            public int Colt_m { get; set; } = 3;
            public int ColQmoy_m { get; set; } = 4;
            public int ColVolume { get; set; } = 5;
            public int Colt_V { get; set; } = 6;
            public int ColQmoy_v { get; set; } = 7;
            public int ColBeaker { get; set; } = 8;

        }
        /// <summary>
        /// Column layout of a hidden calculated-data sheet, which has no header row, so its data
        /// starts at row 1. The main sheet uses the CalcDataBind instance, and each wash sheet gets
        /// a new instance.
        /// </summary>
        protected class CalculatedDataBinding
        {
            public int ColTime { get; set; } = 1;
            public int ColGlobalVolumeFlowrate { get; set; } = 2;
            public int ColGlobalMassFlowrate { get; set; } = 3;
            public int ColMassPerArea { get; set; } = 4;
            public int ColVolumePerArea { get; set; } = 5;
            /// <summary>
            /// Last data row, set by the sheet writer. It is 0 when there was no data.
            /// </summary>
            public int LastRow { get; set; }


        }

        /// <summary>
        /// Writes one row per test point under a title row, then copies the source file's text
        /// lines into column 10, leaving column 9 empty as a gap.
        /// </summary>
        private ExcelWorksheet GenerateRawDataPage(ExcelWorkbook wb, IProgress<ProgressionIndicator> progress = null)
        {
            ExcelWorksheet ws = wb.Worksheets.Add("RawData");
            if (progress != null) progress.Report(new ProgressionIndicator { Message = "Ecriture des données brutes..." });

            int row = RawDataBind.TitleRow;
            ws.Cells[row, RawDataBind.ColTime].Value = "Time";
            ws.Cells[row, RawDataBind.ColMass].Value = "Mass";
            ws.Cells[row, RawDataBind.Colt_m].Value = "t/m";
            ws.Cells[row, RawDataBind.ColQmoy_m].Value = "Qmoy,m";
            ws.Cells[row, RawDataBind.ColVolume].Value = "Volume";
            ws.Cells[row, RawDataBind.Colt_V].Value = "t/V";
            ws.Cells[row, RawDataBind.ColQmoy_v].Value = "Qmoy,v";
            ws.Cells[row, RawDataBind.ColBeaker].Value = "Beaker";
            row++;
            RawDataBind.FirstDataRow = row;
            // The beaker for point i is read from File.Data at the same index, so the two lists
            // are paired by position.
            for (int i = 0; i < Test.Data.Count; i++)
            {
                Globals.FiltrationCalculatedData cd = Test.Data[i];
                ws.Cells[row, RawDataBind.ColTime].Value = cd.Time;
                ws.Cells[row, RawDataBind.ColMass].Value = cd.Mass;
                ws.Cells[row, RawDataBind.Colt_m].Value = cd.t_m;
                ws.Cells[row, RawDataBind.ColQmoy_m].Value = cd.GlobalMassFlowrate;
                ws.Cells[row, RawDataBind.ColVolume].Value = cd.Volume;
                ws.Cells[row, RawDataBind.Colt_V].Value = cd.t_V;
                ws.Cells[row, RawDataBind.ColQmoy_v].Value = cd.GlobalVolumeFlowrate;
                ws.Cells[row, RawDataBind.ColBeaker].Value = File.Data[i].Beaker;
                row++;
            }
            // With ten points the data fills rows 2 to 11 and LastDataRow is 11. With no points it
            // equals the title row.
            RawDataBind.LastDataRow = row - 1;

            var d = File.GetFileLines();
            for (int i = 0; i < d.Length; i++)
            {
                ws.Cells[i + 1, 10].Value = d[i];
            }

            return ws;
        }
        /// <summary>
        /// Writes every test point in chart units: time in minutes, amount per area in L/m² or
        /// kg/m², and flow rate in L/h.m² or kg/h.m². These are the same formulas as the report
        /// table but unrounded. The sheet is hidden because it only feeds the report's second
        /// chart.
        /// </summary>
        private ExcelWorksheet GenerateCalculatedDataPage(ExcelWorkbook wb, IProgress<ProgressionIndicator> progress = null)
        {
            if (progress != null) progress.Report(new ProgressionIndicator { Message = "Writing calculated data..." });
            ExcelWorksheet ws = wb.Worksheets.Add("CalculatedData");
            int row = 1;
            foreach (Globals.FiltrationCalculatedData cd in Test.Data)
            {
                ws.Cells[row, CalcDataBind.ColTime].Value = cd.Time / 60;
                ws.Cells[row, CalcDataBind.ColVolumePerArea].Value = cd.Volume / 1000 / Test.CellArea;
                ws.Cells[row, CalcDataBind.ColMassPerArea].Value = cd.Mass / 1000 / Test.CellArea;
                ws.Cells[row, CalcDataBind.ColGlobalVolumeFlowrate].Value = cd.GlobalVolumeFlowrate / 1000 * 3600 / Test.CellArea;
                ws.Cells[row, CalcDataBind.ColGlobalMassFlowrate].Value = cd.GlobalMassFlowrate / 1000 * 3600 / Test.CellArea;
                row++;
            }
            CalcDataBind.LastRow = row - 1;
            ws.Hidden = eWorkSheetHidden.Hidden;
            return ws;
        }

        /// <summary>
        /// Same layout and conversions as GenerateCalculatedDataPage, but from the wash's
        /// CalculatedData and with its own binding. Index is zero-based, so the first wash's page
        /// is washing_1 while its data sheet is wash_calcdata_0.
        /// </summary>
        private (ExcelWorksheet, CalculatedDataBinding) GenerateWashCalculatedDataPage(ExcelWorkbook wb, Washing Wash, int Index, IProgress<ProgressionIndicator> progress = null)
        {
            CalculatedDataBinding cddb = new CalculatedDataBinding();
            ExcelWorksheet ws = wb.Worksheets.Add($"wash_calcdata_{Index}");
            int row = 1;
            foreach (var cd in Wash.CalculatedData)
            {
                ws.Cells[row, cddb.ColTime].Value = cd.Time / 60;
                ws.Cells[row, cddb.ColVolumePerArea].Value = cd.Volume / 1000 / Test.CellArea;
                ws.Cells[row, cddb.ColMassPerArea].Value = cd.Mass / 1000 / Test.CellArea;
                ws.Cells[row, cddb.ColGlobalVolumeFlowrate].Value = cd.GlobalVolumeFlowrate / 1000 * 3600 / Test.CellArea;
                ws.Cells[row, cddb.ColGlobalMassFlowrate].Value = cd.GlobalMassFlowrate / 1000 * 3600 / Test.CellArea;
                row++;
            }
            cddb.LastRow = row - 1;
            ws.Hidden = eWorkSheetHidden.Hidden;
            return (ws, cddb);
        }


        /// <summary>
        /// Picks about fifteen points spread evenly by filtrate mass, even when the display unit is
        /// volume. Each kept point raises the mass threshold by one step. Test.Data must hold at
        /// least one point, because the first and last entries are read directly.
        /// </summary>
        private void SearchForDisplayedPoints()
        {
            TableData = new List<FiltrationCalculatedData>();
            // Target number of table rows, counting both the first and the last point.
            int lineLength = 15;
            // Divides the mass span into 14 equal gaps. Masses running 0, 1, …, 140 g give a 10 g
            // step and pick 0, 10, …, 140. If the first and last masses are equal, the step is 0
            // and every point at or above the first mass is kept.
            double step = (Test.Data[Test.Data.Count - 1].Mass - Test.Data[0].Mass) / (lineLength - 1);
            double m = Test.Data[0].Mass;
            foreach (var cd in Test.Data)
            {
                // Only one step is added per kept point, so after a jump in mass that spans
                // several steps, the following points are each picked until the threshold catches
                // up.
                if (cd.Mass >= m)
                {
                    TableData.Add(cd);
                    m += step;
                }
            }
            // The last measured point is appended when it was not picked. The table therefore
            // always ends with the final measurement.
            if (TableData[TableData.Count - 1] != Test.Data[Test.Data.Count - 1])
            {
                TableData.Add(Test.Data[Test.Data.Count - 1]);
            }
        }
    }
}
