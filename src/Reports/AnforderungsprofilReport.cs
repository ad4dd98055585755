/*
 * Prints a requirements profile for the person the single calculators are assigned to. The
 * constructor chooses that person, runs the profile calculation on their answers and opens the
 * PDF; CreateDocument then lays out the question table and the list of fitting products on
 * portrait pages. The vertical position _y is shared by all drawing methods and moves down after
 * each table. The product table is first measured without drawing, so it can start a new page when
 * it would not fit, and is then drawn. Header, footer, cover page and table of contents are added
 * last for the same person.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner.Anforderungsprofil;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// The requirements profile of the person the single calculators are assigned to (customer or
    /// partner, as in the view model): the answered questions with the rating of each product
    /// column, and the products that meet every answer.
    /// </summary>
    internal sealed class AnforderungsprofilReport
    {
        private readonly cPDFWrapper_NEU_Derived _pdf;
        private readonly Einstellungen _einstellungen;
        private readonly Fall _fall;
        private readonly Erwachsener _person;
        private readonly AnforderungsprofilRechner _rechner;
        /// <summary>
        /// Top of the next table; CreateDocument sets it to the top margin on each new page, and
        /// both drawing methods place their table at its current value, so it must be set before
        /// they are called.
        /// </summary>
        private double _y;

        /// <summary>
        /// The calculation runs here, on the profile of the assigned person, as the view model
        /// runs it.
        /// </summary>
        internal AnforderungsprofilReport(Daten daten, Einstellungen einstellungen)
        {
            _fall = daten.Fall;
            _einstellungen = einstellungen;
            // Every assignment other than Kunde selects the partner.
            _person = _fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde ? (Erwachsener)_fall.Kunde : _fall.Partner;
            _rechner = new AnforderungsprofilRechner { Eingaben = _person.Anforderungsprofil };
            _rechner.Berechnen();
            _pdf = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            _pdf.PreparePDF("VelsaVik GmbH", "Anforderungsprofil");
        }

        internal DWrapper CreateDocument(anforderungsprofil_print_object print_object)
        {
            // A first page is always added, so the document has a page even when the profile
            // section is not chosen.
            _pdf.AddPage(PdfSharp.PageOrientation.Portrait);
            _y = PdfConstants.distance_border_top;
            if (print_object.is_option_set(anforderungsprofil_print_object._print_anforderungsprofil_str))
            {
                _y += DrawFragen() + PdfConstants.distance_between_tables;
                // The call with false only builds and measures the product table; if its height
                // below the current position would cross the bottom margin, a new page starts. For
                // example, with _y at 700, a table height of 120 and a usable bottom at 780, 820
                // exceeds 780, so the table moves to the next page.
                if (_y + DrawDurchfuehrungswege(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    _pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                    _y = PdfConstants.distance_border_top;
                }
                // Draws at the current _y, which is the page top when a break just happened.
                _y += DrawDurchfuehrungswege(true) + PdfConstants.distance_between_tables;
            }
            var headerinfo = new HeaderFooterCoverInfo(print_object.is_option_set(Finanzplaner.PDFGenerator.print_object._print_deckblatt_str), print_object.is_option_set(Finanzplaner.PDFGenerator.print_object._print_inhaltsverzeichnis_str), "Anforderungsprofil");
            // The assignment is derived again by comparing the chosen person with the case's
            // customer, so the header names the same person as the tables.
            _pdf.CreateHeaderFooterCoverpage(_einstellungen, _fall, headerinfo, _person == _fall.Kunde ? Assignment.Kunde : Assignment.Partner);
            return _pdf.getDrawingWrapper();
        }

        /// <summary>
        /// The answered questions: title, answer, K.O. mark and the rating of the six product
        /// columns.
        /// </summary>
        private double DrawFragen()
        {
            Anforderungsprofil p = _person.Anforderungsprofil;
            ColumnErgebnisse c = _rechner.Ergebnisse.ColumnErgebnisse;
            Texte t = _rechner.Ergebnisse.Texte;
            // Each entry joins one question of the profile with its texts and its column ratings;
            // the list order is the printed row order.
            var fragen = new List<(AnforderungsprofilFrage frage, KombinierteTexte texte, ColumnErgebnis ergebnis)>
            {
                (p.BeruflicherStatus, t.Texte_Beruf, c.Column_Beruf),
                (p.Auszahlungszeitpunkt, t.Texte_Auszahlung, c.Column_Auszahlung),
                (p.Kapital_oder_Rente, t.Texte_Kapital, c.Column_Kapital),
                (p.Verfuegbarkeit, t.Texte_Verfügbarkeit, c.Column_Verfügbarkeit),
                (p.Hartz_IV_Schutz, t.Texte_HartzIV, c.Column_HartzIV),
                (p.Subventionen, t.Texte_Ansparphase, c.Column_Ansparphase),
                (p.Steuerliche_Behandlung, t.Texte_BehAuszahlung, c.Column_BehAuszahlung),
                (p.Hinterbliebenenregelung, t.Texte_HinterB, c.Column_HinterB),
                (p.Rente_im_Ausland, t.Texte_RenteAusland, c.Column_RenteAusland),
            };
            // Nine columns for question, answer, K.O. and six product ratings; the widths sum to
            // 3.3 + 2.8 + 1.0 + 6 × 1.675 = 17.15.
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
                new List<double> { 3.3, 2.8, 1.0, 1.675, 1.675, 1.675, 1.675, 1.675, 1.675 },
                new XPoint(PdfConstants.distance_border_left, _y), _pdf.GetGFXLast(), PdfConstants.table_width,
                anforderungsprofil_print_object._print_anforderungsprofil_str, false);
            _pdf.add_outline(table.headline);
            table.add_row();
            table.get_cell(1).text = "Person";
            table.get_cell(2).text = (_person.Vorname + " " + _person.Nachname).Trim();
            // This row stays empty and separates the person line from the column headings that
            // follow.
            table.add_row();
            table.add_row();
            table.get_cell(1).text = "Frage";
            table.get_cell(2).text = "Antwort";
            table.get_cell(3).text = "K.O.";
            table.get_cell(4).text = "Basis-Rente";
            table.get_cell(5).text = "Direktvers.";
            table.get_cell(6).text = "U-Kasse";
            table.get_cell(7).text = "Riester";
            table.get_cell(8).text = "Leibrente";
            table.get_cell(9).text = "Investment";
            table.row.Font(PdfConstants.bold_font);
            foreach (var f in fragen)
            {
                // Questions that were not selected get no row, so with none selected only the
                // person and heading rows remain.
                if (!f.frage.Ausgewaehlt)
                {
                    continue;
                }
                table.add_row();
                table.get_cell(1).text = f.texte.Titel;
                table.get_cell(2).text = AntwortAnforderungsprofilConvertor.Convert(f.frage.Antwort2);
                table.get_cell(3).text = f.frage.Ist_KO ? "ja" : "";
                // Each rating is turned into text by Bewertung, one cell per product column in the
                // same order as the headings.
                table.get_cell(4).text = Bewertung(f.ergebnis.IstErfülltSpalte1);
                table.get_cell(5).text = Bewertung(f.ergebnis.IstErfülltSpalte2);
                table.get_cell(6).text = Bewertung(f.ergebnis.IstErfülltSpalte3);
                table.get_cell(7).text = Bewertung(f.ergebnis.IstErfülltSpalte4);
                table.get_cell(8).text = Bewertung(f.ergebnis.IstErfülltSpalte5);
                table.get_cell(9).text = Bewertung(f.ergebnis.IstErfülltSpalte6);
            }
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            // The height returned here is what CreateDocument adds to _y.
            return table.GetHeight();
        }

        /// <summary>The products that meet every answered question, in column order.</summary>
        private double DrawDurchfuehrungswege(bool zeichnen)
        {
            // The table is built fresh at the current _y on each call, so the measuring call and
            // the drawing call agree only because _y is changed between them just by a page break,
            // which puts the drawn table at the page top.
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
                new List<double> { PdfConstants.table_width },
                new XPoint(PdfConstants.distance_border_left, _y), _pdf.GetGFXLast(), PdfConstants.table_width,
                "Mögliche Durchführungswege", false);
            List<string> wege = _rechner.Ergebnisse.moeglicheDurchfuehrungswege;
            // An empty list prints one explanatory row instead of an empty table.
            if (wege.Count == 0)
            {
                table.add_row();
                table.get_cell(1).text = "Kein Durchführungsweg erfüllt alle gewählten Anforderungen.";
            }
            foreach (string weg in wege)
            {
                table.add_row();
                table.get_cell(1).text = "- " + weg;
            }
            // The outline entry is added only when drawing, so measuring leaves no bookmark
            // behind.
            if (zeichnen)
            {
                _pdf.add_outline(table.headline);
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            }
            return table.GetHeight();
        }

        /// <summary>
        /// Turns a column rating into its German text; any value other than the three handled here
        /// gives an empty cell.
        /// </summary>
        private static string Bewertung(eErgebnisAnforderungsprofil e)
        {
            switch (e)
            {
                case eErgebnisAnforderungsprofil.Erfuellt:
                    return "erfüllt";
                case eErgebnisAnforderungsprofil.Bedingt:
                    return "bedingt";
                case eErgebnisAnforderungsprofil.nichtErfuellt:
                    return "nicht erfüllt";
                default:
                    return "";
            }
        }
    }
}
