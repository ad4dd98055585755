/*
 * Builds the PDF report for a rented property. The constructor computes the calculator once from
 * the case and the stored inputs. Render then only reads those inputs and results, adds each block
 * whose print option is set in a fixed order, and closes the document for the customer. Two
 * helpers handle repeated work: Zahlungen turns a payment list into a table of its active entries,
 * and Darlehen prints the details and the two repayment plans of one loan, each gated by further
 * options of the same print object.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzierungsrechner = Finanzplaner.Finanzierungsrechner.Finanzierungsrechner;

namespace Reports
{
    /// <summary>
    /// Vermietete Immobilie: the property, its costs and financing, income and running costs, each
    /// loan with its repayment plan, the yearly overview with taxes, the yields, the chart, the
    /// conclusion, the notes and the notices, computed as the view model computes them
    /// (VermieteteImmobilie.Berechnen, which also computes every loan).
    /// </summary>
    internal sealed class VermieteteImmobilieReport : RechnerTabellenReport
    {
        /// <summary>
        /// Holds the calculator computed in the constructor, and every Render call reads these same
        /// results.
        /// </summary>
        private readonly VermieteteImmobilie rechner;
        /// <summary>
        /// Label/value column widths shared by the two-column tables of this report.
        /// </summary>
        private static readonly List<double> ZweiSpalten = new List<double> { 11.0, 5.5 };

        internal VermieteteImmobilieReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "Vermietete Immobilie")
        {
            this.rechner = new VermieteteImmobilie(daten.Fall);
            this.rechner.Eingaben = daten.VermieteteImmobilie;
            // Runs after Eingaben is set, so the results reflect the inputs as they are when the
            // report is created.
            this.rechner.Berechnen();
        }

        internal DWrapper Render(vermieteteimmobilie_print_object po)
        {
            VermieteteImmobilieEingaben e = rechner.Eingaben;
            VermieteteImmobilieErgebnisse r = rechner.Ergebnisse;
            if (po.is_option_set(vermieteteimmobilie_print_object._print_stammdaten_str))
                Tabelle("Stammdaten", ZweiSpalten, new List<string[]>
                {
                    new[] { "Objekt", e.Beschreibung },
                    new[] { "Objektart", e.Objektart.ToString() },
                    new[] { "Kaufdatum", e.KaufDatum.ToShortDateString() },
                });
            if (po.is_option_set(vermieteteimmobilie_print_object._print_berechnungsvorgaben_str))
                Tabelle("Objekt-Vorgaben", ZweiSpalten, new List<string[]>
                {
                    new[] { "Preis der Immobilie", r.PreisImmobilie.toEuroString() },
                    new[] { r.BeschriftungGrunderwerbsteuer ?? "Grunderwerbsteuer", r.Grunderwerbsteuer.toEuroString() },
                    new[] { "Courtage", r.Courtage.toEuroString() },
                    new[] { "Grundbuch", r.Grundbuch.toEuroString() },
                    new[] { "Notar", r.Notar.toEuroString() },
                    new[] { "Gesamtkosten", r.GesamtKosten.toEuroString() },
                    new[] { "Eigenkapital", r.Eigenkapital.toEuroString() },
                    new[] { "Summe der Darlehen", r.SummeDarlehen.toEuroString() },
                    new[] { "Abschreibungswert", r.Abschreibungswert.toEuroString() },
                    new[] { "Objektwert am Ende der Laufzeit", r.ObjektwertAmEndederLaufzeit.toEuroString() },
                });
            if (po.is_option_set(vermieteteimmobilie_print_object._print_einnahmen_str))
            {
                // Rent income and running costs share one option, and each list becomes its own
                // table, or nothing if none of its entries is active.
                Zahlungen("Mieteinnahmen", e.MieteinnahmenListe);
                Zahlungen("Bewirtschaftungskosten", e.BewirtschaftungskostenListe);
            }
            // Loans are printed in the order of e.Darlehen, and the remaining-debt chart is
            // printed only when this option and its own sub-option are both set.
            if (po.is_option_set(vermieteteimmobilie_print_object._print_einzeldarlehen_str))
            {
                foreach (Finanzierungsrechner d in e.Darlehen)
                    Darlehen(po, d);
                if (po.is_option_set(vermieteteimmobilie_print_object._print_einzeldarlehen_chart_str))
                    Diagramm("Restschuld der Darlehen", r.ChartRestschuld, true);
            }
            if (po.is_option_set(vermieteteimmobilie_print_object._print_jahresuebersicht_str))
            {
                // SummeJahre supplies the closing "∑" row with totals for the same seven columns
                // as the yearly rows.
                VermieteteImmobilieErgebnisJahr s = r.SummeJahre;
                Jahrestabelle("Jahresübersicht", new List<double> { 1.3, 2.5, 2.5, 2.3, 2.3, 2.3, 2.3 },
                    new[] { "Jahr", "Nettomiete", "Bewirtschaftung", "Schuldzinsen", "Abschreibung", "Steuern", "Netto" },
                    r.Jahre.Select(j => new[] { j.Jahr.ToString(), j.NettoMiete.toEuroString(), j.Bewirtschaftungskosten.toEuroString(), j.Schuldzinsen.toEuroString(),
                        j.Abschreibung.toEuroString(), j.Steuern.toEuroString(), j.Netto.toEuroString() }).ToList(),
                    new[] { "∑", s.NettoMiete.toEuroString(), s.Bewirtschaftungskosten.toEuroString(), s.Schuldzinsen.toEuroString(), s.Abschreibung.toEuroString(),
                        s.Steuern.toEuroString(), s.Netto.toEuroString() });
            }
            if (po.is_option_set(vermieteteimmobilie_print_object._print_tabellerenditen_str))
            {
                // Yields are not added up, so the closing row takes DurchschnittJahre and is
                // marked "Ø".
                VermieteteImmobilieErgebnisJahr d = r.DurchschnittJahre;
                Jahrestabelle("Renditen", new List<double> { 2.0, 3.6, 3.6, 3.6, 3.7 },
                    new[] { "Jahr", "Bruttomietrendite", "Nettomietrendite", "Objektrendite", "Eigenkapitalrendite" },
                    r.Jahre.Select(j => new[] { j.Jahr.ToString(), j.Bruttomietrendite.toProzentString(), j.Nettomietrendite.toProzentString(),
                        j.ObjektRendite.toProzentString(), j.Eigenkapitalrendite.toProzentString() }).ToList(),
                    new[] { "Ø", d.Bruttomietrendite.toProzentString(), d.Nettomietrendite.toProzentString(), d.ObjektRendite.toProzentString(), d.Eigenkapitalrendite.toProzentString() });
            }
            if (po.is_option_set(vermieteteimmobilie_print_object._print_diagramm_str))
                Diagramm(r.BeschriftungGrafik ?? "Diagramm", r.ChartVerlauf);
            if (po.is_option_set(vermieteteimmobilie_print_object._print_fazit_str))
                Text("Fazit", r.Fazit);
            if (po.is_option_set(vermieteteimmobilie_print_object._print_notizen_str))
                Text("Notizen", e.Notizen);
            if (po.is_option_set(vermieteteimmobilie_print_object._print_wichtiger_hinweis))
                Text("Wichtiger Hinweis", r.WichtigerHinweis);
            if (po.is_option_set(vermieteteimmobilie_print_object._print_wichtiger_hinweis_kosten))
                Text("Hinweis Kosten", r.HinweisModernisierungskosten);
            // There are up to six depreciation entries. Null slots and entries with an empty
            // Abschreibung text are dropped, and each kept entry fills the three columns with
            // Abschreibung, Geltungsbereich and Voraussetzung.
            if (po.is_option_set(vermieteteimmobilie_print_object._print_wichtiger_hinweis_abschreibungen))
                Tabelle("Abschreibungen", new List<double> { 4.5, 6.0, 6.0 },
                    new[] { r.Abschreibung1, r.Abschreibung2, r.Abschreibung3, r.Abschreibung4, r.Abschreibung5, r.Abschreibung6 }
                        .Where(a => a != null && !string.IsNullOrEmpty(a.Abschreibung))
                        .Select(a => new[] { a.Abschreibung, a.Geltungsbereich, a.Voraussetzung }).ToList());
            // This report always closes for the customer, whatever the single-calculator
            // assignment is.
            return Abschliessen(po.is_option_set("Deckblatt"), po.is_option_set("Inhaltsverzeichnis"), Assignment.Kunde);
        }

        /// <summary>
        /// Only entries with Aktiv set are listed, each with its amount, payment mode, period and
        /// dynamics in six columns.
        /// </summary>
        private void Zahlungen(string headline, IEnumerable<VermieteteImmobilieEingabenZahlung> liste)
        {
            List<string[]> zeilen = liste.Where(z => z.Aktiv).Select(z => new[] { z.Beschreibung, z.Betrag.toEuroString(), z.Zahlungsweise.ToString(),
                z.von.ToShortDateString(), z.bis.ToShortDateString(), z.Dynamik.toProzentString() }).ToList();
            // Returning before the header is inserted means a list with no active entries adds
            // nothing at all, rather than a table holding only a header row.
            if (zeilen.Count == 0)
                return;
            zeilen.Insert(0, new[] { "Beschreibung", "Betrag", "Zahlungsweise", "von", "bis", "Dynamik" });
            Tabelle(headline, new List<double> { 4.5, 2.5, 2.5, 2.3, 2.3, 2.4 }, zeilen, true);
        }

        /// <summary>
        /// Prints one loan: its summary table and, each behind its own option, the repayment plan
        /// summed per year and the plan per payment.
        /// </summary>
        private void Darlehen(vermieteteimmobilie_print_object po, Finanzierungsrechner d)
        {
            var r = d.Ergebnis;
            // A loan without a description is titled "Darlehen", and the name also prefixes the
            // headlines of both repayment plans.
            string name = string.IsNullOrEmpty(d.Eingaben.Beschreibung) ? "Darlehen" : d.Eingaben.Beschreibung;
            if (po.is_option_set(vermieteteimmobilie_print_object._print_einzeldarlehen_angaben_zum_darlehen_str))
                Tabelle(name, ZweiSpalten, new List<string[]>
                {
                    new[] { "Darlehen", d.Eingaben.Darlehen.toEuroString() },
                    new[] { "Rate", r.Rate.toEuroString() + " " + r.RateZahlweise },
                    new[] { "Ende der Sollzinsbindung", r.Datum_Ende_Sollzinsbindung.ToShortDateString() },
                    new[] { "Restschuld am Ende der Sollzinsbindung", r.ErgebnisseSollzinsbindung.Restschuld.toEuroString() },
                    new[] { "Effektivzins", r.ErgebnisseSollzinsbindung.Effektivzins.toProzentString() },
                    new[] { "Gesamtlaufzeit", r.GesamtLaufzeit },
                    new[] { "Summe der Zinszahlungen", r.ErgebnisseGesamt.SummeZinszahlungen.toEuroString() },
                });
            // Payments are grouped by the calendar year of Datum. Zahlungen and Zinsen are yearly
            // sums, and Tilgung includes Sondertilgung: payments in one year with Tilgung 300 and
            // 310, plus a Sondertilgung of 1000 on one of them, give 1,610. Restkapital comes from
            // the group's last entry, which GroupBy keeps in the list's order.
            if (po.is_option_set(vermieteteimmobilie_print_object._print_einzeldarlehen_tilgungsplan_jahre_str))
                Jahrestabelle(name + " - Tilgungsplan (Jahre)", new List<double> { 2.0, 3.6, 3.6, 3.6, 3.7 }, new[] { "Jahr", "Zahlungen", "Zinsen", "Tilgung", "Restkapital" },
                    r.Zahlungen.GroupBy(z => z.Datum.Year).Select(g => new[] { g.Key.ToString(), g.Sum(z => z.Annuitaet).toEuroString(), g.Sum(z => z.Zinsen).toEuroString(),
                        g.Sum(z => z.Tilgung + z.Sondertilgung).toEuroString(), g.Last().Restkapital.toEuroString() }).ToList(), null);
            // One row per payment, and the Tilgung column again adds Sondertilgung to the regular
            // Tilgung, so the totals match the yearly plan.
            if (po.is_option_set(vermieteteimmobilie_print_object._print_einzeldarlehen_tilgungsplan_str))
                Jahrestabelle(name + " - Tilgungsplan", new List<double> { 1.1, 2.2, 3.4, 2.4, 2.4, 2.5, 2.5 },
                    new[] { "Pos", "Datum", "Bemerkung", "Zahlung", "Zinsen", "Tilgung", "Restkapital" },
                    r.Zahlungen.Select(z => new[] { z.Pos.ToString(), z.Datum.ToShortDateString(), z.Bemerkung, z.Annuitaet.toEuroString(), z.Zinsen.toEuroString(),
                        (z.Tilgung + z.Sondertilgung).toEuroString(), z.Restkapital.toEuroString() }).ToList(), null);
        }
    }
}
