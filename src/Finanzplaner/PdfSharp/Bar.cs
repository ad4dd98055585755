namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// One bar of a BarLine: its value, and optional texts drawn above the bar and inside it at
    /// its foot.
    /// </summary>
    public class Bar
    {
        public double value;
        public string BarTopText;
        public string BarBottomText;

        public Bar(double value, string bar_top_text = null, string bar_bottom_text = null)
        {
            this.value = value;
            BarTopText = bar_top_text;
            BarBottomText = bar_bottom_text;
        }
    }
}
