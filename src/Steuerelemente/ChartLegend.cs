using Steuerelemente.Graphics;

namespace Steuerelemente
{
    /// <summary>
    /// One legend entry of a chart: the text and the pen its colour box is drawn with.
    /// </summary>
    public sealed class ChartLegend
    {
        public string Text { get; set; }

        public FiPoPen Pen { get; set; }
    }
}
