using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Result of one variant of the guarantee simulation at the end of the term. Amounts in euro,
    /// rates and shares in percent.
    /// </summary>
    public sealed class GarantieSimulationErgebnisseBerechnung
    {
        /// <summary>
        /// Lump sum plus all monthly payments.
        /// </summary>
        public double SummeBeitraege { get; set; }

        /// <summary>
        /// The guaranteed amount at the end of the term: the guarantee level of the payments.
        /// </summary>
        public double SummeGarantieniveau { get; set; }

        /// <summary>
        /// Capital at the end of the term (free investment plus covering fund).
        /// </summary>
        public double AblaufleistungMitBarwert { get; set; }

        /// <summary>
        /// Capital at the end of the term less the payments; negative for a loss.
        /// </summary>
        public double UeberschussAufEinzahlung { get; set; }

        /// <summary>
        /// How far the capital at the end of the term could fall before it reaches the payments,
        /// in percent of that capital; negative when it is already below them.
        /// </summary>
        public double VerkraftbarerVerlustInProzentAufEinzahlung { get; set; }

        /// <summary>
        /// How far the capital at the end of the term could fall before it reaches the guaranteed
        /// amount, in percent of that capital.
        /// </summary>
        public double VerkraftbarerVerlustInProzentAufGarantie { get; set; }

        /// <summary>
        /// Effective rate p. a. of the payments, before taxes and costs.
        /// </summary>
        public double Effektivzins { get; set; }

        /// <summary>
        /// Monthly split of the payment into free part and guarantee part; null unless the
        /// inputs ask for it (ZeigeChartBeitrag).
        /// </summary>
        public BarChartDescription ChartAnteilBeitrag { get; set; }

        /// <summary>
        /// Capital of the free investment, of the covering fund and in total, month by month.
        /// </summary>
        public BarChartDescription ChartVerlaufKapital { get; set; }
    }
}
