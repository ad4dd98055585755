/*
 * Prints the cost comparison of up to three calculations held by the case's KostenRechner, which
 * the constructor computes again. Render keeps only the calculations that have payments, in
 * nummern, and builds every side-by-side table from that list with the helpers name and zeile, so
 * the columns, widths and headers always match it. The year tables come from Jahre, which reads
 * the yearly sums that the calculator keeps for all three calculations, plus the monthly capital
 * of the chosen one. Fazit, notice and notes follow their options before Abschliessen.
 */
using System;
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
    /// The report of the Kostenrechner: the inputs of the computed calculations side by side,
    /// their payments, costs, taxes, payout and returns, a year table per calculation, the
    /// conclusion, the notice and the notes.
    /// </summary>
    internal sealed class KostenrechnerReport : RechnerTabellenReport
    {
        private readonly KostenRechner rechner;

        internal KostenrechnerReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Kostenrechner")
        {
            // The case's own calculator object is used and computed again here, not a new one as
            // in the other reports.
            rechner = daten.KostenRechner;
            rechner.Berechnen();
        }

        internal DWrapper Render(kostenrechner_print_object po)
        {
            KostenRechnerBerechnung[] alle = { rechner.Berechnung1, rechner.Berechnung2, rechner.Berechnung3 };
            // Only the calculations that were computed (those with a term and payments), as in the view.
            List<int> nummern = Enumerable.Range(0, 3).Where(i => alle[i].Ergebnisse.Zahlungen.Count > 0).ToList();
            // An empty label falls back to the position, so an unnamed second calculation prints
            // as Berechnung 2.
            Func<int, string> name = i => string.IsNullOrEmpty(alle[i].Eingaben.Bezeichnung) ? "Berechnung " + (i + 1) : alle[i].Eingaben.Bezeichnung;
            // Builds one row: the label followed by one value per computed calculation, in nummern
            // order.
            Func<string, Func<KostenRechnerBerechnung, string>, string[]> zeile = (text, wert) => new[] { text }.Concat(nummern.Select(i => wert(alle[i]))).ToArray();
            // The label column shrinks by 3.5 for each calculation so the total stays 16.5; for
            // example, 3 calculations give 6.0 + 3 × 3.5, and one gives 13.0 + 3.5.
            var breiten = new List<double> { 16.5 - 3.5 * nummern.Count };
            breiten.AddRange(nummern.Select(i => 3.5));
            string[] kopf = new[] { "" }.Concat(nummern.Select(name)).ToArray();
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Kostenrechner", currentY, draw));

            // With no computed calculation, the two comparison tables are left out, since they
            // would have no value columns.
            if (nummern.Count > 0 && po.is_option_set(KostenrechnerPrintStrings._print_berechnungsvorgaben))
                Tabelle(KostenrechnerPrintStrings._print_berechnungsvorgaben, breiten, new[]
                {
                    kopf,
                    zeile("Einmalanlage", b => b.Eingaben.Einmalanlage.toEuroString()),
                    zeile("Monatliche Sparrate", b => b.Eingaben.Sparrate.toEuroString()),
                    zeile("Dynamik", b => b.Eingaben.Dynamik.toProzentString()),
                    zeile("Laufzeit", b => b.Eingaben.Laufzeit + " Jahre"),
                    zeile("Rendite vor Kosten", b => b.Eingaben.Rendite.toProzentString()),
                }, true);

            if (nummern.Count > 0 && po.is_option_set(KostenrechnerPrintStrings._print_ergebnisse))
                Tabelle(KostenrechnerPrintStrings._print_ergebnisse, breiten, new[]
                {
                    kopf,
                    zeile("Einzahlungen", b => b.Ergebnisse.Einzahlungen.toEuroString()),
                    zeile("Kapital ohne Kosten", b => b.Ergebnisse.KapitalOhneKosten.toEuroString()),
                    zeile("Kosten", b => b.Ergebnisse.Kosten.toEuroString()),
                    zeile("Vertragsguthaben", b => b.Ergebnisse.Vertragsguthaben.toEuroString()),
                    zeile("Steuern", b => b.Ergebnisse.Steuern.toEuroString()),
                    zeile("Auszahlung nach Steuern", b => b.Ergebnisse.Auszahlung.toEuroString()),
                    zeile("Rendite nach Kosten", b => b.Ergebnisse.RenditeNachKosten.toProzentString()),
                    zeile("Rendite nach Steuern", b => b.Ergebnisse.RenditeNachSteuern.toProzentString()),
                    zeile("Effektivkosten (%-Punkte)", b => b.Ergebnisse.Effektivkosten.ToString("0.00")),
                }, true);

            string[] detail = { KostenrechnerPrintStrings.KostenrechnerDetailsTabellen._print_berechnung1_str,
                KostenrechnerPrintStrings.KostenrechnerDetailsTabellen._print_berechnung2_str,
                KostenrechnerPrintStrings.KostenrechnerDetailsTabellen._print_berechnung3_str };
            // Only computed calculations whose own option is checked get a table; detail is
            // indexed by the calculation's position, not by its place in nummern.
            foreach (int i in nummern.Where(i => po.is_option_set(detail[i])))
                Jahrestabelle(name(i), new List<double> { 1.5, 3.0, 3.0, 3.0, 3.0, 3.0 }, new[] { "Jahr", "Einzahlung", "Zinsen", "Kosten", "Steuern", "Kapital" },
                    Jahre(i, alle[i].Ergebnisse).ToList(), null);

            if (nummern.Count > 0 && po.is_option_set(KostenrechnerPrintStrings.KostenrechnerDiagramme._print_diagramm_verlauf_str))
            {
                // The chart spans the longest calculation in whole years, so 60 and 120 payments
                // give 10. Index j * 12 + 11 is the last month of year j + 1, so for the
                // 60-payment calculation year 8 reads min(95, 59) = 59.
                int jahre = nummern.Max(i => alle[i].Ergebnisse.Zahlungen.Count / 12);
                // The capital at the end of each year; a shorter calculation keeps its last value.
                Diagramm(KostenrechnerPrintStrings.KostenrechnerDiagramme._print_diagramm_verlauf_str, Enumerable.Range(1, jahre).Select(j => j.ToString()),
                    nummern.Select(i => new KeyValuePair<string, IEnumerable<double>>(name(i), Enumerable.Range(0, jahre)
                        .Select(j => alle[i].Ergebnisse.Zahlungen[Math.Min(j * 12 + 11, alle[i].Ergebnisse.Zahlungen.Count - 1)].Kapital))).ToList());
            }

            if (po.is_option_set(KostenrechnerPrintStrings._print_fazit_str))
                Text(KostenrechnerPrintStrings._print_fazit_str, rechner.Ergebnisse.Fazit);
            if (po.is_option_set(KostenrechnerPrintStrings._print_wichtiger_hinweis_str))
                Text(KostenrechnerPrintStrings._print_wichtiger_hinweis_str, rechner.Ergebnisse.WichtigerHinweis);
            if (po.is_option_set(KostenrechnerPrintStrings._print_Notizen_str))
                Text(KostenrechnerPrintStrings._print_Notizen_str, rechner.Notizen);
            return Abschliessen(po, "Kostenrechner");
        }

        /// <summary>
        /// One row per year of calculation i (0 to 2): the year's sums and the capital at its end.
        /// </summary>
        private IEnumerable<string[]> Jahre(int i, KostenRechnerBerechnungErgebnisse e)
        {
            // Stops at the calculation's full years and at the number of years the calculator
            // lists; for example, 30 payments give two rows, and the last six months get none.
            for (int j = 0; j < e.Zahlungen.Count / 12 && j < rechner.Ergebnisse.Jahre.Count; j++)
            {
                KostenRechnerErgebnisseJahr jahr = rechner.Ergebnisse.Jahre[j];
                // The yearly sums sit in numbered fields for the three calculations; any i other
                // than 0 or 1 reads the third set.
                double[] werte = i == 0 ? new[] { jahr.Einzahlung1, jahr.Zinsen1, jahr.Kosten1, jahr.Steuern1 }
                    : i == 1 ? new[] { jahr.Einzahlung2, jahr.Zinsen2, jahr.Kosten2, jahr.Steuern2 }
                    : new[] { jahr.Einzahlung3, jahr.Zinsen3, jahr.Kosten3, jahr.Steuern3 };
                // The capital is read at index j * 12 + 11, the last month of the year, which the
                // loop bound keeps below the payment count.
                yield return new[] { (j + 1).ToString() }.Concat(werte.Select(w => w.toEuroString()))
                    .Concat(new[] { e.Zahlungen[j * 12 + 11].Kapital.toEuroString() }).ToArray();
            }
        }
    }
}
