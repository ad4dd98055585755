/*
 * Renders the rent-or-buy comparison. The constructor takes the stored inputs from Daten, sets
 * their forecast date to the case's forecast date and runs Berechnen once, so Render only formats
 * rechner.Ergebnis. Render always prints the input and result tables and the conclusion. The print
 * options then decide on the two charts, the alternative-investment table, the yearly overview,
 * the repayment plan and the notes. Abschliessen finishes the document with the customer
 * assignment.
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
    /// Mieten oder Kaufen: inputs, the comparison of wealth after renting and after buying with
    /// its conclusion, the charts, the yearly table of the alternative investment, the repayment
    /// plan and the notes, computed as the view model computes them (the case's forecast date, then
    /// MietenKaufen.Berechnen).
    /// </summary>
    internal sealed class MietenKaufenReport : RechnerTabellenReport
    {
        /// <summary>
        /// Holds the inputs and, after Berechnen, the results that every table in Render reads.
        /// </summary>
        private readonly MietenKaufen rechner;

        internal MietenKaufenReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "Mieten oder Kaufen")
        {
            this.rechner = new MietenKaufen();
            this.rechner.Eingaben = daten.MietenOderKaufen;
            // The forecast date must be set before Berechnen, which runs on the next line.
            this.rechner.Eingaben.Prognosedatum = daten.Fall.Prognosedatum;
            this.rechner.Berechnen();
        }

        internal DWrapper Render(mietenkaufen_print_object printObject)
        {
            MietenKaufenEingaben e = rechner.Eingaben;
            MietenKaufenErgebnis r = rechner.Ergebnis;
            // Label and value widths, 11.0 + 5.5 = 16.5. Every table in this report adds up to
            // that same width.
            var zweiSpalten = new List<double> { 11.0, 5.5 };
            Tabelle("Eingaben", zweiSpalten, new List<string[]>
            {
                new[] { "Kaufpreis", e.Kaufpreis.toEuroString() },
                new[] { "Sonstige Kosten", e.SonstigeKosten.toEuroString() },
                new[] { "Erwerbsnebenkosten", e.Nebenkosten.toProzentString() },
                new[] { "Eigenkapital", e.Eigenkapital.toEuroString() },
                new[] { "Sollzins", e.Sollzins.toProzentString() },
                new[] { "Tilgungssatz", e.Tilgungssatz.toProzentString() },
                new[] { "Instandhaltungskosten (Monat)", e.Instandhaltungskosten.toEuroString() },
                new[] { "Wertsteigerung des Objekts", e.WertsteigerungObjekt.toProzentString() },
                new[] { "Derzeitige Kaltmiete", e.Derzeitige_Kaltmiete.toEuroString() },
                new[] { "Mietsteigerung", e.Mietsteigerung.toProzentString() },
                new[] { "Mietzahlungsdauer in Jahren", e.Mietzahlungsdauer.ToString() },
                new[] { "Rendite der Wiederanlage", e.RenditeWiederanlage.toProzentString() },
            });
            Tabelle("Ergebnis", zweiSpalten, new List<string[]>
            {
                new[] { "Gesamtinvestition", r.Gesamtinvestition.toEuroString() },
                new[] { "Fremdkapital", r.Fremdkapitalsumme.toEuroString() },
                new[] { "Kapitaldienst (Monat)", r.Kapitaldienst.toEuroString() },
                new[] { "Rückzahlungsdauer", r.RueckzahlungsdauerText },
                new[] { "Summe der Mietzahlungen", r.SummeMietzahlungen.toEuroString() },
                new[] { "Zins- und Tilgungsleistung", r.ZinsUndTilgungsleistung.toEuroString() },
                new[] { "Instandhaltungskosten", r.Instandhaltungskosten.toEuroString() },
                new[] { "Objektwert nach Wertsteigerung", r.ObjektwertNachWertsteigerung.toEuroString() },
                new[] { "Vermögen beim Kaufen", r.SummeKaufen.toEuroString() },
                new[] { "Vermögen beim Mieten", r.SummeMieten.toEuroString() },
                new[] { "Vorteil Kaufen", r.Kostenvorteil.toEuroString() },
            });
            // Conclusion and repayment-duration warning share one text block; Trim drops the
            // trailing space when the warning is empty.
            Text("Fazit", (r.Fazit + " " + r.WarnungRueckzahlungsdauer).Trim());
            if (printObject.is_option_set(mietenkaufen_print_object._print_diagramm_str))
                Diagramm("Diagramm", r.Diagramm);
            if (printObject.is_option_set(mietenkaufen_print_object._print_line_diagramm_str))
                Diagramm("Kostenvergleich", r.DiagrammKostenVergleich, true);
            if (printObject.is_option_set(mietenkaufen_print_object._print_anlage_tabelle_str))
            {
                // The sum row uses the SummeAnlage entry with "∑" in the Pos column and an empty
                // date.
                MietenKaufenAnlageEintrag s = r.SummeAnlage;
                // Seven widths 1.0 + 2.2 + 2.7 + 2.7 + 2.6 + 2.6 + 2.7 = 16.5, one per header and
                // row cell.
                Jahrestabelle("Alternative Anlage", new List<double> { 1.0, 2.2, 2.7, 2.7, 2.6, 2.6, 2.7 },
                    new[] { "Pos", "Datum", "Kosten Miete", "Kosten Kauf", "Zinsen", "Kapital Mieten", "Kapital Kaufen" },
                    r.Anlage.Select(a => new[] { a.Pos.ToString(), a.Datum.ToShortDateString(), a.KostenMiete.toEuroString(), a.KostenKauf.toEuroString(),
                        a.Zinsen.toEuroString(), a.KapitalMieten.toEuroString(), a.KapitalKauf.toEuroString() }).ToList(),
                    new[] { "∑", "", s.KostenMiete.toEuroString(), s.KostenKauf.toEuroString(), s.Zinsen.toEuroString(), s.KapitalMieten.toEuroString(), s.KapitalKauf.toEuroString() });
            }
            if (printObject.is_option_set(mietenkaufen_print_object._print_tabelle_str))
            {
                // Four widths 2.0 + 4.8 + 4.8 + 4.9 = 16.5; this table passes null and so has no
                // sum row.
                Jahrestabelle("Jahresübersicht", new List<double> { 2.0, 4.8, 4.8, 4.9 }, new[] { "Jahr", "Miete", "Zinsen", "Annuität" },
                    r.Jahre.Select(j => new[] { j.Jahr.ToString(), j.Miete.toEuroString(), j.Zinsen.toEuroString(), j.Annuitaet.toEuroString() }).ToList(), null);
            }
            if (printObject.is_option_set(mietenkaufen_print_object._print_tilgungsplan_str))
            {
                // In the sum row, Datum, Bemerkung and Restschuld stay empty; only annuity,
                // interest and repayment are totalled.
                MietenKaufenTPEintrag s = r.SummeTilgungsplan;
                Jahrestabelle("Tilgungsplan", new List<double> { 1.2, 2.3, 3.0, 2.5, 2.5, 2.5, 2.5 },
                    new[] { "Pos", "Datum", "Bemerkung", "Annuität", "Zinsen", "Tilgung", "Restschuld" },
                    r.Tilgungsplan.Select(t => new[] { t.Pos.ToString(), t.Datum.ToShortDateString(), t.Bemerkung, t.Annuitaet.toEuroString(),
                        t.Zinsen.toEuroString(), t.Tilgung.toEuroString(), t.Restschuld.toEuroString() }).ToList(),
                    new[] { "∑", "", "", s.Annuitaet.toEuroString(), s.Zinsen.toEuroString(), s.Tilgung.toEuroString(), "" });
            }
            if (printObject.is_option_set(mietenkaufen_print_object._print_notizen_str))
                Text("Notizen", e.Notizen);
            // The cover and table-of-contents options are looked up by these literal option names.
            return Abschliessen(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), Assignment.Kunde);
        }
    }
}
