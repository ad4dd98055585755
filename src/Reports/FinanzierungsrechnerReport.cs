/*
 * Prints the financing calculator for all loans held in Daten. The constructor copies the loan
 * list and computes each loan. Render then emits, as the options select, the overview, the yearly
 * plan of all loans, and per loan its details, its yearly and detailed plans, and its notes.
 * Section headings reuse the option strings themselves, prefixed with the loan's name in the
 * per-loan sections. The internal static helpers Uebersicht and Jahre, together with the column
 * arrays, turn computed loans into rows.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// Ausdruck des Finanzierungsrechners (Ansicht FinanzierungsmelreVo, Darlehen in
    /// Daten.FinanzierungsmelreVo): die Darlehensübersicht, der Tilgungsplan aller Darlehen nach
    /// Jahren und je Darlehen die Angaben, der Tilgungsplan nach Jahren und im Einzelnen sowie die
    /// Notizen, je nach den gewählten Abschnitten; jedes Darlehen gerechnet wie in der Ansicht
    /// (Finanzierungsrechner.Berechnen). Die Diagramme werden nicht gedruckt.
    /// </summary>
    internal sealed class FinanzierungsrechnerReport : RechnerTabellenReport
    {
        /// <summary>
        /// The heading of every plan table. The first column is empty because it holds the year or
        /// the payment date.
        /// </summary>
        internal static readonly string[] PlanKopf = { "", "Rate", "Zinsen", "Tilgung", "Sondertilgung", "Restschuld" };
        /// <summary>
        /// Six widths, one per cell of PlanKopf and of each row from Jahre or from the detailed
        /// plan.
        /// </summary>
        internal static readonly double[] PlanBreiten = { 3.6, 2.7, 2.7, 2.7, 2.7, 2.7 };
        internal static readonly string[] UebersichtKopf = { "Darlehen", "Betrag", "Sollzins", "Rate", "Restschuld Zinsbindung", "Effektivzins" };
        /// <summary>
        /// One width per UebersichtKopf entry and per cell returned by Uebersicht.
        /// </summary>
        internal static readonly double[] UebersichtBreiten = { 4.1, 2.6, 2.1, 2.6, 3.3, 2.4 };

        private readonly List<Finanzplaner.Finanzierungsrechner.Finanzierungsrechner> darlehen;

        internal FinanzierungsrechnerReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Finanzierungsrechner")
        {
            // Takes the loans as a list, and Berechnen fills each loan's Ergebnis, which every
            // section reads.
            darlehen = daten.FinanzierungsmelreVo.Darlehen.ToList();
            foreach (Finanzplaner.Finanzierungsrechner.Finanzierungsrechner d in darlehen)
                d.Berechnen();
        }

        internal DWrapper Render(finanzierungsmelrevo_print_object po)
        {
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Finanzierungsrechner", currentY, draw));

            // Overview rows are built for all loans in list order.
            List<string[]> uebersicht = darlehen.Select(Uebersicht).ToList();
            if (po.is_option_set(finanzierungsmelrevo_print_object._print_darlehensuebersicht_str))
                Tabelle(finanzierungsmelrevo_print_object._print_darlehensuebersicht_str, UebersichtBreiten, new[] { UebersichtKopf }.Concat(uebersicht).ToList(), true);

            // The combined plan passes every loan's payments to Jahre, which groups them by
            // calendar year.
            if (po.is_option_set(finanzierungsmelrevo_print_object._print_tilgungsplan_gesamt_jahre_str))
                Plan(finanzierungsmelrevo_print_object._print_tilgungsplan_gesamt_jahre_str, Jahre(darlehen.Select(d => d.Ergebnis.Zahlungen)));

            foreach (Finanzplaner.Finanzierungsrechner.Finanzierungsrechner d in darlehen)
            {
                // Without the per-loan option the loop ends at once, so no per-loan section or
                // note prints, whatever their own options.
                if (!po.is_option_set(finanzierungsmelrevo_print_object._print_einzeldarlehen_str))
                    break;
                // A loan without a description is headed "Darlehen". For example, its details
                // table is titled "Darlehen: " followed by the section name.
                string name = string.IsNullOrEmpty(d.Eingaben.Beschreibung) ? "Darlehen" : d.Eingaben.Beschreibung;
                FinanzierungsRechnerErgebnis r = d.Ergebnis;
                // Two columns, label and value, with one loan fact per row.
                if (po.is_option_set(finanzierungsmelrevo_print_object._print_einzeldarlehen_angaben_zum_darlehen_str))
                Tabelle(name + ": " + finanzierungsmelrevo_print_object._print_einzeldarlehen_angaben_zum_darlehen_str, new[] { 10.0, 7.1 }, new List<string[]>
                    {
                        new[] { "Darlehensbetrag", d.Ergebnis.Darlehen.toEuroString() },
                        new[] { "Auszahlung", d.Eingaben.Datum_Kapitalauszahlung.ToShortDateString() },
                        new[] { "Sollzins", d.Eingaben.SollZinssatz.toProzentString() },
                        new[] { "anfängliche Tilgung", r.TilgungSatz.toProzentString() },
                        new[] { "Rate", r.Annuitaet.toEuroString() },
                        new[] { "Ende der Sollzinsbindung", r.Datum_Ende_Sollzinsbindung.ToShortDateString() },
                        new[] { "Restschuld am Ende der Sollzinsbindung", r.ErgebnisseSollzinsbindung.Restschuld.toEuroString() },
                        new[] { "Zinsen bis zum Ende der Sollzinsbindung", r.ErgebnisseSollzinsbindung.SummeZinszahlungen.toEuroString() },
                        new[] { "Effektivzins", r.ErgebnisseSollzinsbindung.Effektivzins.toProzentString() },
                        new[] { "Laufzeit bis zur vollständigen Tilgung", r.GesamtLaufzeit },
                        new[] { "Zinsen gesamt", r.ErgebnisseGesamt.SummeZinszahlungen.toEuroString() }
                    });
                if (po.is_option_set(finanzierungsmelrevo_print_object._print_einzeldarlehen_tilgungsplan_jahre_str))
                    Plan(name + ": " + finanzierungsmelrevo_print_object._print_einzeldarlehen_tilgungsplan_jahre_str, Jahre(new[] { r.Zahlungen }));
                // The detailed plan shows every payment with its date, unlike the yearly sums.
                if (po.is_option_set(finanzierungsmelrevo_print_object._print_einzeldarlehen_tilgungsplan_str))
                    Plan(name + ": " + finanzierungsmelrevo_print_object._print_einzeldarlehen_tilgungsplan_str, r.Zahlungen.Select(z => new[]
                    {
                        z.Datum.ToShortDateString(), z.Annuitaet.toEuroString(), z.Zinsen.toEuroString(), z.Tilgung.toEuroString(), z.Sondertilgung.toEuroString(), z.Restkapital.toEuroString()
                    }).ToList());
                if (po.is_option_set(finanzierungsmelrevo_print_object._print_notizen_str) && NotesTableLayout.HasText(d.Eingaben.Notizen))
                {
                    // The notes bypass AddBlock, so EnsurePage runs first, and the gap between
                    // tables is added to the y that DrawNotes returns.
                    EnsurePage();
                    currentY = NotesTableLayout.DrawNotes(d.Eingaben.Notizen, currentY, pdfWrapper, settings, false, Assignment.keine, name + ": " + finanzierungsmelrevo_print_object._print_notizen_str) + PdfConstants.distance_between_tables;
                }
            }

            // Cover and contents follow the general options, and the document is assigned to no
            // person.
            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str), Assignment.keine);
        }

        /// <summary>Die Zeile eines berechneten Darlehens in der Darlehensübersicht.</summary>
        internal static string[] Uebersicht(Finanzplaner.Finanzierungsrechner.Finanzierungsrechner d)
        {
            // The cells follow UebersichtKopf. The description is used as it is, without the
            // "Darlehen" fallback that Render applies.
            return new[]
            {
                d.Eingaben.Beschreibung, d.Ergebnis.Darlehen.toEuroString(), d.Eingaben.SollZinssatz.toProzentString(), d.Ergebnis.Annuitaet.toEuroString(),
                d.Ergebnis.ErgebnisseSollzinsbindung.Restschuld.toEuroString(), d.Ergebnis.ErgebnisseSollzinsbindung.Effektivzins.toProzentString()
            };
        }

        private void Plan(string titel, List<string[]> zeilen)
        {
            // All plan tables share PlanBreiten and PlanKopf; the last argument is passed as null.
            Jahrestabelle(titel, PlanBreiten, PlanKopf, zeilen, null);
        }

        /// <summary>
        /// Die Zahlungen der Tilgungspläne nach Kalenderjahren: Raten, Zinsen, Tilgungen und
        /// Sondertilgungen summiert, die Restschuld am Jahresende (die Summe der Restschulden der
        /// Darlehen nach ihrer letzten Zahlung bis dahin).
        /// </summary>
        internal static List<string[]> Jahre(IEnumerable<List<FinanzierungsRechnerBerechnungJahr>> plaene)
        {
            // All payments of all plans go into one list.
            List<FinanzierungsRechnerBerechnungJahr> alle = plaene.SelectMany(p => p).ToList();
            // Produces one row per calendar year, in ascending order. Rate, Zinsen, Tilgung and
            // Sondertilgung are summed over all payments in that year. Restschuld adds, for each
            // plan, the Restkapital of its last payment in or before that year, or 0 if the plan
            // has none yet. For example, with loan A at 90,000 € after its last 2024 payment and
            // loan B starting in 2025, the 2024 row shows 90,000 €.
            return alle.GroupBy(z => z.Datum.Year).OrderBy(g => g.Key).Select(g => new[]
            {
                g.Key.ToString(), g.Sum(z => z.Annuitaet).toEuroString(), g.Sum(z => z.Zinsen).toEuroString(), g.Sum(z => z.Tilgung).toEuroString(),
                g.Sum(z => z.Sondertilgung).toEuroString(),
                plaene.Sum(p => p.LastOrDefault(z => z.Datum.Year <= g.Key)?.Restkapital ?? 0).toEuroString()
            }).ToList();
        }
    }
}
