using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Daten der Vertragsansicht des Ruhestandsdisplays: eine Zeile je Vertrag (Vorsorge, Ausgabe
    /// oder Darlehen), die das Diagramm und der Ausdruck als Balken über die Jahre zeichnen.
    /// </summary>
    public sealed class RuhestandsdisplayChart
    {
        public RuhestandsdisplayChart()
        {
            Vertraege = new List<RuhestandsdisplayChartVertrag>();
        }

        /// <summary>
        /// Die Verträge in der Reihenfolge der Zeilen (die erste Zeile liegt unten).
        /// </summary>
        public List<RuhestandsdisplayChartVertrag> Vertraege { get; set; }
    }
}
