/*
 * Lays out a vertical chart legend and measures its height in the same pass. Draw gets the colour
 * and name pairs, wraps each name to the width left after the box indent, and moves down by the
 * number of wrapped lines. With real_run false it walks the same layout without drawing, so a
 * caller can reserve space first and then draw with a matching height.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Vertical legend beside a chart: from the given point downwards, one colour box and name
    /// (wrapped to the width) per named BarLine and Line of the chart data.
    /// </summary>
    public class VLegend
    {
        /// <summary>
        /// Sizes are in the units of the position and width. Text starts TextIndent from the box's
        /// left edge, which leaves 0.15 between the 0.25 box and the text.
        /// </summary>
        private const double BoxSize = 0.25;
        private const double TextIndent = 0.4;
        private const double EntryGap = 0.15;

        private readonly DWrapper _dwrapper;
        private readonly XPoint _position;
        private readonly double _width;
        private readonly ChartData _chart_data;
        private readonly Einstellungen _einstellungen;

        public VLegend(DWrapper dwrapper, XPoint position, double width, ChartData chart_data, Einstellungen einstellungen)
        {
            _dwrapper = dwrapper;
            _position = position;
            _width = width;
            _chart_data = chart_data;
            _einstellungen = einstellungen;
        }

        /// <summary>Draws the legend (with real_run false it only measures) and returns its height.</summary>
        public double Draw(bool real_run = true)
        {
            List<(XColor color, string name)> entries = Legend_NEU.Eintraege(_chart_data);

            PdfCentimeterDrawer_NEU drawer = new PdfCentimeterDrawer_NEU(_dwrapper);
            // The font is set before measuring, because both the line height and the wrapping
            // depend on it.
            drawer.TextFont = _chart_data.use_big_label_font ? PdfConstants.not_so_small_font : PdfConstants.small_font;
            drawer.TextColor = _einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black;
            double line_height = drawer.MeasureTextHeight();
            double y = _position.Y;
            foreach (var entry in entries)
            {
                List<string> lines = DrawingArea_NEU.get_required_height(entry.name, _width - TextIndent, drawer, drawer.TextFont).Item2;
                if (real_run)
                {
                    drawer.FillColor = entry.color;
                    drawer.FillColor2 = entry.color;
                    drawer.PenColor = entry.color;
                    // Centres the box on the first text line; with a line height of 0.4 it sits
                    // (0.4 - 0.25) / 2 = 0.075 below y.
                    drawer.DrawFilledRectangle(_position.X, y + (line_height - BoxSize) / 2.0, BoxSize, BoxSize);
                    for (int i = 0; i < lines.Count; i++)
                        drawer.DrawText(lines[i], _position.X + TextIndent, y + i * line_height, XStringFormats.TopLeft);
                }
                // Max(1, …) keeps a name that wraps to no lines at one row, so its box still gets
                // space. Two lines at 0.4 plus the gap advance 0.95.
                y += System.Math.Max(1, lines.Count) * line_height + EntryGap;
            }
            // The height includes the gap after the last entry; with no entries it is 0.
            return y - _position.Y;
        }
    }
}
