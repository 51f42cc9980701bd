/*
 * Shared styling helpers for EPPlus workbooks. They provide a fixed palette of RGB colours, a thin
 * outline around a range, packing of a Color into an integer, and one chart style built from the
 * palette.
 */
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;
using System.Drawing;

namespace CellFit.Globals
{
    internal static class ExcelFormatting
    {
        /// <summary>
        /// Palette colours given as red, green, blue components. DesignChart uses the black and
        /// grey ones.
        /// </summary>
        internal static Color BELLENIXBlack = Color.FromArgb(27, 28, 31);
        internal static Color BELLENIXGrey = Color.FromArgb(205, 204, 204);
        internal static Color BELLENIXLightestBlue = Color.FromArgb(48, 184, 194);
        internal static Color BELLENIXBlue = Color.FromArgb(23, 77, 159);
        internal static Color BELLENIXOrange = Color.FromArgb(237, 125, 58);

        
        internal static void ApplySingleBorder(ExcelRange Rng)
        {
            Rng.Style.Border.BorderAround(ExcelBorderStyle.Thin);
        }

        /// <summary>
        /// Packs blue in the high byte and red in the low byte. Orange (237,125,58) becomes
        /// 58*65536 + 125*256 + 237 = 3833325. Alpha is dropped.
        /// </summary>
        internal static int ColorToRGB(Color color)
        {
            return (color.B << 16) | (color.G << 8) | color.R;
        }

        /// <summary>
        /// Gives both axes black borders and dashed grey major gridlines, and gives the plot area a
        /// black border. Series colours are left untouched.
        /// </summary>
        internal static void DesignChart(ExcelChart C)
        {
            ExcelChartAxis YAxe = C.YAxis;
            YAxe.Border.Fill.Color = ExcelFormatting.BELLENIXBlack;
            ExcelDrawingBorder YGridline = YAxe.MajorGridlines;
            YGridline.LineStyle = OfficeOpenXml.Drawing.eLineStyle.Dash;
            YGridline.Fill.Color = ExcelFormatting.BELLENIXGrey;
            ExcelChartAxis XAxe = C.XAxis;
            XAxe.Border.Fill.Color = ExcelFormatting.BELLENIXBlack;
            ExcelDrawingBorder XGridLine = XAxe.MajorGridlines;
            XGridLine.LineStyle = OfficeOpenXml.Drawing.eLineStyle.Dash;
            XGridLine.Fill.Color = ExcelFormatting.BELLENIXGrey;
            C.PlotArea.Border.Fill.Color = ExcelFormatting.BELLENIXBlack;
        }
    }
}
