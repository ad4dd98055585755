using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Charts;
using Steuerelemente;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of one calculation of the cost calculator (KostenRechnerBerechnung.Ergebnisse): the
    /// monthly payment rows, the contract value at the end, the tax kinds offered in the tax
    /// window, the course chart and the two pies (costs by kind, gains). The view model builds the
    /// detail window's charts (Grafik, GrafikKosten) from them right before opening it.
    /// </summary>
    public sealed class KostenRechnerBerechnungErgebnisse
    {
        /// <summary>
        /// Every list exists from the start, so the view model's checks (Zahlungen.Count) and the
        /// tax window never meet a null list.
        /// </summary>
        public KostenRechnerBerechnungErgebnisse()
        {
            Zahlungen = new List<KostenRechnerErgebnisseZahlung>();
            SteuerListe = new List<string>();
            PieAufteilungKosten = new PieChartDaten();
            PieAufteilungGewinne = new PieChartDaten();
            ChartVerlauf = new BarChartDescription();
        }

        /// <summary>
        /// One row a month: contribution and fee paid in, tax on the advance lump sum and the
        /// capital after the month. The last row's Kapital is the contract value at the end.
        /// </summary>
        public List<KostenRechnerErgebnisseZahlung> Zahlungen { get; set; }

        /// <summary>
        /// The contract value at the end of the calculation; prefills the maturity value the
        /// yield is recalculated from.
        /// </summary>
        public double Vertragsguthaben { get; set; }

        /// <summary>
        /// Everything paid into the contract: one-off payment, contributions and extra payments.
        /// </summary>
        public double Einzahlungen { get; set; }

        /// <summary>
        /// All costs over the term, the fees paid beside the contract included.
        /// </summary>
        public double Kosten { get; set; }

        public double Steuern { get; set; }

        /// <summary>
        /// The contract value the same payments would reach at the same return without any cost.
        /// </summary>
        public double KapitalOhneKosten { get; set; }

        /// <summary>
        /// The payout after the taxes due at the end (the last payment row's Kapital).
        /// </summary>
        public double Auszahlung { get; set; }

        /// <summary>
        /// Effective return a year in percent of what the customer pays (contributions, fees and,
        /// after taxes, the tax on the advance lump sum paid beside the contract) against the
        /// payout, once for the same contract without taxes and once after taxes.
        /// </summary>
        public double RenditeNachKosten { get; set; }
        public double RenditeNachSteuern { get; set; }

        /// <summary>
        /// Reduction in yield by costs: the return before costs minus RenditeNachKosten, in
        /// percentage points.
        /// </summary>
        public double Effektivkosten { get; set; }

        /// <summary>
        /// The tax kinds the tax window offers for this calculation.
        /// </summary>
        public List<string> SteuerListe { get; set; }

        public BarChartDescription ChartVerlauf { get; set; }
        public PieChartDaten PieAufteilungKosten { get; set; }
        public PieChartDaten PieAufteilungGewinne { get; set; }

        /// <summary>
        /// The course chart of the details window, set by the view model from ChartVerlauf.
        /// </summary>
        public LineAreaChartModel Grafik { get; set; }

        /// <summary>
        /// The cost pie of the details window, set by the view model from PieAufteilungKosten.
        /// </summary>
        internal PieModel GrafikKosten { get; set; }
    }
}
