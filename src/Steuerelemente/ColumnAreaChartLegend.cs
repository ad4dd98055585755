using Steuerelemente.Graphics;

namespace Steuerelemente
{
    /// <summary>
    /// Legend entry of a column chart: the label and the pen of the series it names.
    /// </summary>
    public sealed class ColumnAreaChartLegend
    {
        public ColumnAreaChartLegend(string beschriftung, FiPoPen pen)
        {
            Beschriftung = beschriftung;
            Pen = pen;
        }

        public string Beschriftung { get; set; }

        public FiPoPen Pen { get; set; }
    }
}
