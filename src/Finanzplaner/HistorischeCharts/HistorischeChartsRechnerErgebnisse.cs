using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.HistorischeCharts
{
    /// <summary>
    /// Results of the historical charts: one column per investment, the monthly rows of the
    /// period, the effective rates and volatilities per investment and the course chart.
    /// </summary>
    public sealed class HistorischeChartsRechnerErgebnisse
    {
        public HistorischeChartsRechnerErgebnisse()
        {
            Volatilitaeten = new HistorischeChartsMonat();
            Effektivzinsen = new HistorischeChartsMonat();
            Liste = new List<HistorischeChartsErgebnis>();
            Monate = new List<HistorischeChartsMonat>();
            ChartVerlauf = new BarChartDescription();
        }

        /// <summary>
        /// Annualised volatility per investment in percent.
        /// </summary>
        public HistorischeChartsMonat Volatilitaeten { get; set; }

        /// <summary>
        /// Effective rate p. a. per investment in percent.
        /// </summary>
        public HistorischeChartsMonat Effektivzinsen { get; set; }

        public List<HistorischeChartsErgebnis> Liste { get; set; }

        public List<HistorischeChartsMonat> Monate { get; set; }

        public BarChartDescription ChartVerlauf { get; set; }

        public string Diagrammtitel { get; set; } = string.Empty;

        public string HinweisText { get; set; } = string.Empty;

        /// <summary>
        /// The data state: which series were used and up to which month.
        /// </summary>
        public string Disclaimer { get; set; } = string.Empty;

        /// <summary>
        /// The series left out because their data do not cover the period.
        /// </summary>
        public string Disclaimer2 { get; set; } = string.Empty;

        public string Disclaimer3 { get; set; } = string.Empty;

        public string Disclaimer4 { get; set; } = string.Empty;

        public string Disclaimer5 { get; set; } = string.Empty;

        public string Disclaimer6 { get; set; } = string.Empty;

        public string Disclaimer7 { get; set; } = string.Empty;

        public string Disclaimer8 { get; set; } = string.Empty;

        public string Disclaimer9 { get; set; } = string.Empty;

        public string Disclaimer10 { get; set; } = string.Empty;
    }
}
