/*
 * Builds the PKV-versus-GKV printout from a calculator that is computed once when the report is
 * created. Render reads its result in this order: a two-scenario table for the year chosen on
 * screen, the conclusion text, two charts, a year-by-year table with a sum row, and two notice
 * texts. All of this depends on one print option. When that option is off, only the closing pages
 * from Abschliessen are produced.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// PKV vs. GKV: the two scenarios' contributions, employer subsidy, tax saving and net cost in
    /// the year chosen on screen, the conclusion, the charts and the yearly comparison of net
    /// incomes, for the person of the case's single-calculator assignment; computed as the view
    /// model computes it (PKVvsGKV of the case, Berechnen).
    /// </summary>
    internal sealed class PkvGkvReport : RechnerTabellenReport
    {
        /// <summary>
        /// Computed once in the constructor. Render only reads Zuordnung and Ergebnisse, so
        /// repeated Render calls show the same figures.
        /// </summary>
        private readonly PKVvsGKV rechner;

        internal PkvGkvReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "PKV vs. GKV")
        {
            this.rechner = new PKVvsGKV(daten.Fall);
            this.rechner.Berechnen();
        }

        internal DWrapper Render(pkvvsgkv_print_object po)
        {
            // The person comes from the calculator rather than from the case's assignment. It is
            // used in the headline and in the closing marker.
            Assignment zuordnung = rechner.Zuordnung;
            PKVvsGKVErgebnise r = rechner.Ergebnisse;
            if (po.is_option_set(pkvvsgkv_print_object._print_pkvvsgkv_str))
            {
                // Picks the year that equals the planning year set on screen. If the list has no
                // such year, the result's own Jahr is used. If that is null too, the table is left
                // out while the rest still prints.
                PKVvsGKVVergleichJahr jahr = r.Jahre.FirstOrDefault(j => j.Jahr == po.ActualPlanungsJahr) ?? r.Jahr;
                if (jahr != null)
                {
                    // Scenario 1 comes first, then scenario 2, matching the header row; zeile
                    // applies its selector to each in this order.
                    PKVvsGKVVergleichSzenarioJahr[] s = { jahr.Szenario1, jahr.Szenario2 };
                    System.Func<string, System.Func<PKVvsGKVVergleichSzenarioJahr, string>, string[]> zeile =
                        (text, wert) => new[] { text }.Concat(s.Select(wert)).ToArray();
                    // Income appears in both columns with the same value because it belongs to the
                    // year, not to a scenario. The widths 7.5 + 4.5 + 4.5 add up to 16.5.
                    Tabelle(PrintHelpers.getHeadlineFuer("PKV vs. GKV im Jahr " + jahr.Jahr, zuordnung, customerCase), new List<double> { 7.5, 4.5, 4.5 }, new List<string[]>
                    {
                        new[] { "", r.Szenario1.Beschriftung, r.Szenario2.Beschriftung },
                        new[] { "Summe der Einkünfte", jahr.SummeDerEinkuenfte.toEuroString(), jahr.SummeDerEinkuenfte.toEuroString() },
                        zeile("Beitrag (Jahr)", v => v.Beitrag.toEuroString()),
                        zeile("Zuschuss des Arbeitgebers (Monat)", v => v.AGZuschussMonatlich.toEuroString()),
                        zeile("Steuervorteil (Monat)", v => v.SteuerVorteilMonatlich.toEuroString()),
                        zeile("Nettoaufwand (Monat)", v => v.NettoaufwandMonatlich.toEuroString()),
                        zeile("Nettoeinkommen (Jahr)", v => v.Netto.toEuroString()),
                        new[] { "Vorteil", r.Szenario1.Vorteil, r.Szenario2.Vorteil },
                    }, true);
                }
                // If Fazit2 is empty, Trim removes the trailing line break, so no blank line is
                // printed.
                Text("Fazit", (r.Fazit + "\r\n" + r.Fazit2).Trim());
                Diagramm("Aufteilung", r.ChartAufteilung);
                Diagramm("Verlauf", r.ChartVerlauf, true);
                // The widths 1.4 + 2.6 + 5 × 2.5 add up to 16.5. The table has one row per entry
                // of r.Jahre, then a ∑ row built from r.Summe in the same column order.
                Jahrestabelle("Vergleich", new List<double> { 1.4, 2.6, 2.5, 2.5, 2.5, 2.5, 2.5 },
                    new[] { "Jahr", "Einkünfte", "Beitrag 1", "Netto 1", "Beitrag 2", "Netto 2", "Differenz" },
                    r.Jahre.Select(j => new[] { j.Jahr.ToString(), j.SummeDerEinkuenfte.toEuroString(), j.Szenario1.Beitrag.toEuroString(), j.Szenario1.Netto.toEuroString(),
                        j.Szenario2.Beitrag.toEuroString(), j.Szenario2.Netto.toEuroString(), j.Differenz.toEuroString() }).ToList(),
                    new[] { "∑", r.Summe.SummeDerEinkuenfte.toEuroString(), r.Summe.Szenario1.Beitrag.toEuroString(), r.Summe.Szenario1.Netto.toEuroString(),
                        r.Summe.Szenario2.Beitrag.toEuroString(), r.Summe.Szenario2.Netto.toEuroString(), r.Summe.Differenz.toEuroString() });
                Text("Hinweis", r.Hinweis);
                Text("Risikohinweis", r.Risikohinweis);
            }
            // The closing pages carry the calculator's person. This call runs even when the
            // comparison option is off.
            return Abschliessen(po.is_option_set("Deckblatt"), po.is_option_set("Inhaltsverzeichnis"), zuordnung);
        }
    }
}
