using System;

namespace Finanzplaner.HistorischeCharts
{
    /// <summary>
    /// One month of the historical charts: the value of the scenario's capital in each investment
    /// on the reporting date, with the month's payment or withdrawal and their sums so far. The
    /// results also use it as a row of one figure per investment (effective rates, volatilities,
    /// both in percent).
    /// </summary>
    public sealed class HistorischeChartsMonat
    {
        public DateTime Stichtag { get; set; }

        public double Festgeld { get; set; }

        public double Sparbuch { get; set; }

        public double Goldpreis { get; set; }

        /// <summary>
        /// The capital that keeps the purchasing power of the payments (grown with the price index).
        /// </summary>
        public double Inflationsrate { get; set; }

        public double DAX { get; set; }

        public double REX { get; set; }

        public double MSCI_World { get; set; }

        public double MSCI_Europe { get; set; }

        public double Immofonds { get; set; }

        public double Entnahme { get; set; }

        public double Sparrate { get; set; }

        public double SummeEinzahlungen { get; set; }

        public double SummeEntnahmen { get; set; }
    }
}
