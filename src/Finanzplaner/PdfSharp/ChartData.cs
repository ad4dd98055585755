using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// The data of a chart: x labels, bar series (stacked per x position) and line series, plus
    /// the drawing switches the charts read.
    /// </summary>
    public class ChartData
    {
        private readonly List<string> _x_labels = new List<string>();
        private readonly List<BarLine> _bar_lines = new List<BarLine>();
        private readonly List<Line> _lines = new List<Line>();

        /// <summary>Every x label is drawn, even when they do not fit side by side.</summary>
        public bool force_drawing_every_label;
        /// <summary>The highest value is multiplied by this before the y axis is scaled.</summary>
        public double adjust_highest_value_factor = 1.0;
        /// <summary>Legend entries in reverse order (top of the stack first).</summary>
        public bool reverse_label_order;
        public bool use_big_label_font;
        public bool label_x_axis = true;
        public bool draw_small_lines;
        public bool draw_lines_for_empty_labels = true;
        public bool draw_x_labels_direct_under_small_lines;
        /// <summary>Non-empty x labels are spaced from the last written one instead of every n-th position.</summary>
        public bool use_center_label_workaround;
        public bool draw_line_points_left_of_bar;
        public bool ignore_first_points_in_line_if_zero;
        public bool transparent_background;
        public double pen_thickness = 0.03;
        /// <summary>A line point that differs from the last drawn one by less than this share is left out.</summary>
        public double smooth_mode_percentage;
        public XFont headline_font = PdfConstants.bold_font;
        public XFont bar_label_font_center;
        /// <summary>How the value above each bar stack is written; undefined writes none.</summary>
        public eBarLabelType TextTopType;

        /// <summary>1-based x position to highlight (0: none), and its two colours.</summary>
        public int _highlight_bar;
        public XColor _highlight_color = XColors.LightYellow;
        public XColor _highlight_color_2 = XColors.LightGoldenrodYellow;

        public ChartData()
        {
        }

        /// <summary>
        /// Takes the label type from the description (the value above the bars, if it asks for
        /// one). With fill the description's bars, lines and x labels come in too; otherwise the
        /// caller adds them. text_in_bars writes each bar's TextinBalken inside the bar.
        /// </summary>
        public ChartData(BarChartDescription description, bool fill = false, eBarLabelType text_top_type = eBarLabelType.undefined, bool text_in_bars = false)
        {
            TextTopType = text_top_type != eBarLabelType.undefined || !description.TextTop
                ? text_top_type : (eBarLabelType)(int)description.TextTopType;
            if (!fill)
                return;
            foreach (BarSequence sequence in description.BarSequences)
            {
                BarLine bar_line = new BarLine(BrushFactory.ToXColorOrGray(sequence.DefaultBackgroundColorVerlauf ?? sequence.DefaultBackgroundColor), sequence.BeschriftungLegende);
                foreach (BarEntry entry in sequence.EntriesList)
                    bar_line.Add(new Bar(entry.Value, null, text_in_bars ? entry.TextinBalken : null));
                AddBarLine(bar_line);
            }
            foreach (LineSequence sequence in description.LineSequences)
            {
                Line line = new Line(BrushFactory.ToXColorOrGray(sequence.DefaultForegroundColor ?? sequence.DefaultBackgroundColorVerlauf), sequence.BeschriftungLegende);
                foreach (LineEntry entry in sequence.EntriesList)
                    line.Add(entry.Value);
                AddLine(line);
            }
            foreach (XAxisTextEntry entry in description.XAxisSequence.EntriesList)
                AddXLabel(entry.Value);
            if (description.XAxisSequence.EntriesList.Count == 0)
                foreach (XAxisDateEntry entry in description.XAxisDateSequence.EntriesList)
                    AddXLabel(entry.Value.ToShortDateString());
        }

        public void AddXLabel(string label)
        {
            _x_labels.Add(label);
        }

        public void AddBarLine(BarLine bar_line)
        {
            _bar_lines.Add(bar_line);
        }

        public void AddLine(Line line)
        {
            _lines.Add(line);
        }

        public List<string> GetXLabels() => _x_labels;

        public List<BarLine> GetBarLines() => _bar_lines;

        public List<Line> GetLines() => _lines;

        /// <summary>The number of x positions: the longest series or the label count.</summary>
        public int GetMaxXValueCount()
        {
            int count = _x_labels.Count;
            foreach (BarLine bl in _bar_lines)
                count = Math.Max(count, bl.GetValues().Count);
            foreach (Line l in _lines)
                count = Math.Max(count, l.GetValues().Count);
            return count;
        }

        /// <summary>Sum of the positive (resp. negative) bar values at x position i.</summary>
        public double GetStackSum(int i, bool positive)
        {
            double sum = 0.0;
            foreach (BarLine bl in _bar_lines)
            {
                if (i < bl.GetValues().Count)
                {
                    double v = bl.GetValues()[i].value;
                    if (positive ? v > 0 : v < 0)
                        sum += v;
                }
            }
            return sum;
        }

        public double GetHighestValue()
        {
            double max = 0.0;
            for (int i = 0; i < GetMaxXValueCount(); i++)
                max = Math.Max(max, GetStackSum(i, true));
            foreach (Line l in _lines)
                if (l.GetValues().Count > 0)
                    max = Math.Max(max, l.GetValues().Max());
            return max;
        }

        public double GetLowestValue()
        {
            double min = 0.0;
            for (int i = 0; i < GetMaxXValueCount(); i++)
                min = Math.Min(min, GetStackSum(i, false));
            foreach (Line l in _lines)
                if (l.GetValues().Count > 0)
                    min = Math.Min(min, l.GetValues().Min());
            return min;
        }
    }
}
