/*
 * Builds the PDF report of the prepayment calculator. The constructor runs the calculation once
 * from the stored inputs, so Render only reads the finished inputs and result. Render lays out two
 * key-value tables, the conclusion text, one or two yearly repayment tables and the notice and
 * notes, but only when the Vorfälligkeit print option is set. It always ends with Abschliessen,
 * whether or not that option is set.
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
    /// Vorfälligkeitsrechner: the loan and the bank's figures, the prepayment penalty with its
    /// parts, the conclusion, the repayment plan of the loan and of the follow-up financing, the
    /// notice and the notes, computed as the view model computes them (Vorfaelligkeitsrechner.Berechnen).
    /// </summary>
    internal sealed class VorfaelligkeitReport : RechnerTabellenReport
    {
        /// <summary>
        /// Holds both the inputs and the computed result; it is filled once in the constructor and
        /// only read afterwards.
        /// </summary>
        private readonly Vorfaelligkeitsrechner rechner;

        internal VorfaelligkeitReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "Vorfälligkeitsrechner")
        {
            this.rechner = new Vorfaelligkeitsrechner();
            // Eingaben must be assigned before Berechnen, because Render reads Ergebnis only after
            // this call has run on these inputs.
            this.rechner.Eingaben = daten.Vorfaelligkeitsrechner;
            this.rechner.Berechnen();
        }

        internal DWrapper Render(vorfälligkeitsrechner_print_object printObject)
        {
            // Without this option the content is skipped, but Abschliessen below still runs, so
            // the output can consist of cover and table of contents alone.
            if (printObject.is_option_set(vorfälligkeitsrechner_print_object._print_vorfaelligkeit_str))
            {
                VorfaelligkeitsrechnerEingaben e = rechner.Eingaben;
                VorfaelligkeitsrechnerErgebnis r = rechner.Ergebnis;
                // The same two widths serve both label/value tables, so their columns line up:
                // 11.0 for the label plus 5.5 for the value, 16.5 in all.
                var zweiSpalten = new List<double> { 11.0, 5.5 };
                Tabelle("Darlehen", zweiSpalten, new List<string[]>
                {
                    new[] { "Datum der Darlehensauszahlung", e.DatumDerDarlehensauszahlung.ToShortDateString() },
                    new[] { "Termin der Ablösung", e.TerminDerAbloesung.ToShortDateString() },
                    new[] { "Restschuld zur Ablösung", e.RestschuldZurAbloesung.toEuroString() },
                    new[] { "Ende der Sollzinsbindung", e.EndeDerSollzinsbindung.ToShortDateString() },
                    new[] { "Sollzins", e.Sollzins.toProzentString() },
                    new[] { "Rate", e.Rate.toEuroString() },
                    new[] { "Wiederanlagezins der Bank", e.WiederanlagezinsBank.toProzentString() },
                    new[] { "Risikoersparnis der Bank", e.RisikoersparnisBank.toProzentString() },
                    new[] { "Margenerstattung der Bank", e.MargenerstattungBank.toProzentString() },
                });
                Tabelle("Vorfälligkeitsentschädigung", zweiSpalten, new List<string[]>
                {
                    new[] { "Restlaufzeit in Monaten", r.RestlaufzeitInMonaten.ToString() },
                    new[] { "Zinsschaden", r.Zinsschaden.toEuroString() },
                    new[] { "Risikoersparnis", r.Risikoersparnis.toEuroString() },
                    new[] { "Margenerstattung", r.Margenerstattung.toEuroString() },
                    new[] { "Erstattung Verwaltungskosten", r.ErstattungVerwaltungskosten.toEuroString() },
                    new[] { "Bearbeitungsgebühr", r.Bearbeitungsgebuehr.toEuroString() },
                    new[] { "Vorfälligkeitsentschädigung", r.Vorfaelligkeitsentschaedigung.toEuroString() },
                });
                Text("Fazit", r.Fazit);
                // Seven widths for the seven header cells and the seven cells each row from Zeilen
                // carries; together they add up to 16.7.
                var breiten = new List<double> { 1.2, 2.2, 3.3, 2.5, 2.5, 2.5, 2.5 };
                string[] kopf = { "Pos", "Datum", "Bemerkung", "Annuität", "Zinsen", "Tilgung", "Restkapital" };
                // The last array is the sum row: Annuität, Zinsen and Tilgung are summed and the
                // Restkapital cell stays empty.
                Jahrestabelle("Tilgungsplan", breiten, kopf, Zeilen(r.Jahre),
                    new[] { "", "", "Summe", r.TP1SummeAnnuiteat.toEuroString(), r.TP1SummeZinsen.toEuroString(), r.TP1SummeTilgung.toEuroString(), "" });
                // The follow-up financing table appears only when the second plan has at least one
                // year.
                if (r.Jahre2.Count > 0)
                    Jahrestabelle("Anschlussfinanzierung", breiten, kopf, Zeilen(r.Jahre2),
                        new[] { "", "", "Summe", r.TP2SummeAnnuiteat.toEuroString(), r.TP2SummeZinsen.toEuroString(), r.TP2SummeTilgung.toEuroString(), "" });
                Text("Wichtiger Hinweis", r.WichtigerHinweis);
                Text("Notizen", e.Notizen);
            }
            // Cover and table of contents are chosen by their own print options, independently of
            // the content option above.
            return Abschliessen(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), Assignment.Kunde);
        }

        /// <summary>
        /// Maps each year to seven strings in header order; an empty list gives a table without
        /// data rows.
        /// </summary>
        private static List<string[]> Zeilen(List<VorfaelligkeitsrechnerBerechnungJahr> jahre)
        {
            return jahre.Select(j => new[] { j.Pos, j.Datum.ToShortDateString(), j.Bemerkung, j.Annuitaet.toEuroString(),
                j.Zinsen.toEuroString(), j.Tilgung.toEuroString(), j.Restkapital.toEuroString() }).ToList();
        }
    }
}
