using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// Report of the life expectancy calculator (Lebenserwartung): the time to the pension start
    /// and the pension duration by the three life tables for the single calculator's person, then
    /// per table the age reached on average by men and women from today's age on, computed by
    /// Lebenserwartung as LebenserwartungViewModel calls it. A table without figures prints no
    /// rows; the calculation's note names it.
    /// </summary>
    internal sealed class LifeExpectancyReport : PdfReportBase
    {
        private const string Titel = "Lebenserwartung";

        /// <summary>Rows per part of a life table, so each part fits one page.</summary>
        private const int ZeilenJeTeil = 40;

        private readonly Lebenserwartung rechner;

        internal LifeExpectancyReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, Titel)
        {
            rechner = new Lebenserwartung(daten.Fall) { Zuordnung = daten.Fall.Zuordnungen.EinzelrechnerZuordnung };
        }

        internal DWrapper Render(lebenserwartung_print_object printObject)
        {
            rechner.Berechnen();
            LebenserwartungErgebnisse e = rechner.Ergebnis;

            EnsurePage();
            AddBlock(printObject.is_option_set(lebenserwartung_print_object._print_berechnung_str), Berechnung);
            Tafel(printObject.is_option_set(lebenserwartung_print_object._print_tabelle_dav2004r_str), "Lebenserwartung nach DAV 2004 R", e.JahreDAV2004);
            Tafel(printObject.is_option_set(lebenserwartung_print_object._print_tabellen_statlebenerwartung_str), "Statistische Lebenserwartung (Sterbetafel 2016/2018)", e.JahreStat);
            Tafel(printObject.is_option_set(lebenserwartung_print_object._print_tabelle_unisex_str), "Lebenserwartung nach Unisex-Tafel", e.JahreUnisex);

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), Titel);
            pdfWrapper.CreateHeaderFooterCoverpage(settings, customerCase, info, rechner.Zuordnung == Assignment.Partner ? Assignment.Partner : Assignment.Kunde);
            return pdfWrapper.getDrawingWrapper();
        }

        private double Berechnung(bool draw)
        {
            LebenserwartungErgebnisse e = rechner.Ergebnis;
            TableNeu_NEU table = Tabelle("Berechnung", 11, PdfConstants.table_width - 11);
            Erwachsener person = rechner.Zuordnung == Assignment.Kunde ? customerCase.Kunde
                : rechner.Zuordnung == Assignment.Partner ? customerCase.Partner : null;
            if (person != null)
            {
                table.add_row("Name", person.Ergebnisse.VollerNameMitAnrede);
                table.add_row("Geburtsdatum", person.Geburtsdatum.ToString("dd.MM.yyyy"));
                table.add_row("Zeit bis zum Rentenbeginn", e.DauerBisRentenBeginn.ToString());
                table.add_row("Verrentungsdauer nach DAV 2004 R", e.VerrentungsdauerDAV2004.ToString());
                table.add_row("Verrentungsdauer nach Sterbetafel 2016/2018", e.VerrentungsdauerStat.ToString());
                table.add_row("Verrentungsdauer nach Unisex-Tafel", e.VerrentungsdauerUnisex.ToString());
            }
            table.add_row();
            table.get_cell(1).Width(PdfConstants.table_width).text = e.WichtigerHinweis;
            table.add_row();
            table.get_cell(1).Width(PdfConstants.table_width).text = "Quelle: " + e.Quelle;
            return Zeichnen(table, draw);
        }

        /// <summary>
        /// The rows of one life table, in parts of ZeilenJeTeil rows, each part a block of its own.
        /// </summary>
        private void Tafel(bool drucken, string ueberschrift, List<LebenserwartungJahr> zeilen)
        {
            for (int start = 0; start < zeilen.Count; start += ZeilenJeTeil)
            {
                int von = start;
                AddBlock(drucken, draw =>
                {
                    TableNeu_NEU table = Tabelle(ueberschrift, 3, 3, 5.55, PdfConstants.table_width - 11.55);
                    table.add_row();
                    table.get_cell(1).text = "Alter";
                    table.get_cell(2).text = "Jahr";
                    table.get_cell(3).text = "Männer";
                    table.get_cell(4).text = "Frauen";
                    table.row.Font(PdfConstants.bold_font);
                    for (int i = von; i < System.Math.Min(zeilen.Count, von + ZeilenJeTeil); i++)
                    {
                        LebenserwartungJahr z = zeilen[i];
                        table.add_row();
                        table.get_cell(1).text = z.Alter.ToString();
                        table.get_cell(2).text = z.Jahr.ToString();
                        table.get_cell(3).text = z.LebenserwartungMann.ToString();
                        table.get_cell(4).text = z.LebenserwartungFrau.ToString();
                    }
                    return Zeichnen(table, draw);
                });
            }
        }
    }
}
