/*
 * Prints the historical charts. The constructor hands the saved chart inputs to a
 * HistorischeChartsRechner and computes it. Render draws the headline and then, for each checked
 * option, the summary with its texts, a month table and the joined disclaimers, before
 * Abschliessen adds the cover and frame.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.HistorischeCharts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// The report of the historical charts: per investment the final value, effective rate and
    /// volatility of the chosen plan over the period, the values per month and the disclaimers.
    /// </summary>
    internal sealed class HistorischeChartsReport : RechnerTabellenReport
    {
        /// <summary>
        /// Created with the report and computed once in the constructor, so Render only reads
        /// Ergebnisse.
        /// </summary>
        private readonly HistorischeChartsRechner rechner = new HistorischeChartsRechner();

        internal HistorischeChartsReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Historische Charts")
        {
            rechner.Eingaben = daten.HistorischeCharts;
            rechner.Berechnen();
        }

        internal DWrapper Render(historischcharts_print_object po)
        {
            HistorischeChartsRechnerErgebnisse r = rechner.Ergebnisse;
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Historische Charts", currentY, draw));
            if (po.is_option_set(historischcharts_print_object._print_zusammenfassung_str))
            {
                Text("Berechnung", r.Diagrammtitel);
                // One row per entry of r.Liste below a header row; the rate and the volatility are
                // used as the strings the result already holds, and only the value is formatted
                // here.
                Tabelle("Zusammenfassung", new List<double> { 7.5, 3.0, 3.0, 3.0 },
                    new[] { new[] { "Anlage", "Wert", "Effektivzins", "Volatilität" } }.Concat(r.Liste.Select(e => new[] { e.Beschriftung, e.Wert.toEuroString(), e.Effektivzins, e.Volatitaet })).ToList(),
                    true);
                Text("Hinweis", r.HinweisText);
            }
            // Skipped when there are no months, so an empty period prints no table heading; the
            // ten columns follow the fixed series order of the header.
            if (po.is_option_set(historischcharts_print_object._print_tabelle_str) && r.Monate.Count > 0)
                Jahrestabelle("Tabelle", new List<double> { 1.9, 1.6, 1.6, 1.6, 1.6, 1.6, 1.6, 1.6, 1.6, 1.7 },
                    new[] { "Monat", "Festgeld", "Sparbuch", "Gold", "DAX", "REX", "MSCI World", "MSCI Europe", "Immofonds", "Einzahlungen" },
                    r.Monate.Select(m => new[]
                    {
                        m.Stichtag.ToString("MM.yyyy"), m.Festgeld.toEuroStringOhneCents(), m.Sparbuch.toEuroStringOhneCents(), m.Goldpreis.toEuroStringOhneCents(),
                        m.DAX.toEuroStringOhneCents(), m.REX.toEuroStringOhneCents(), m.MSCI_World.toEuroStringOhneCents(), m.MSCI_Europe.toEuroStringOhneCents(),
                        m.Immofonds.toEuroStringOhneCents(), m.SummeEinzahlungen.toEuroStringOhneCents(),
                    }).ToList(), null);
            // Null or empty disclaimers are dropped before joining, so no blank lines appear
            // between the remaining ones; with all ten empty, the text is empty.
            if (po.is_option_set(historischcharts_print_object._print_disclaimer_str))
                Text("Disclaimer", string.Join("\r\n", new[] { r.Disclaimer, r.Disclaimer2, r.Disclaimer3, r.Disclaimer4, r.Disclaimer5,
                    r.Disclaimer6, r.Disclaimer7, r.Disclaimer8, r.Disclaimer9, r.Disclaimer10 }.Where(t => !string.IsNullOrEmpty(t))));
            return Abschliessen(po, "Historische Charts");
        }
    }
}
