using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.HistorischeCharts
{
    /// <summary>
    /// One column of the historical charts: an investment (or the sum paid in) with its value at
    /// the end of the period, its effective rate and volatility as display texts, and its colour.
    /// </summary>
    public sealed class HistorischeChartsErgebnis
    {
        public string Beschriftung { get; set; } = string.Empty;

        public double Wert { get; set; }

        /// <summary>
        /// Effective rate p. a. as text, e.g. "5,12 %"; empty for the columns of payments.
        /// </summary>
        public string Effektivzins { get; set; } = string.Empty;

        /// <summary>
        /// Annualised volatility of the monthly changes as text; empty for the columns of payments.
        /// </summary>
        public string Volatitaet { get; set; } = string.Empty;

        /// <summary>
        /// Tooltip text of the column.
        /// </summary>
        public string TTT { get; set; } = string.Empty;

        public fpColor Farbe { get; set; } = fpColors.Blue;
    }
}
