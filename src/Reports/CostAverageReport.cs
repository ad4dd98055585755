/*
 * Prints the cost-average comparison. The constructor feeds the stored inputs to a new
 * CostAverageRechner and computes it, and Render reads the inputs and the results of the two
 * investors. A headline always prints. The input values, the January-to-May purchase table and the
 * result table print only with the cost-average option, and the notes only with their own option.
 * Abschliessen then completes the document.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie;

namespace Reports
{
    /// <summary>
    /// The report of the Cost-Average-Effekt: the prices from January to May, what investor A
    /// (fixed units or one payment) and investor B (fixed amount each month) buy, their totals at
    /// the sale in June, and the notes.
    /// </summary>
    internal sealed class CostAverageReport : RechnerTabellenReport
    {
        /// <summary>
        /// These month labels head the purchase rows. Their count decides how many entries of each
        /// investor's Zeilen are read, so each Zeilen must hold at least five.
        /// </summary>
        private static readonly string[] Monate = { "Januar", "Februar", "März", "April", "Mai" };

        private readonly CostAverageRechner rechner = new CostAverageRechner();

        internal CostAverageReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Cost-Average-Effekt")
        {
            // The inputs must be set before Berechnen, which fills Ergebnis with AnlegerA and
            // AnlegerB.
            rechner.Eingaben = daten.CostAverageRechnerEingaben;
            rechner.Berechnen();
        }

        internal DWrapper Render(costaverage_print_object po)
        {
            CostAverageEingaben e = rechner.Eingaben;
            CostAverageErgebnisVariante a = rechner.Ergebnis.AnlegerA;
            CostAverageErgebnisVariante b = rechner.Ergebnis.AnlegerB;
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Cost-Average-Effekt", currentY, draw));

            if (po.is_option_set(CostAverageEffectPrintStrings._print_cost_average_effect_str))
            {
                Werte("Eingaben", new[]
                {
                    new[] { "Investition je Kaufmonat", e.Investition.toEuroString() },
                    new[] { "Verkaufskurs Juni", e.Verkauf.toEuroString() },
                    new[] { "Garantie", CABeitragsoptionenConverter.Convert(e.Beitragsoption) },
                });
                // Six columns: month and price, then amount and units for A, then the same for B.
                // The price is taken from A's row only. The heading row is placed in front of the
                // five month rows, and units are formatted with four decimals (N4) in the current
                // culture.
                Tabelle("Käufe", new List<double> { 2.5, 2.4, 2.9, 2.9, 2.9, 2.9 },
                    new[] { new[] { "Monat", "Kurs", "Investition A", "Anteile A", "Investition B", "Anteile B" } }.Concat(Enumerable.Range(0, Monate.Length).Select(i => new[]
                    {
                        Monate[i], a.Zeilen[i].Kurs.toEuroString(), a.Zeilen[i].Investition.toEuroString(), a.Zeilen[i].Anteil.ToString("N4"),
                        b.Zeilen[i].Investition.toEuroString(), b.Zeilen[i].Anteil.ToString("N4"),
                    })).ToList(), true);
                // The result rows compare A and B column by column, with B labelled as the
                // cost-average investor.
                Tabelle("Ergebnis", new List<double> { 6.5, 5.0, 5.0 }, new[]
                {
                    new[] { "", "Anleger A", "Anleger B (Cost-Average)" },
                    new[] { "Investiert", a.SummeInvestition.toEuroString(), b.SummeInvestition.toEuroString() },
                    new[] { "Anteile", a.SummeAnteile.ToString("N4"), b.SummeAnteile.ToString("N4") },
                    new[] { "Durchschnittskurs", a.Durchschnittskurs.toEuroString(), b.Durchschnittskurs.toEuroString() },
                    new[] { "Verkaufswert", a.Verkaufswert.toEuroString(), b.Verkaufswert.toEuroString() },
                    new[] { "Gewinn", a.Gewinn.toEuroString(), b.Gewinn.toEuroString() },
                    new[] { "Rendite", a.Rendite.toProzentString(), b.Rendite.toProzentString() },
                }, true);
            }
            // The notes depend only on their own option, so they can print without the calculation
            // tables.
            if (po.is_option_set(CostAverageEffectPrintStrings._print_notizen_str))
                Text("Notizen", e.Notizen);
            return Abschliessen(po, "Cost-Average-Effekt");
        }
    }
}
