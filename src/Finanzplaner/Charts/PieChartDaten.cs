using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;

namespace Finanzplaner.Charts
{
    /// <summary>
    /// The data of one pie chart as the calculators build it: two title lines, the source line,
    /// the number format of the values and the slices in drawing order.
    /// </summary>
    public sealed class PieChartDaten
    {
        public PieChartDaten()
            : this("", "", "")
        {
        }

        public PieChartDaten(string titel1, string titel2, string quelle)
        {
            Titel1 = titel1;
            Titel2 = titel2;
            Quelle = quelle;
            Elemente = new List<PieChartDatenElement>();
        }

        public string Titel1 { get; set; }

        public string Titel2 { get; set; }

        public string Quelle { get; set; }

        /// <summary>
        /// Number format of the slice values.
        /// </summary>
        public string Format { get; set; }

        public List<PieChartDatenElement> Elemente { get; set; }

        /// <summary>
        /// Normal (full pie) or Donought (ring); a new chart is Normal.
        /// </summary>
        public ePieChartTyp ChartTyp { get; set; }

        /// <summary>
        /// Adds a slice after the existing ones; the label also serves as short label.
        /// </summary>
        public void AddElement(string beschriftung, double wert, fpColor farbe)
        {
            Elemente.Add(new PieChartDatenElement()
            {
                Beschriftung = beschriftung,
                BeschriftungKurz = beschriftung,
                Wert = wert,
                Farbe = farbe
            });
        }
    }
}
