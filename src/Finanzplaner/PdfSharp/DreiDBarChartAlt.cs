using System;
using System.Collections.Generic;
using System.Globalization;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Bar chart in 3D: per x position the bars of all BarLines side by side, each a block with
    /// its front face, top and right side, drawn on a DreiD_DrawingArea_NEU. height_depth_ratio
    /// is the ratio of the chart height to the height of its front plane (5/3 leaves 40 % of the
    /// height for the depth). The y values are labelled to the left of the front plane, the x
    /// labels under it; each bar gets its BarTopText (or, with ChartData.TextTopType, its value)
    /// above it.
    /// </summary>
    public class DreiDBarChartAlt
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        private const double LeftMargin = 1.4;
        private const double BottomMargin = 0.6;
        private const double HeadlineHeight = 0.7;
        private const double BarGap = 0.15;

        private readonly Einstellungen _einstellungen;
        private readonly XRect _rect;
        private readonly ChartData _chart_data;
        private readonly string _headline;
        private readonly DreiD_DrawingArea_NEU _area;
        private readonly ChartAxises_ALT _axises;
        private readonly int _x_segment_count;
        private readonly bool _is_valid;

        public DreiDBarChartAlt(Einstellungen einstellungen, DWrapper dwrapper, XRect drawing_rect, ChartData chart_data,
            string headline = "", double height_depth_ratio = 5.0 / 3.0)
        {
            _einstellungen = einstellungen;
            _rect = drawing_rect;
            _chart_data = chart_data;
            _headline = headline ?? "";

            double top = _headline == "" ? 0.0 : HeadlineHeight;
            double bottom = chart_data.label_x_axis ? BottomMargin : 0.1;
            XRect plot = new XRect(new XPoint(drawing_rect.Left + LeftMargin, drawing_rect.Top + top),
                new XPoint(drawing_rect.Right - 0.2, Math.Max(drawing_rect.Top + top + 0.1, drawing_rect.Bottom - bottom)));
            _area = new DreiD_DrawingArea_NEU(plot, new PdfCentimeterDrawer_NEU(dwrapper), height_depth_ratio);

            _x_segment_count = Math.Max(1, chart_data.GetMaxXValueCount());
            double highest = 0.0;
            double lowest = 0.0;
            foreach (BarLine bl in chart_data.GetBarLines())
            {
                foreach (Bar bar in bl.GetValues())
                {
                    highest = Math.Max(highest, bar.value);
                    lowest = Math.Min(lowest, bar.value);
                }
            }
            highest *= chart_data.adjust_highest_value_factor;
            lowest *= chart_data.adjust_highest_value_factor;
            _is_valid = chart_data.GetMaxXValueCount() > 0 && (highest != 0.0 || lowest != 0.0);

            // The axes lie in the front plane, so the labels stand beside and under the fronts of the bars.
            _axises = new ChartAxises_ALT(_area.get_axises_drawing_area(), chart_data, _x_segment_count, TextColor);
            _axises.calculate_y_axis(lowest, highest);
        }

        /// <summary>Text on the page: white on the dark pages of the blue theme, else black.</summary>
        private XColor TextColor => _einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black;

        public void Draw()
        {
            PdfCentimeterDrawer_NEU drawer = _area.Get2DArea().GetDrawer();
            if (!_is_valid)
            {
                draw_headline(drawer);
                drawer.TextFont = PdfConstants.not_so_small_font;
                drawer.TextColor = TextColor;
                drawer.DrawText("Keine Daten vorhanden", _rect.Left + _rect.Width / 2.0, _rect.Top + _rect.Height / 2.0, XStringFormats.Center);
                return;
            }

            _axises.Draw();
            // z runs from 0 (back plane) to 1 (front plane); y from 0 at the axis minimum.
            _area.SetVirtualSize(_x_segment_count, _axises.GetMaxHeight(), 1.0);
            double zero = -_axises.Min;
            List<BarLine> lines = _chart_data.GetBarLines();
            double width = (1.0 - 2 * BarGap) / Math.Max(1, lines.Count);
            for (int i = 0; i < _x_segment_count; i++)
            {
                for (int j = 0; j < lines.Count; j++)
                {
                    if (i >= lines[j].GetValues().Count)
                        continue;
                    Bar bar = lines[j].GetValues()[i];
                    double left = i + BarGap + j * width;
                    double high = zero + Math.Max(0.0, bar.value);
                    if (bar.value != 0.0)
                        draw_block(left, left + width, zero + Math.Min(0.0, bar.value), high, lines[j].GetColor());
                    draw_text_top(bar, left + width / 2.0, high);
                }
            }
            draw_headline(drawer);
        }

        /// <summary>
        /// A block from x1 to x2 and y1 to y2 over the whole depth: first its right side and top,
        /// then the front, which the blocks drawn later (further right) may cover.
        /// </summary>
        private void draw_block(double x1, double x2, double y1, double y2, XColor color)
        {
            DrawingArea_NEU flat = _area.Get2DArea();
            flat.ChangeColor(Schattiert(color, 0.7));
            _area.DrawFilledRect(new DreiD_Rect(new DreiD_Point(x2, y1, 0.0), new DreiD_Point(x2, y2, 1.0)));
            flat.ChangeColor(Schattiert(color, 1.15));
            _area.DrawFilledRect(new DreiD_Rect(new DreiD_Point(x1, y2, 0.0), new DreiD_Point(x2, y2, 1.0)));
            flat.ChangeColor(color);
            _area.DrawFilledRect(new DreiD_Rect(new DreiD_Point(x1, y1, 1.0), new DreiD_Point(x2, y2, 1.0)));
        }

        /// <summary>The colour with each channel scaled by factor, at most 255.</summary>
        internal static XColor Schattiert(XColor color, double factor)
        {
            return XColor.FromArgb(Convert.ToInt32(color.A * 255),
                Math.Min(255, Convert.ToInt32(color.R * factor)),
                Math.Min(255, Convert.ToInt32(color.G * factor)),
                Math.Min(255, Convert.ToInt32(color.B * factor)));
        }

        /// <summary>
        /// The bar's BarTopText above the middle of its top; without one, its value as TextTopType
        /// asks (nothing with undefined or a value of 0).
        /// </summary>
        private void draw_text_top(Bar bar, double x, double top)
        {
            string text = bar.BarTopText;
            if (string.IsNullOrEmpty(text))
            {
                if (_chart_data.TextTopType == eBarLabelType.undefined || bar.value == 0.0)
                    return;
                switch (_chart_data.TextTopType)
                {
                    case eBarLabelType.Euro:
                    case eBarLabelType.EuroWithAutoTextTop:
                        text = bar.value.ToString("N2", German) + " €";
                        break;
                    case eBarLabelType.EuroOhneCent:
                    case eBarLabelType.EuroWithAutoTextTopOhneCent:
                        text = bar.value.ToString("N0", German) + " €";
                        break;
                    default:
                        text = bar.value.ToString("N0", German);
                        break;
                }
            }
            DrawingArea_NEU flat = _area.Get2DArea();
            flat.SetFont(_chart_data.use_big_label_font ? PdfConstants.not_so_small_font : PdfConstants.small_font);
            flat.SetTextAlignment(DrawingArea_NEU.VAlignment.bottom, DrawingArea_NEU.HAlignment.center);
            flat.TextColor = TextColor;
            _area.DrawText(new DreiD_Point(x, top + flat.real_y_distance_to_virtual_y_distance(0.05), 0.5), text);
        }

        private void draw_headline(PdfCentimeterDrawer_NEU drawer)
        {
            if (_headline == "")
                return;
            drawer.TextFont = _chart_data.headline_font;
            drawer.TextColor = TextColor;
            drawer.DrawText(_headline, _rect.Left, _rect.Top, XStringFormats.TopLeft);
        }
    }
}
