using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// One slice of a pie chart: its value, label text and colour; PieChart sets Percent (the
    /// value's share of the total) while drawing.
    /// </summary>
    public class DataPoint
    {
        public double YAxisValue;
        public string Text;
        public XColor Color;
        public double Percent;

        public DataPoint(double yAxisValue, string text = null)
        {
            YAxisValue = yAxisValue;
            Text = text;
        }
    }
}
