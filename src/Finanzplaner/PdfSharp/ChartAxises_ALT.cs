using System;
using System.Collections.Generic;
using System.Globalization;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// The axes of the charts derived from ChartBase_ALT: a y axis with round steps between its
    /// lowest and highest value (grid lines and value labels to the left of the area), and the x
    /// labels under the segments. The area's virtual y runs from 0 (the axis minimum) to
    /// GetMaxHeight().
    /// </summary>
    public class ChartAxises_ALT
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        private readonly DrawingArea_NEU _area;
        private readonly ChartData _chart_data;
        private readonly int _x_segment_count;
        private readonly XColor _text_color;
        private double _min;
        private double _max = 1.0;
        private double _step = 1.0;

        public ChartAxises_ALT(DrawingArea_NEU area, ChartData chart_data, int x_segment_count, XColor text_color)
        {
            _text_color = text_color;
            _area = area;
            _chart_data = chart_data;
            _x_segment_count = x_segment_count;
        }

        /// <summary>The lowest value of the axis (0 unless negatives or a minimum are shown).</summary>
        public double Min => _min;

        /// <summary>Height of the axis in values: highest minus lowest axis value.</summary>
        public double GetMaxHeight() => _max - _min;

        /// <summary>Distance in values from the bottom of the axis up to zero.</summary>
        public double get_y_offset_till_zero() => -_min;

        /// <summary>
        /// Axis from lowest to highest in about five round steps (1, 2, 2.5 or 5 times a power of
        /// ten). Example: 0 to 870 gives steps of 200 up to 1,000.
        /// </summary>
        public void calculate_y_axis(double lowest, double highest)
        {
            if (highest <= lowest)
                highest = lowest + 1.0;
            double raw = (highest - lowest) / 5.0;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            _step = 10 * magnitude;
            foreach (double f in new[] { 1.0, 2.0, 2.5, 5.0 })
            {
                if (f * magnitude >= raw)
                {
                    _step = f * magnitude;
                    break;
                }
            }
            _max = Math.Ceiling(highest / _step - 1e-9) * _step;
            _min = Math.Floor(lowest / _step + 1e-9) * _step;
            if (_max <= _min)
                _max = _min + _step;
        }

        /// <summary>
        /// Recalculates the axis for the highest value; it starts at the lower of its current
        /// minimum and min_percent % of the highest value, so no value sits below the axis.
        /// </summary>
        public void calculate_y_axis_test(double highest, double min_percent)
        {
            calculate_y_axis(Math.Min(_min, highest * min_percent / 100.0), highest);
        }

        public void Draw()
        {
            PdfCentimeterDrawer_NEU drawer = _area.GetDrawer();
            _area.SetVirtualSize(_x_segment_count, GetMaxHeight());
            XFont font = _chart_data.use_big_label_font ? PdfConstants.not_so_small_font : PdfConstants.small_font;
            _area.SetFont(font);
            double thickness = drawer.PenThickness;
            drawer.PenThickness = 0.01;

            // grid lines and value labels
            string format = _step < 1.0 ? "N2" : "N0";
            double label_gap = _area.real_x_distance_to_virtual_x_distance(0.1);
            _area.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.right);
            for (double v = _min; v <= _max + _step / 1000.0; v += _step)
            {
                double y = v - _min;
                _area.ChangeColor(XColors.LightGray);
                _area.DrawLine(new XPoint(0, y), new XPoint(_x_segment_count, y));
                _area.DrawText(new XPoint(-label_gap, y), v.ToString(format, German), _text_color);
            }

            // axis lines: left and at zero
            _area.ChangeColor(_text_color);
            _area.DrawLine(new XPoint(0, 0), new XPoint(0, GetMaxHeight()));
            double zero = Math.Max(0.0, -_min);
            _area.DrawLine(new XPoint(0, zero), new XPoint(_x_segment_count, zero));

            if (_chart_data.label_x_axis)
                DrawXLabels(font);

            drawer.PenThickness = thickness;
        }

        /// <summary>
        /// Labels centred under their segment (or under the segment's left tick with
        /// draw_x_labels_direct_under_small_lines). Unless force_drawing_every_label is set, only
        /// every n-th label is written so that they do not overlap.
        /// </summary>
        private void DrawXLabels(XFont font)
        {
            List<string> labels = _chart_data.GetXLabels();
            if (labels.Count == 0)
                return;
            PdfCentimeterDrawer_NEU drawer = _area.GetDrawer();
            double widest = 0.0;
            // Widths in cm, as the segment width: MeasureStringExact would give points.
            foreach (string l in labels)
                widest = Math.Max(widest, drawer.MeasureTextWidth(l ?? ""));
            double segment = _area.virtual_x_distance_to_real_x_distance(1.0);
            int every = _chart_data.force_drawing_every_label ? 1 : Math.Max(1, (int)Math.Ceiling((widest + 0.1) / segment));

            double below = _area.real_y_distance_to_virtual_y_distance(0.1);
            double tick = _area.real_y_distance_to_virtual_y_distance(0.1);
            _area.SetTextAlignment(DrawingArea_NEU.VAlignment.top, DrawingArea_NEU.HAlignment.center);
            int last_drawn = -1;
            for (int i = 0; i < labels.Count; i++)
            {
                double x = _chart_data.draw_x_labels_direct_under_small_lines ? i : i + 0.5;
                bool empty = string.IsNullOrEmpty(labels[i]);
                if (_chart_data.draw_small_lines && (!empty || _chart_data.draw_lines_for_empty_labels))
                {
                    _area.ChangeColor(_text_color);
                    _area.DrawLine(new XPoint(i, 0), new XPoint(i, -tick));
                }
                if (empty)
                    continue;
                // With use_center_label_workaround the spacing counts from the last written
                // label, so sparse labels (most of them empty) are not lost to the i % every grid.
                bool draw = _chart_data.use_center_label_workaround && every > 1
                    ? last_drawn < 0 || (i - last_drawn) * segment >= widest + 0.1
                    : i % every == 0;
                if (draw)
                {
                    _area.DrawText(new XPoint(x, -below), labels[i], _text_color);
                    last_drawn = i;
                }
            }
        }
    }
}
