/*
 * Prints the old-age pension forecast for one person or both. Render picks the persons and, for
 * each, sets the shared fields zuordnung, person and rechner, then runs a fresh Rentenberechnung.
 * Each section method is handed to AddBlock, builds its table from those fields and returns its
 * height, drawing only when draw is true. The section methods therefore only give correct output
 * while the fields of the current loop pass are set. Header, footer and cover are added after all
 * persons, and the drawing wrapper is returned.
 */
using System.Collections.Generic;
using System.Globalization;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Report of the old-age pension forecast (Altersrenten-Prognose): per person the inputs and
    /// the pension formula's factors, the gross, taxed and net pension, the chart and the formula,
    /// computed by Rentenberechnung as RentenprognoseViewModel calls it.
    /// </summary>
    internal sealed class PensionForecastReport : PdfReportBase
    {
        private const string Titel = "Altersrenten-Prognose";

        /// <summary>
        /// German formatting for the N4/N3 figures, so 1.2345 prints as "1,2345".
        /// </summary>
        private static readonly CultureInfo Deutsch = new CultureInfo("de-DE");

        /// <summary>
        /// Per-person state, overwritten on every loop pass and read by the section methods.
        /// </summary>
        private Rentenberechnung rechner;
        private Erwachsener person;
        private Assignment zuordnung;
        /// <summary>
        /// Fixed once per Render: true only when both persons are printed.
        /// </summary>
        private bool beide;

        internal PensionForecastReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, Titel)
        {
        }

        internal DWrapper Render(rentenprognose_print_object printObject)
        {
            // The partner option needs AnzahlPersonen of at least 2; with one person it is ignored
            // and the single-calculator assignment is used.
            beide = printObject.is_option_set(AltersrentenprognosePrintStrings._print_partner_str) && customerCase.AnzahlPersonen >= 2;
            List<Assignment> personen = beide
                ? new List<Assignment> { Assignment.Kunde, Assignment.Partner }
                : new List<Assignment> { customerCase.Zuordnungen.EinzelrechnerZuordnung };

            EnsurePage();
            foreach (Assignment a in personen)
            {
                zuordnung = a;
                person = customerCase.GetPersonFromZuordnung(a);
                // A new calculator per person, so the second person's results never mix with the
                // first's.
                rechner = new Rentenberechnung(customerCase) { Zuordnung = a };
                rechner.Berechnen(false, -1, true, true, eBerechnungsmodus.Auswertung);

                AddBlock(printObject.is_option_set(AltersrentenprognosePrintStrings._print_rentenprognose_str), Prognose);
                AddBlock(printObject.is_option_set(AltersrentenprognosePrintStrings._print_steuern_str), Netto);
                // The chart block is skipped when the result has no chart data.
                AddBlock(printObject.is_option_set(AltersrentenprognosePrintStrings._print_chart_str) && rechner.Ergebnis.DiagrammDaten != null,
                         draw => Diagramm(Kopf("Diagramm"), rechner.Ergebnis.DiagrammDaten, draw));
                AddBlock(printObject.is_option_set(AltersrentenprognosePrintStrings._print_auswertung_str), Auswertung);
                // The notice appears only when the self-employed hint for this person has text.
                AddBlock(printObject.is_option_set(AltersrentenprognosePrintStrings._print_wichtiger_hinweis_str)
                         && NotesTableLayout.HasText(HinweisSelbstaendige()), WichtigerHinweis);
                if (printObject.is_option_set(AltersrentenprognosePrintStrings._print_notizen_str)
                    && NotesTableLayout.HasText(person.Rentenangaben.NotizenRentenprognose))
                {
                    // Notes are drawn directly rather than through AddBlock, and currentY takes
                    // the returned position. The person label is passed only when both persons are
                    // printed.
                    currentY = NotesTableLayout.DrawNotes(person.Rentenangaben.NotizenRentenprognose, currentY, pdfWrapper, settings, false, beide ? zuordnung : Assignment.keine);
                }
            }

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), Titel);
            // Both persons together use Assignment.Beide for header, footer and cover.
            pdfWrapper.CreateHeaderFooterCoverpage(settings, customerCase, info, beide ? Assignment.Beide : customerCase.Zuordnungen.EinzelrechnerZuordnung);
            return pdfWrapper.getDrawingWrapper();
        }

        private string Kopf(string ueberschrift)
        {
            return PrintHelpers.getHeadline(ueberschrift, zuordnung, beide);
        }

        private double Prognose(bool draw)
        {
            RentenberechnungErgebnis e = rechner.Ergebnis;
            // Label and value widths 11 + 6.1 = 17.1, the same width as the single column of
            // Auswertung and WichtigerHinweis.
            TableNeu_NEU table = Tabelle(Kopf("Rentenprognose"), 11, 6.1);
            table.add_row("Name", person.Ergebnisse.VollerNameMitAnrede);
            table.add_row("Geburtsdatum", person.Geburtsdatum.ToString("dd.MM.yyyy"));
            table.add_row("Rentenversicherungspflichtiges Jahresgehalt", person.Gehaltsangaben.Ergebnisse.RV_pflichtigesJahresgehalt.toEuroString());
            table.add_row("Regelaltersgrenze", person.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.ToString()
                + " (" + person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.ToString("MM.yyyy") + ")");
            table.add_row("Angenommene Rentensteigerung p. a.", person.Rentenangaben.AngenommeneRentensteigerung.toProzentString());
            table.add_row("Entgeltpunkte", e.Entgeltpunkte.ToString("N4", Deutsch));
            table.add_row("Aktueller Rentenwert", e.Rentenwert.toEuroString());
            table.add_row("Zugangsfaktor", e.Zugangsfaktor.ToString("N3", Deutsch));
            table.add_row("Steigerungsfaktor bis Rentenbeginn", e.Steigerungsfaktor.ToString("N4", Deutsch));
            table.add_row("Regelaltersrente", e.Regelaltersrente.toEuroString());
            table.add_row("Altersrente brutto", e.AltersRente.toEuroString());
            // Styles the row just added, so the gross pension line ends the table in bold.
            table.row.Font(PdfConstants.bold_font);
            return Zeichnen(table, draw);
        }

        private double Netto(bool draw)
        {
            RentenberechnungErgebnis e = rechner.Ergebnis;
            TableNeu_NEU table = Tabelle(Kopf("Berechnung, Steuern und KVdR"), 11, 6.1);
            table.add_row("Altersrente brutto", e.AltersRente.toEuroString());
            table.add_row("Steuern", e.Steuern.toEuroString());
            table.add_row("Kranken- und Pflegeversicherung (KVdR)", e.KVdR.toEuroString());
            table.add_row("Nettorente", e.NettoRente.toEuroString());
            // Only the net pension line is bold; the purchasing-power row added after it stays
            // normal.
            table.row.Font(PdfConstants.bold_font);
            table.add_row("Nettorente nach heutiger Kaufkraft", e.NettoRenteHeutigeKaufkraft.toEuroString());
            return Zeichnen(table, draw);
        }

        private double Auswertung(bool draw)
        {
            TableNeu_NEU table = Tabelle(Kopf("Auswertung"), 17.1);
            table.add_row();
            table.get_cell(1).text = rechner.Ergebnis.Rentenformel;
            return Zeichnen(table, draw);
        }

        private string HinweisSelbstaendige()
        {
            var gp = customerCase.Ergebnisse.GpErgebnisse;
            // Any assignment other than Kunde reads the partner's hint.
            return zuordnung == Assignment.Kunde ? gp.Kunde.HinweisRVAnteilSelbstaendiger : gp.Partner.HinweisRVAnteilSelbstaendiger;
        }

        private double WichtigerHinweis(bool draw)
        {
            TableNeu_NEU table = Tabelle(Kopf("Wichtiger Hinweis"), 17.1);
            table.add_row();
            table.get_cell(1).text = HinweisSelbstaendige();
            return Zeichnen(table, draw);
        }
    }
}
