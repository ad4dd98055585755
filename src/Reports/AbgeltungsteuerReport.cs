/*
 * Prints the flat-rate tax calculator that compares a fund investment with a fund policy. The
 * constructor fills the inputs from the case and runs the whole calculation once, so Render only
 * formats the stored results. When the main option is set, Render prints a comparison table with
 * one column per investment, the conclusion, one yearly table per investment with a sum row, and
 * the cost, assumption and notice texts. Abschliessen always comes last and adds the cover page
 * and table of contents as chosen.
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
    /// AgSt-Rechner (Kosten, FLV vs. Fonds): fund investment and fund policy side by side, the
    /// conclusion, the yearly development of both, the costs and notices, for the person of the
    /// case's single-calculator assignment, computed as the view model computes them
    /// (EingabenFromFall, then AGStRechner.Berechnen).
    /// </summary>
    internal sealed class AbgeltungsteuerReport : RechnerTabellenReport
    {
        private readonly AGStRechner rechner;
        private readonly Assignment zuordnung;

        internal AbgeltungsteuerReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "AgSt-Rechner")
        {
            // The assignment is read once and used for the calculator inputs, the table heading
            // and the final page setup, so all three refer to the same person.
            this.zuordnung = daten.Fall.Zuordnungen.EinzelrechnerZuordnung;
            this.rechner = new AGStRechner(daten.Fall);
            this.rechner.Eingaben = daten.AgstRechner;
            this.rechner.Zuordnung = this.zuordnung;
            // Has to come after Eingaben and Zuordnung are set and before Berechnen, because it
            // fills those inputs from the case for that person.
            this.rechner.Eingaben.EingabenFromFall(daten.Fall, this.zuordnung);
            this.rechner.Berechnen();
        }

        internal DWrapper Render(abgeltungssteuer_print_object printObject)
        {
            if (printObject.is_option_set(abgeltungssteuer_print_object._print_abgeltungssteuer_str))
            {
                AGStErgebnisse r = rechner.Ergebnisse;
                AGStErgebnis[] anlagen = { r.Fondsanlage, r.Fondspolice };
                // Builds one row as the label followed by one value per investment in the order of
                // anlagen, so every row lines up under the header's Fondsanlage and Fondspolice
                // columns.
                System.Func<string, System.Func<AGStErgebnis, string>, string[]> zeile =
                    (text, wert) => new[] { text }.Concat(anlagen.Select(wert)).ToArray();
                // The three widths 7.5 + 4.5 + 4.5 give 16.5 for label and two value columns; the
                // duration row repeats the one shared Anlagedauer in both value columns.
                Tabelle(PrintHelpers.getHeadlineFuer(r.RechnerTitel ?? "Abgeltungsteuer", zuordnung, customerCase), new List<double> { 7.5, 4.5, 4.5 }, new List<string[]>
                {
                    new[] { "", "Fondsanlage", "Fondspolice" },
                    zeile("Eingezahlte Beiträge", a => a.Eingezahlte_Beiträge.toEuroString()),
                    zeile("Kapital nach Steuern", a => a.Kapital.toEuroString()),
                    zeile("Wertzuwachs", a => a.Wertzuwachs.toEuroString()),
                    zeile("Steuern", a => a.Steuern.toEuroString()),
                    zeile("Wertzuwachs nach Steuern", a => a.WertzuwachsNachSteuern.toEuroString()),
                    zeile("Rendite nach Kosten und Steuern", a => a.Effektivzins.toProzentString()),
                    new[] { "Anlagedauer in Jahren", r.Anlagedauer.ToString(), r.Anlagedauer.ToString() },
                }, true);
                Text("Fazit", r.Texte.Fazit_Text);
                string[] kopf = { "Jahr", "Alter", "Einzahlung", "Kosten", "Zinsen", "Steuern", "Kapital Jahresende" };
                var breiten = new List<double> { 1.4, 1.2, 2.6, 2.6, 2.6, 2.6, 3.5 };
                // Each tuple pairs a heading with its result, so the yearly tables appear in the
                // same order as the comparison columns.
                foreach (var anlage in new[] { System.Tuple.Create("Fondsanlage", r.Fondsanlage), System.Tuple.Create("Fondspolice", r.Fondspolice) })
                {
                    AGStErgebnisJahr s = anlage.Item2.SummeJahre;
                    // The sum row fills only payment, costs, interest and taxes from SummeJahre;
                    // the year cell shows ∑, while age and year-end capital stay blank.
                    Jahrestabelle(anlage.Item1, breiten, kopf,
                        anlage.Item2.Jahre.Select(j => new[] { j.Jahr.ToString(), j.Alter.ToString(), j.BruttoZahlung.toEuroString(), j.SummeKosten.toEuroString(),
                            j.Zinsen.toEuroString(), j.Steuern.toEuroString(), j.Kapitalstand_Jahresende.toEuroString() }).ToList(),
                        new[] { "∑", "", s.BruttoZahlung.toEuroString(), s.SummeKosten.toEuroString(), s.Zinsen.toEuroString(), s.Steuern.toEuroString(), "" });
                }
                Text("Kosten", r.Texte.Kosten);
                Text("Annahmen", r.Texte.Annahmen);
                Text("Wichtiger Hinweis", r.Texte.WichtigerHinweis1);
            }
            // Runs whether or not the calculator section was chosen, so a printout with only cover
            // page or table of contents still gets finished.
            return Abschliessen(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), zuordnung);
        }
    }
}
