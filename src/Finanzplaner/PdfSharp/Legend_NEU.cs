/*
 * Lays out and draws a chart legend. Eintraege collects the named series, and Draw works out a
 * grid from the entry count, the requested column count and the row limit. Draw then places the
 * entries top to bottom, then left to right, each as a colour box followed by its name.
 */
using System;
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Legend of a chart: a colour box and the name of each named BarLine and Line, filled column
    /// by column into the rectangle (at most max_rows_per_column rows a column).
    /// </summary>
    public class Legend_NEU
    {
        public enum legend_style
        {
            normal
        }

        private const double BoxSize = 0.25;
        private const double RowHeight = 0.4;

        private readonly Einstellungen _einstellungen;
        private readonly DWrapper _dwrapper;
        private readonly XRect _rect;
        private readonly ChartData _chart_data;
        private readonly int _columns;
        private readonly legend_style _style;
        private readonly int _max_rows_per_column;

        public Legend_NEU(Einstellungen einstellungen, DWrapper dwrapper, XRect rect, ChartData chart_data,
            int columns = 1, legend_style legend_style = legend_style.normal, int max_rows_per_column = 9999)
        {
            _einstellungen = einstellungen;
            _dwrapper = dwrapper;
            _rect = rect;
            _chart_data = chart_data;
            // Both counts are kept at least 1, which keeps the divisions in Draw away from zero.
            _columns = Math.Max(1, columns);
            _style = legend_style;
            _max_rows_per_column = Math.Max(1, max_rows_per_column);
        }

        /// <summary>
        /// The named BarLines and Lines of the chart data with their colours, in the order the
        /// legend shows them.
        /// </summary>
        internal static List<(XColor color, string name)> Eintraege(ChartData chart_data)
        {
            List<(XColor color, string name)> entries = new List<(XColor, string)>();
            // Bar series come before line series, and a series with an empty name never appears in
            // the legend.
            foreach (BarLine bl in chart_data.GetBarLines())
                if (!string.IsNullOrEmpty(bl.GetName()))
                    entries.Add((bl.GetColor(), bl.GetName()));
            foreach (Line l in chart_data.GetLines())
                if (!string.IsNullOrEmpty(l.GetName()))
                    entries.Add((l.GetColor(), l.GetName()));
            if (chart_data.reverse_label_order)
                entries.Reverse();
            return entries;
        }

        public void Draw()
        {
            List<(XColor color, string name)> entries = Eintraege(_chart_data);
            if (entries.Count == 0)
                return;

            // The entries are divided over the requested columns, rounded up and capped by the row
            // limit; the column count is then recomputed, so a low limit can give more columns
            // than asked. Example: 7 entries and 2 columns give 4 rows and 2 columns; with a limit
            // of 3 rows they give 3 rows and 3 columns.
            int rows = Math.Min(_max_rows_per_column, (entries.Count + _columns - 1) / _columns);
            int columns = (entries.Count + rows - 1) / rows;
            double column_width = _rect.Width / columns;

            PdfCentimeterDrawer_NEU drawer = new PdfCentimeterDrawer_NEU(_dwrapper);
            drawer.TextFont = _chart_data.use_big_label_font ? PdfConstants.not_so_small_font : PdfConstants.small_font;
            // Text turns white under the blue theme.
            drawer.TextColor = _einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black;
            for (int i = 0; i < entries.Count; i++)
            {
                // Entry i goes to column i / rows and row i % rows, so each column fills from the
                // top down. Rows are 0.4 apart, and their total height is not checked against the
                // rectangle.
                double x = _rect.Left + (i / rows) * column_width;
                double y = _rect.Top + (i % rows) * RowHeight;
                drawer.FillColor = entries[i].color;
                drawer.FillColor2 = entries[i].color;
                drawer.PenColor = entries[i].color;
                // The 0.25 box is centred vertically in its 0.4 row, 0.075 below the row top, and
                // the name starts 0.15 to the right of the box.
                drawer.DrawFilledRectangle(x, y + (RowHeight - BoxSize) / 2.0, BoxSize, BoxSize);
                drawer.DrawText(entries[i].name, x + BoxSize + 0.15, y + RowHeight / 2.0, XStringFormats.CenterLeft);
            }
        }
    }
}
