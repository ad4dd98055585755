using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of the guarantee simulation: the period and the investment it looks back on, the
    /// two variants, their months and the texts of the report.
    /// </summary>
    public sealed class GarantieSimulationErgebnisse
    {
        public GarantieSimulationErgebnisse()
        {
            Berechnung1 = new GarantieSimulationErgebnisseBerechnung();
            Berechnung2 = new GarantieSimulationErgebnisseBerechnung();
            Monate = new List<GarantieSimulationMonat>();
            MonateSumme = new GarantieSimulationMonat();
        }

        /// <summary>
        /// The months simulated, e.g. "01.2005 - 12.2014"; empty when nothing was simulated.
        /// </summary>
        public string Zeitraum { get; set; } = string.Empty;

        /// <summary>
        /// The indices of the investment mix, when the mix is given.
        /// </summary>
        public string AnlageMix { get; set; } = string.Empty;

        /// <summary>
        /// Annualised volatility of the free investment in percent.
        /// </summary>
        public double Volatilitaet { get; set; }

        /// <summary>
        /// Performance p. a. of the free investment over the period in percent.
        /// </summary>
        public double Wertentwicklung { get; set; }

        public GarantieSimulationErgebnisseBerechnung Berechnung1 { get; set; }

        public GarantieSimulationErgebnisseBerechnung Berechnung2 { get; set; }

        public List<GarantieSimulationMonat> Monate { get; set; }

        /// <summary>
        /// The sums of the payment parts over all months.
        /// </summary>
        public GarantieSimulationMonat MonateSumme { get; set; }

        /// <summary>
        /// Total capital of both variants, month by month; null when nothing was simulated.
        /// </summary>
        public BarChartDescription ChartVergleich { get; set; }

        public string Fazit { get; set; } = string.Empty;

        public string WichtigerHinweis { get; set; } = string.Empty;
    }
}
