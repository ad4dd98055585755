using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis der Altersrenten-Prognose: Entgeltpunkte, Rentenwert und Altersrente brutto,
    /// Steuern, KVdR und Nettorente des ersten vollen Rentenjahres (aus der Günstigerprüfung),
    /// die Rentenformel als Text und das Diagramm.
    /// </summary>
    public sealed class RentenberechnungErgebnis
    {
        public RentenberechnungErgebnis()
        {
            GPErgebnisse = new GuenstigerpruefungErgebnisse();
            DiagrammDaten = new BarChartDescription();
            Rentenformel = string.Empty;
        }

        /// <summary>Entgeltpunkte zum Rentenbeginn (bisherige, künftige und Zurechnung).</summary>
        public double Entgeltpunkte { get; set; }

        public double Rentenwert { get; set; }

        public double Zugangsfaktor { get; set; }

        /// <summary>Faktor der angenommenen Rentensteigerung bis zum Rentenbeginn (1 ohne).</summary>
        public double Steigerungsfaktor { get; set; }

        /// <summary>Monatliche Altersrente brutto zum Rentenbeginn.</summary>
        public double AltersRente { get; set; }

        public double Regelaltersrente { get; set; }

        public double Steuern { get; set; }

        public double KVdR { get; set; }

        public double NettoRente { get; set; }

        public double NettoRenteHeutigeKaufkraft { get; set; }

        public string Rentenformel { get; set; }

        public GuenstigerpruefungErgebnisse GPErgebnisse { get; set; }

        public BarChartDescription DiagrammDaten { get; set; }
    }
}
