/*
 * Holds the data a PieChart draws: the slices, legend entries, fonts and a title. Pie is one
 * slice, whose value is clamped to at least 0 and whose colour comes either directly or from a
 * pen's solid back brush. PieChart reads Pies, OutFont for the slice labels and whether Legends is
 * non-empty, and writes each drawn slice's PValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Steuerelemente.Graphics;

namespace Steuerelemente
{
    /// <summary>
    /// Both constructors start with empty Pies and Legends lists, so the chart can read them
    /// without a null check.
    /// </summary>
    internal class PieModel
    {
        public PieModel()
        {
            InFont = new FiPoFont("Verdana", 20);
            OutFont = new FiPoFont("Verdana", 11);
            TitelFont = new FiPoFont("Verdana", 25);

            TextAufPie = false;

            Pies = new List<Pie>();
            Legends = new List<PieLegend>();

        }
        /// <summary>
        /// Only the inner and outer fonts are configurable here. The title font is fixed the same
        /// way as in the default constructor.
        /// </summary>
        public PieModel(FiPoFont inFont, FiPoFont outFont)
        {
            InFont = inFont;
            OutFont = outFont;
            TitelFont = new FiPoFont("Verdana", 25);

            TextAufPie = false;

            Pies = new List<Pie>();
            Legends = new List<PieLegend>();
        }

        public void Add(Pie pie)
        {
            Pies.Add(pie);
        }
        public void AddLegend(PieLegend legent)
        {
            Legends.Add(legent);
        }

        public FiPoFont InFont { get; set; }
        public FiPoFont OutFont { get; set; }
        public FiPoFont TitelFont { get; set; }
        public List<Pie> Pies { get; set; }
        public List<PieLegend> Legends { get; set; }
        public Boolean TextAufPie { get; set; }
        public string Titel { get; set; }
    }
    /// <summary>
    /// Legend entry with pen, text and width. PieChart itself only counts these entries.
    /// </summary>
    internal class PieLegend
    {
        public PieLegend(FiPoPen pen, string text, double width)
        {
            Pen = pen;
            Text = text;
            Width = width;
        }
        public FiPoPen Pen { get; set; }
        public string Text { get; set; }
        public double Width { get; set; }
    }
    /// <summary>
    /// One slice. Value sets its share of the circle, and PValue is filled in by PieChart as a
    /// percentage during drawing.
    /// </summary>
    internal class Pie
    {
        public Pie(Color color, double value, string text)
        {
            Color = color;
            // Negative values become 0, and PieChart skips such slices entirely.
            Value = Math.Max(value, 0);
            Text = text;
        }
        public Pie(FiPoPen pen, double value, string text)
        {
            Pen = pen;
            Value = Math.Max(value, 0);
            Text = text;

            // Only a solid back brush supplies a colour. Any other brush leaves Color at
            // default(Color), which the slice gradient and the hover darkening then use.
            if (pen.PenBackBrush is System.Windows.Media.SolidColorBrush)
                Color = (pen.PenBackBrush as System.Windows.Media.SolidColorBrush).Color;
        }
        public Pie(FiPoPen pen, Double value, string text, string format)
        {
            Pen = pen;
            Value = Math.Max(value, 0);
            Text = text;

            if (pen.PenBackBrush is System.Windows.Media.SolidColorBrush)
                Color = (pen.PenBackBrush as System.Windows.Media.SolidColorBrush).Color;

        }
        public Pie(FiPoPen pen,Double value, string text, string format, string tooltiptext)
        {
            Pen = pen;
            Value = Math.Max(value, 0);
            Text = text;
            Format = format;
            ToolTipText = tooltiptext;

            if (pen.PenBackBrush is System.Windows.Media.SolidColorBrush)
                Color = (pen.PenBackBrush as System.Windows.Media.SolidColorBrush).Color;
        }

        public FiPoPen Pen { get; set; }
        /// <summary>
        /// Percent share written by PieChart while drawing, e.g. 75 for a 270° slice. It stays 0
        /// until the chart has drawn the slice.
        /// </summary>
        public double PValue { get; set; }
        public double Value { get; set; }
        public string Text { get; set; }
        public string Format { get; set; }
        public string ToolTipText { get; set; }
        public Color Color { get; set; }

    }
}
