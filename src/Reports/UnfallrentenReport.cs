/*
 * Builds the PDF report of the accident pension calculator for one person, or for both persons in
 * turn when that is requested and the case has two persons. For each person it creates a fresh
 * Unfallversicherung bound to that person and runs Berechnen with the person's assignment. It then
 * adds the blocks the print object selects: master data, the gap table, the disability-sum table
 * with its note, the Gliedertaxe table with the progression chart, notes and notice. The gap and
 * disability-sum tables place the two accident scenarios side by side, and Abschliessen receives
 * the assignment that was printed.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using UnfallStrings = Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken.UnfallrentenrechnerPrintStrings;

namespace Reports
{
    /// <summary>
    /// Unfall-Renten-Rechner: the gap after an occupational and after a leisure accident, the
    /// disability sum needed to close it, the injuries of the Gliedertaxe with the disability
    /// degree, the notices and the notes; for the person of the case's single-calculator
    /// assignment, or with the partner option for both persons of a couple. Computed as the view
    /// model computes it (a new Unfallversicherung for the person, Berechnen).
    /// </summary>
    internal sealed class UnfallrentenReport : RechnerTabellenReport
    {
        internal UnfallrentenReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "Unfall-Renten-Rechner")
        {
        }

        internal DWrapper Render(unfallrenten_print_object po)
        {
            // Any single-calculator assignment other than Partner falls back to Kunde, so exactly
            // one person is targeted when both are not printed.
            Assignment zuordnung = customerCase.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner ? Assignment.Partner : Assignment.Kunde;
            // Both persons are printed only when the option is set and the marital status
            // describes two persons; with one person the option has no effect.
            bool beide = po.is_option_set(UnfallStrings._print_beidepartner_str) && customerCase.Familienstand.is2Personen();
            // Kunde comes before Partner, so the customer's blocks precede the partner's in the
            // document.
            IEnumerable<Assignment> personen = beide ? new[] { Assignment.Kunde, Assignment.Partner } : new[] { zuordnung };
            foreach (Assignment wer in personen)
            {
                Erwachsener person = wer == Assignment.Kunde ? customerCase.Kunde : customerCase.Partner;
                // Person is set before Berechnen so the calculation uses this person's inputs, and
                // each person gets a new instance with its own results.
                Unfallversicherung rechner = new Unfallversicherung(customerCase) { Person = person };
                rechner.Berechnen(wer);
                UnfallversicherungErgebnisse r = rechner.Ergebnisse;
                if (po.is_option_set(UnfallStrings._print_stammdaten_str))
                    Tabelle(PrintHelpers.getHeadlineFuer(UnfallStrings._print_stammdaten_str, wer, customerCase), new List<double> { 11.0, 5.5 }, new List<string[]>
                    {
                        new[] { "Geburtsdatum", person.Geburtsdatum.ToShortDateString() },
                        new[] { "Berufsgruppe", person.Berufsgruppe.ToString() },
                        new[] { "Rendite des Kapitals", person.UnfallrentenRechnerEingaben.RenditeKapital.toProzentString() },
                    });
                // The scenario order matches the column headers below: occupational accident
                // first, leisure accident second.
                UnfallversicherungErgebnisseSzenario[] s = { r.Berufsunfall, r.Freizeitunfall };
                // Builds one table row from the label and the value selector applied to each
                // scenario, giving three cells to fit the three column widths.
                System.Func<string, System.Func<UnfallversicherungErgebnisseSzenario, string>, string[]> zeile =
                    (text, wert) => new[] { text }.Concat(s.Select(wert)).ToArray();
                var dreiSpalten = new List<double> { 7.5, 4.5, 4.5 };
                if (po.is_option_set(UnfallStrings._print_versorgungsluecke_str))
                    Tabelle(PrintHelpers.getHeadlineFuer("Versorgungslücke", wer, customerCase), dreiSpalten, new List<string[]>
                    {
                        new[] { "", "Arbeits-/Wegeunfall", "Freizeitunfall" },
                        zeile("Versorgungswunsch", v => v.Versorgungswunsch.toEuroString()),
                        zeile("gesetzlicher Anspruch", v => v.GesetzlicherAnspruch.toEuroString()),
                        zeile("weitere Einnahmen", v => v.WeitereEinnahmen.toEuroString()),
                        zeile("Unfallrenten netto", v => v.UnfallrentenNetto.toEuroString()),
                        zeile("Versorgungslücke", v => v.Versorgungsluecke.toEuroString()),
                    }, true);
                if (po.is_option_set(UnfallStrings._print_invaliditaetssumme_str))
                {
                    Tabelle(PrintHelpers.getHeadlineFuer(UnfallStrings._print_invaliditaetssumme_str, wer, customerCase), dreiSpalten, new List<string[]>
                    {
                        new[] { "", "Arbeits-/Wegeunfall", "Freizeitunfall" },
                        zeile("Barwert des Arbeitseinkommens", v => v.BarwertArbeitseinkommen.toEuroString()),
                        zeile("benötigte Gesamtsumme", v => v.BenoetigteGesamtsumme.toEuroString()),
                        zeile("benötigte Summe nach Tarif", v => v.BenoetigteGesamtsummeTarif.toEuroString()),
                        zeile("Grundsumme", v => v.GrundSumme.toEuroString()),
                    }, true);
                    // The note on the base sum belongs to this block and is printed only together
                    // with it.
                    Text("Hinweis", r.HinweisGrundsumme);
                }
                if (po.is_option_set(UnfallStrings._print_minderungDerErwerbsfaehigkeit_str))
                {
                    // One row per injury with the statutory and the customer's own Gliedertaxe;
                    // the header is then inserted at index 0, and the disability degree before and
                    // after progression is appended as the closing row.
                    List<string[]> zeilen = r.Verletzungen.Select(v => new[] { v.Beschreibung, v.GesetzlicheGliedertaxe.toProzentString(), v.IhreGliedertaxe.toProzentString() }).ToList();
                    zeilen.Insert(0, new[] { "Verletzung", "gesetzliche Gliedertaxe", "Ihre Gliedertaxe" });
                    zeilen.Add(new[] { "Invaliditätsgrad", r.Invaliditaetsgrad.toProzentString(), r.InvaliditaetsgradNachProgression.toProzentString() });
                    Tabelle(PrintHelpers.getHeadlineFuer("Gliedertaxe", wer, customerCase), dreiSpalten, zeilen, true);
                    Diagramm("Leistung nach Progression", r.DiagrammDatenProgression, true);
                }
                if (po.is_option_set(UnfallStrings._print_notizen_str))
                    Text("Notizen", person.UnfallrentenRechnerEingaben.Notizen);
                if (po.is_option_set(UnfallStrings._print_wichtiger_hinweis_str))
                    Text(UnfallStrings._print_wichtiger_hinweis_str, r.HinweisText);
            }
            // When both persons were printed the report is closed as Beide, otherwise under the
            // single assignment chosen above.
            return Abschliessen(po.is_option_set("Deckblatt"), po.is_option_set("Inhaltsverzeichnis"), beide ? Assignment.Beide : zuordnung);
        }
    }
}
