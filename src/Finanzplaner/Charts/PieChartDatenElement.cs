using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Charts
{
    /// <summary>
    /// One slice of a pie chart: its value, label, short label, tooltip and colour.
    /// </summary>
    public sealed class PieChartDatenElement
    {
        public string Beschriftung { get; set; }

        public string BeschriftungKurz { get; set; }

        public string ToolTip { get; set; }

        public double Wert { get; set; }

        public fpColor Farbe { get; set; }
    }
}
