/*
 * Draws a bar chart in a virtual space where each x position is one unit wide and y comes from the
 * base class's value factor and offset. Draw paints in a fixed order, each layer over the previous
 * one: background, highlight column, fill areas under the first line, axes, stacked bars with
 * their texts, lines with dots, the optional pension-gap line, headline and images. SetFillArea
 * and add_image only queue work, and nothing is drawn until Draw runs.
 */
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
    /// Bar chart: per x position the bars of all BarLines stacked (positive values upwards,
    /// negative ones downwards from zero), the Lines drawn over them, an optional highlighted
    /// position and the stack total above each stack (ChartData.TextTopType).
    /// </summary>
    public class BarChart_ALT : ChartBase_ALT
    {
        /// <summary>
        /// Number texts above the bars use German grouping and decimal separators, e.g. 1234.5 with
        /// N2 gives "1.234,50".
        /// </summary>
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");
        /// <summary>
        /// Empty space on each side of a bar within its one-unit slot: the bar at position i spans
        /// i + 0.15 to i + 0.85, so it is 0.7 wide.
        /// </summary>
        private const double BarGap = 0.15;

        public bool DrawBackground = true;
        public bool DrawAxises = true;
        /// <summary>Font of the texts above the bars; null: the label font.</summary>
        public XFont BarLabelFontTop;
        /// <summary>
        /// Chooses white instead of black for the texts inside bars; texts above the bars keep
        /// TextColor.
        /// </summary>
        public bool ForceWhiteTextInBars;
        /// <summary>Texts inside the bars may hold line breaks.</summary>
        public bool EnableLinefeedsInBars;
        /// <summary>
        /// Pension gap: a line from the top of the first bar to the top of the second one, at the
        /// heights of the two totals below, with the inflation text at its middle.
        /// </summary>
        public bool EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnsluecke;
        /// <summary>Total of the first (left) bar: height of the line's start.</summary>
        public double EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueLeft;
        /// <summary>Total of the second (right) bar: height of the line's end.</summary>
        public double EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueRight;
        /// <summary>Text written above the middle of the line, e.g. "Ø 2 % Inflation".</summary>
        public string EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeInflationsText;

        /// <summary>
        /// Each entry keeps the caller's list object, not a copy, so changing that list after
        /// SetFillArea changes what Draw fills.
        /// </summary>
        private readonly List<(List<int> ranges, XColor color)> _fill_areas = new List<(List<int>, XColor)>();
        /// <summary>
        /// Drawn last, on top of everything else, in the order they were added.
        /// </summary>
        private readonly List<(FpImage image, double x, double y)> _images = new List<(FpImage, double, double)>();

        public BarChart_ALT(Einstellungen einstellungen, DWrapper dwrapper, XRect drawing_rect, ChartData chart_data,
            string headline = "", bool allow_negativ = false, double min_value = 0.0)
            : base(einstellungen, dwrapper, drawing_rect, chart_data, headline, eChartTypAlt.BarChart, allow_negativ, min_value)
        {
        }

        public bool is_valid => _is_valid;

        /// <summary>
        /// Fills the area under the first line between point indexes taken in pairs (from, to).
        /// Example: { 0, 11 } fills under the first twelve points.
        /// </summary>
        public void SetFillArea(List<int> ranges, XColor color)
        {
            _fill_areas.Add((ranges, color));
        }

        /// <summary>An image placed x/y cm from the top left corner of the chart rectangle.</summary>
        public void add_image(FpImage image, double x, double y)
        {
            _images.Add((image, x, y));
        }

        public void Draw()
        {
            if (!_is_valid)
            {
                draw_headline();
                draw_no_data_message();
                return;
            }

            if (DrawBackground)
                draw_background();
            // The highlight goes in before the fill areas, axes and bars, so they are painted over
            // it.
            draw_highlight();
            draw_fill_areas();
            if (DrawAxises)
                _axises.Draw();
            // Bars come before the lines, so the lines stay visible across them.
            draw_bars();
            draw_lines();
            if (EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnsluecke)
                draw_line_bar1_to_bar2();
            draw_headline();
            // Images are placed with the drawer in the chart rectangle's own units, not in virtual
            // chart coordinates. Their position therefore does not depend on the bar count or the
            // value range.
            foreach (var img in _images)
                _area.GetDrawer().DrawImage(img.image, _rect.Left + img.x, _rect.Top + img.y);
        }

        /// <summary>
        /// A line point sits at the bar's left edge when draw_line_points_left_of_bar is set,
        /// otherwise at the slot centre; e.g. i = 2 gives 2.15 or 2.5.
        /// </summary>
        private double x_of_point(int i) => i + (_chart_data.draw_line_points_left_of_bar ? BarGap : 0.5);

        private void draw_fill_areas()
        {
            // Fill areas follow the first line only; without lines there is nothing to fill under.
            if (_chart_data.GetLines().Count == 0)
                return;
            List<double> values = _chart_data.GetLines()[0].GetValues();
            foreach (var fill in _fill_areas)
            {
                // Indexes are read in pairs; an odd last index has no partner and is ignored.
                for (int k = 0; k + 1 < fill.ranges.Count; k += 2)
                {
                    // Clamping keeps the indexes inside the line: with 8 values, the pair { 0, 11
                    // } fills points 0 to 7. A pair that clamps to a single point or runs
                    // backwards is skipped.
                    int from = Math.Max(0, fill.ranges[k]);
                    int to = Math.Min(values.Count - 1, fill.ranges[k + 1]);
                    if (to <= from)
                        continue;
                    // The polygon starts on the zero line below the first point, follows the
                    // values and drops back to zero below the last point, closing the area under
                    // the curve.
                    List<XPoint> polygon = new List<XPoint> { new XPoint(x_of_point(from), y_of(0.0)) };
                    for (int i = from; i <= to; i++)
                        polygon.Add(new XPoint(x_of_point(i), y_of(values[i])));
                    polygon.Add(new XPoint(x_of_point(to), y_of(0.0)));
                    _area.ChangeColor(fill.color);
                    _area.DrawPoligon(polygon);
                }
            }
        }

        /// <summary>
        /// Maps a value to virtual y with the base class's factor and offset, so zero lands at the
        /// offset; e.g. factor 0.01 and offset 1 put 300 at 4.
        /// </summary>
        private double y_of(double value) => value * _min_max_factor + _min_max_offset;

        private void draw_highlight()
        {
            // _highlight_bar counts from 1: a value of 1 shades the first slot (x 0 to 1).
            // Anything below 1 or past the last slot draws nothing.
            int i = _chart_data._highlight_bar;
            if (i < 1 || i > _x_segment_count)
                return;
            _area.ChangeFillColors(_chart_data._highlight_color);
            _area.DrawFilledRect(new XRect(i - 1, 0, 1, _axises.GetMaxHeight()));
        }

        private void draw_bars()
        {
            // One virtual unit per x position across and the axes' maximum height up, so slot i
            // starts at x = i.
            _area.SetVirtualSize(_x_segment_count, _axises.GetMaxHeight());
            double floor = Math.Max(0.0, y_of(0.0));
            for (int i = 0; i < _x_segment_count; i++)
            {
                // Positive and negative values stack on separate cursors that both start at the
                // zero line, so a negative bar does not move where the next positive bar begins.
                // With factor 0.01 and offset 1, values 100, -50, 200 give bars from 1 to 2, then
                // 1 to 0.5, then 2 to 4, and up ends at 4.
                double up = y_of(0.0);
                double down = y_of(0.0);
                foreach (BarLine bl in _chart_data.GetBarLines())
                {
                    if (i >= bl.GetValues().Count)
                        continue;
                    Bar bar = bl.GetValues()[i];
                    // A zero value adds nothing to the stack and draws neither a bar nor its inner
                    // text.
                    if (bar.value == 0.0)
                        continue;
                    double from = bar.value > 0 ? up : down;
                    double to = from + bar.value * _min_max_factor;
                    if (bar.value > 0) up = to; else down = to;
                    double low = Math.Max(floor, Math.Min(from, to));
                    double high = Math.Max(from, to);
                    if (high <= low)
                        continue;
                    _area.ChangeColor(bl.GetColor());
                    _area.DrawFilledRect(new XRect(i + BarGap, low, 1 - 2 * BarGap, high - low));
                    if (!string.IsNullOrEmpty(bar.BarBottomText))
                        draw_text_in(bar.BarBottomText, i, low, high);
                }
                // Called for every slot, even one without bars, with the top of the positive
                // stack; draw_text_top decides whether anything is written.
                draw_text_top(i, up);
            }
        }

        private void draw_text_in(string text, int i, double low, double high)
        {
            _area.SetFont(_chart_data.bar_label_font_center ?? PdfConstants.small_font);
            _area.SetTextAlignment(DrawingArea_NEU.VAlignment.bottom, DrawingArea_NEU.HAlignment.center);
            XColor color = ForceWhiteTextInBars ? XColors.White : XColors.Black;
            // Carriage returns are dropped first, so Windows line breaks split the same way as
            // plain ones. With line breaks switched off, they become spaces and the text stays on
            // one line.
            string[] lines = EnableLinefeedsInBars ? text.Replace("\r", "").Split('\n') : new[] { text.Replace("\r", "").Replace("\n", " ") };
            double line_height = _area.real_y_distance_to_virtual_y_distance(_area.GetDrawer().MeasureTextHeight());
            double y = low + _area.real_y_distance_to_virtual_y_distance(0.05);
            // Lines are drawn from the last one upwards, starting 0.05 in real distance above the
            // bar's bottom. So "A\nB" puts B at the bottom and A one text height above it.
            for (int k = lines.Length - 1; k >= 0; k--)
            {
                _area.DrawText(new XPoint(i + 0.5, y), lines[k], color);
                y += line_height;
            }
        }

        /// <summary>The total of the positive bars above the stack, written as TextTopType asks.</summary>
        private void draw_text_top(int i, double top)
        {
            if (_chart_data.TextTopType == eBarLabelType.undefined)
                return;
            // An explicit BarTopText wins over the computed total; if several BarLines have one at
            // this position, the last of them is used.
            string text = null;
            foreach (BarLine bl in _chart_data.GetBarLines())
                if (i < bl.GetValues().Count && !string.IsNullOrEmpty(bl.GetValues()[i].BarTopText))
                    text = bl.GetValues()[i].BarTopText;
            double sum = _chart_data.GetStackSum(i, true);
            if (text == null)
            {
                // No text is written for an empty total, so positions without values stay blank.
                if (sum == 0.0)
                    return;
                switch (_chart_data.TextTopType)
                {
                    case eBarLabelType.Euro:
                    case eBarLabelType.EuroWithAutoTextTop:
                        // For example, 1234.5 becomes "1.234,50 €". The OhneCent types below give
                        // "1.234 €" for 1234.4, and the other types print the number without a
                        // unit.
                        text = sum.ToString("N2", German) + " €";
                        break;
                    case eBarLabelType.EuroOhneCent:
                    case eBarLabelType.EuroWithAutoTextTopOhneCent:
                        text = sum.ToString("N0", German) + " €";
                        break;
                    default:
                        text = sum.ToString("N0", German);
                        break;
                }
            }
            // BarLabelFontTop, when set, overrides the chart's big or small label font.
            _area.SetFont(BarLabelFontTop ?? (_chart_data.use_big_label_font ? PdfConstants.not_so_small_font : PdfConstants.small_font));
            _area.SetTextAlignment(DrawingArea_NEU.VAlignment.bottom, DrawingArea_NEU.HAlignment.center);
            // The text sits bottom-aligned 0.05 in real distance above the stack top, so it rests
            // just over the bars.
            _area.DrawText(new XPoint(i + 0.5, top + _area.real_y_distance_to_virtual_y_distance(0.05)), text, TextColor);
        }

        /// <summary>
        /// The line runs from the middle of the first bar to the middle of the second, lifted above
        /// the totals written on top of the bars.
        /// </summary>
        private void draw_line_bar1_to_bar2()
        {
            // Needs the first two slots; with fewer, the line has nowhere to end.
            if (_x_segment_count < 2)
                return;
            // The line ends are raised 0.45 in real distance so the line runs above the total
            // texts instead of through them.
            double lift = _area.real_y_distance_to_virtual_y_distance(0.45);
            // x 0.5 and 1.5 are the centres of the first two slots. The heights come from the two
            // totals set by the caller, not from the bar data.
            XPoint left = new XPoint(0.5, y_of(EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueLeft) + lift);
            XPoint right = new XPoint(1.5, y_of(EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueRight) + lift);
            _area.ChangeColor(TextColor);
            _area.DrawLine(left, right);
            // The line is drawn even without text; only the label is skipped.
            if (string.IsNullOrEmpty(EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeInflationsText))
                return;
            _area.SetFont(BarLabelFontTop ?? PdfConstants.small_font);
            _area.SetTextAlignment(DrawingArea_NEU.VAlignment.bottom, DrawingArea_NEU.HAlignment.center);
            // The text goes midway at x 1.0 and 0.1 above the higher end, so it clears the line
            // whichever side is higher.
            XPoint middle = new XPoint(1.0, Math.Max(left.Y, right.Y) + _area.real_y_distance_to_virtual_y_distance(0.1));
            _area.DrawText(middle, EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeInflationsText, TextColor);
        }

        private void draw_lines()
        {
            PdfCentimeterDrawer_NEU drawer = _area.GetDrawer();
            // The drawer is shared with the rest of the chart, so its pen thickness is saved here
            // and restored after all lines.
            double thickness = drawer.PenThickness;
            drawer.PenThickness = _chart_data.pen_thickness;
            foreach (Line line in _chart_data.GetLines())
            {
                List<XPoint> points = new List<XPoint>();
                List<XPoint> dots = new List<XPoint>();
                List<double> values = line.GetValues();
                int start = 0;
                // Leading zeros are dropped only up to the first non-zero value; any zero after
                // that is drawn.
                if (_chart_data.ignore_first_points_in_line_if_zero)
                    while (start < values.Count && values[start] == 0.0)
                        start++;
                double last = double.NaN;
                for (int i = start; i < values.Count; i++)
                {
                    // A point is left out of the polyline when it differs from the last kept value
                    // by less than that share of it. The first and last points are always kept,
                    // and a kept zero turns this off. With 0.05 and last kept 1000, 1030 is
                    // skipped and 1060 is kept, since the comparison stays against 1000.
                    bool smooth = _chart_data.smooth_mode_percentage > 0 && i > start && i < values.Count - 1 && last != 0.0
                        && Math.Abs(values[i] - last) < Math.Abs(last) * _chart_data.smooth_mode_percentage;
                    XPoint p = new XPoint(x_of_point(i), y_of(values[i]));
                    if (!smooth)
                    {
                        points.Add(p);
                        last = values[i];
                    }
                    // Marker dots use the true position even for points left out, so a dot can sit
                    // off the drawn line.
                    if (line.HasPointAt(i))
                        dots.Add(p);
                }
                if (points.Count == 0)
                    continue;
                _area.ChangeColor(line.GetColor());
                // A polyline needs two points; a single kept point shows only as a dot, and only
                // if HasPointAt marks it.
                if (points.Count > 1)
                    _area.DrawLines(points);
                if (dots.Count > 0)
                    _area.DrawPoints(dots, line.PointColors);
            }
            drawer.PenThickness = thickness;
        }
    }
}
