using System.Globalization;
using DrawingWrapper;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// The occupational disability schema in print: the stacked bars of BarChart_ALT (the covered
    /// part and the gap per case), each stack's BarTopText above it, and from bu_model_neu the
    /// caption with the net lifetime income and its inflation rate above the chart and the start
    /// and retirement years under the first and last bar, as the screen's BU chart shows them.
    /// </summary>
    public class BuChartAlt : BarChart_ALT
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>The schema the bars come from; its BUSpecial gives caption and years.</summary>
        public BarChartDescription bu_model_neu;

        public BuChartAlt(Einstellungen einstellungen, DWrapper dwrapper, XRect drawing_rect, ChartData chart_data, string headline = "")
            : base(einstellungen, dwrapper, drawing_rect, chart_data, headline)
        {
        }

        public new void Draw()
        {
            base.Draw();
            if (!is_valid)
                return;

            _area.SetVirtualSize(_x_segment_count, _axises.GetMaxHeight());
            _area.SetFont(_chart_data.use_big_label_font ? PdfConstants.not_so_small_font_bold : PdfConstants.small_bold_font);
            _area.SetTextAlignment(DrawingArea_NEU.VAlignment.bottom, DrawingArea_NEU.HAlignment.center);
            double lift = _area.real_y_distance_to_virtual_y_distance(0.05);
            for (int i = 0; i < _x_segment_count; i++)
            {
                string text = null;
                foreach (BarLine bl in _chart_data.GetBarLines())
                    if (i < bl.GetValues().Count && !string.IsNullOrEmpty(bl.GetValues()[i].BarTopText))
                        text = bl.GetValues()[i].BarTopText;
                if (text != null)
                    _area.DrawText(new XPoint(i + 0.5, _chart_data.GetStackSum(i, true) + _min_max_offset + lift), text, TextColor);
            }

            if (bu_model_neu?.BUSpecial == null)
                return;
            BarChartDescriptionBUSpecial bu = bu_model_neu.BUSpecial;
            PdfCentimeterDrawer_NEU drawer = _area.GetDrawer();
            drawer.TextFont = PdfConstants.small_font;
            drawer.TextColor = TextColor;
            XRect plot = _area.GetRect();
            drawer.DrawText("Lebensarbeitseinkommen (Netto) " + bu.Lebensarbeitseinkommen.ToString("N2", German) + " € bei "
                + bu.Inflation.ToString("N2", German) + " % Inflation", plot.Left + plot.Width / 2.0, plot.Top, XStringFormats.BottomCenter);
            double below = plot.Bottom + 0.45;
            drawer.DrawText(bu.StartJahr.ToString(), plot.Left, below, XStringFormats.TopCenter);
            drawer.DrawText(bu.RentenbeginnJahr.ToString(), plot.Right, below, XStringFormats.TopCenter);
        }
    }
}
