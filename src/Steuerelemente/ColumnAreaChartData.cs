using Steuerelemente.Graphics;

namespace Steuerelemente
{
    /// <summary>
    /// One segment of a column: its value, the pen and font it is drawn with and the tooltip text.
    /// With DrawLine set the value is drawn as a point of a line across the columns instead of a
    /// stacked segment.
    /// </summary>
    public sealed class ColumnAreaChartData
    {
        public ColumnAreaChartData(FiPoPen pen, FiPoFont font, double value)
        {
            Pen = pen;
            Font = font;
            Value = value;
            Text = "";
        }

        public ColumnAreaChartData(FiPoPen pen, FiPoFont font, double value, string toolTip)
            : this(pen, font, value)
        {
            ToolTip = toolTip;
        }

        /// <summary>
        /// The tooltip may also be an object that the chart shows in a view of its own, e.g. the
        /// year's GuenstigerpruefungErgebnisse in a RuhestandNetto chart.
        /// </summary>
        public ColumnAreaChartData(FiPoPen pen, FiPoFont font, double value, object toolTip)
            : this(pen, font, value)
        {
            ToolTip = toolTip;
        }

        public ColumnAreaChartData(FiPoPen pen, FiPoFont font, double value, string text, string toolTip)
            : this(pen, font, value, toolTip)
        {
            Text = text ?? "";
        }

        public FiPoPen Pen { get; set; }

        public FiPoFont Font { get; set; }

        public double Value { get; set; }

        /// <summary>
        /// Text shown on the segment instead of the formatted value; "" shows the value.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// A text, or an object the chart shows in a view of its own (see the constructor).
        /// </summary>
        public object ToolTip { get; set; }

        public bool DrawLine { get; set; }
    }
}
