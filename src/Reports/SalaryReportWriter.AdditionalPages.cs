/*
 * Adds optional attachment pages to a salary report PDF: a feedback form, a waiver declaration and
 * a holiday allowance declaration, plus helpers for a disclaimer block and a title text block.
 * Each page method works on a fresh portrait page, registers it for the outline, resets the page
 * counter and stacks TableNeu_NEU tables downwards, using the shared currentY as the top of the
 * next table. Cells are filled right after each add_row call, and empty add_row calls act as
 * vertical spacing. Signature blocks sit at fixed vertical positions instead of following
 * currentY.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.FromInterop.Pdf.Common;
using PdfSharp.Drawing;
using PdfSharp;

using Extensions = Finanzplaner.PdfSharp.Extensions;
using Finanzplaner;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Builds the feedback form from five tables: a heading block, the advisor line, four
        /// rating headers with a row of check boxes laid over them, a remarks area and a signature
        /// block at the foot of the page.
        /// </summary>
        void AddFeedbackPage()
        {
            pdfWrapper.AddPage(PageOrientation.Portrait);
            // Reads CurrPageNumber before reset_page_counter runs, so the outline entry keeps the
            // number this page had in the report's running count.
            outlineContainer.Add("Meinungsseite", pdfWrapper.CurrPageNumber);
            pdfWrapper.reset_page_counter();

            // Layout restarts at the top border because this is a new page, whatever currentY was
            // on the previous one.
            currentY = PdfConstants.distance_border_top;

            var optionen = cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen);
            var t = new TableNeu_NEU(optionen, new List<double> { 17.1 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Center).Font(titleFont).text = "Ihre Meinung ist uns sehr wichtig";
            t.add_row();
            // Rows without text only add vertical space, here between the title and the italic
            // hint.
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Center).Font(TextFontItalic12).text = "Bitte ausfüllen - Natürlich freiwillig - Vielen Dank";
            t.add_row();
            t.add_row();
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Left).Font(TextFontBold12).text = "Arbeitnehmer:   __________________________________________________";
            t.add_row();
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Left).Font(TextFontRegular12).text = "Liebe/r Mitarbeiter/in,";
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Left).Font(TextFontRegular12).text = "bitte helfen Sie uns und sagen Sie uns Ihre Meinung.\r\nDenn Ihre Meinung ist für uns sehr wichtig und dient ausschließlich unserer Qualitätssicherung.";
            t.add_row();
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Center).Font(TextFontItalic12).text = "Die Benotung bitte von 1 bis 5 vornehmen (1 = sehr gut / 5 = schlecht)";

            // Each table is drawn and then its height is added to currentY, so the next table
            // starts directly below it.
            t.Draw(optionen);

            currentY += t.GetHeight();

            t = new TableNeu_NEU(optionen, new List<double> { 3, 10 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Left).Font(TextFontBold12).text = "Ihr Berater:";
            // The advisor name comes straight from the salary optimisation options and is printed
            // as it is stored.
            t.get_cell(2).HAlign(HAlignment.Left).Font(TextFontRegular12).text = settings.Optionen.EntgeldoptimierungsOptionen.Berater;

            t.Draw(optionen);

            currentY += t.GetHeight();

            // Four equal columns of 4.2 give 16.8 in total, one column per rating criterion.
            var distribution = 4.2;

            t = new TableNeu_NEU(optionen, new List<double> { distribution, distribution, distribution, distribution }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Center).Font(TextFontBold11).text = "Fachlich-inhaltsliche Darstellung";
            t.get_cell(2).HAlign(HAlignment.Center).Font(TextFontBold11).text = "Verständliche Unterlagen";
            t.get_cell(3).HAlign(HAlignment.Center).Font(TextFontBold11).text = "Unterstützung bei Fragen";
            t.get_cell(4).HAlign(HAlignment.Center).Font(TextFontBold11).text = "Auftreten und Verhalten";
            t.add_row();

            for (int i = 1; i <= 4; i++)
            {
                // The digits 1 to 5 are printed as text; the boxes to tick are drawn as a separate
                // table further down.
                t.get_cell(i).HAlign(HAlignment.Center).Font(TextFontBold12).text = "1    2    3    4    5";
            }
            t.add_row();
            // Sets the height of the empty third row just added, which leaves room inside the
            // bordered table where the box row is placed.
            t.row_height = 1.1;


            // Applies border setting 5 to every cell of the rating table.
            t.all.borders(5);

            t.Draw(optionen);

            currentY += t.GetHeight();

            // These widths lay out five boxes under each of the four criteria. Each group is five
            // 0.39 boxes with 0.35 gaps between them (3.35), the groups are split by 0.87, and a
            // 0.44 lead comes first: 0.44 + 4 × 3.35 + 3 × 0.87 = 16.45.
            var leadWidth = 0.44;
            var boxWidth = 0.39;
            var spacingWidth = 0.35;
            var groupSpacingWidth = 0.87;

            // The 40 columns are the lead, then box and gap columns alternating. A group gap takes
            // the place of a normal gap, so every box stays in an even column, 2 to 40.
            var columns = new List<double> { leadWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, groupSpacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, groupSpacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, groupSpacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth, spacingWidth, boxWidth };
            // Starts 1.8 above currentY, which was already moved past the rating table, so the
            // boxes land inside that table's empty last row. currentY is not advanced afterwards.
            t = new TableNeu_NEU(optionen, columns, new XPoint(PdfConstants.distance_border_left, currentY - 1.8), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            t.row.Padding(0);

            for (int i = 0; i < 20; i++)
            {
                // i from 0 to 19 addresses columns 2, 4, … 40, the 20 box columns. Only those get
                // borders, so the lead and gap columns stay invisible.
                var _ = t.get_cell(2 + 2 * i).borders(5);
            }

            t.Draw(optionen);

            // Starts at the same currentY as the box row because the box table did not move
            // currentY.
            t = new TableNeu_NEU(optionen, new List<double> { 16.8 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Left).Font(TextFontRegular11).text = "Ihre Verbesserungsvorschläge / Bemerkungen / Anregungen:";

            for (int i = 0; i < 4; i++)
            {
                t.add_row();
                // Each of the four empty rows gets height 1.3 and a border, giving lines for
                // handwritten remarks.
                t.row_height = 1.3;

                var _ = t.get_cell(1).borders(5);
            }
            t.Draw(optionen);

            currentY += t.GetHeight();

            // Columns of table_width/2 − 2, 4 and table_width/2 − 2 add up to table_width, with a
            // 4-wide gap between the two signature fields. The y position 25.8 is absolute, so the
            // block always sits near the page foot.
            t = new TableNeu_NEU(optionen, new List<double> { PdfConstants.table_width / 2 - 2, 4, PdfConstants.table_width / 2 - 2 }, new XPoint(PdfConstants.distance_border_left, 25.8), pdfWrapper.GetGFXLast(), PdfConstants.page_width, "");
            t.add_row();
            t.add_row();
            t.add_row();

            // The border goes on the third row's outer cells, forming the signature lines; the
            // labels go in the fourth row below them.
            var c1 = t.get_cell(1).borders(2);
            var c3 = t.get_cell(3).borders(2);

            t.add_row();
            t.get_cell(1).text = "Ort, Datum";
            t.get_cell(3).text = "Unterschrift - Arbeitnehmer";
            // Turns off the table's _draw_border flag; the cell borders set above are configured
            // separately.
            t._draw_border = false;

            var _2 = t.all.Font(TextFontRegular11);
            t.Draw(optionen);
        }

        /// <summary>
        /// Builds the waiver page: a title, a personal data grid with underlined fields, the
        /// declaration text and a signature block at a fixed height.
        /// </summary>
        void AddWaiverPage()
        {
            pdfWrapper.AddPage(PageOrientation.Portrait);
            // Unlike the other two pages, the outline entry is created through
            // pdfWrapper.add_outline and not through outlineContainer.
            var o = pdfWrapper.add_outline("Verzichtserklärung Entgeldoptimierung");
            pdfWrapper.reset_page_counter();
            currentY = PdfConstants.distance_border_top;

            var optionen = cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen);
            var t = new TableNeu_NEU(optionen, new List<double> { 17.1 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");

            t.add_row();
            t.get_cell(1).Font(TextFontItalic16).text = "VERZICHTSERKLÄRUNG";
            t.get_cell(1).h_alignment = HAlignment.Center;
            t.add_row();
            t.get_cell(1).Font(TextFontItalic13).text = "Lohnkonzept - Entgeltoptimierung";
            t.get_cell(1).h_alignment = HAlignment.Center;

            t.Draw(optionen);

            // A fixed 2 is added here instead of the title table's height.
            currentY += 2;

            // Four columns, 2 + 6 + 3 + 6 = 17: lead space, name, label and value.
            t = new TableNeu_NEU(optionen, new List<double> { 2, 6, 3, 6, }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            t.get_cell(1).text = "Hier erkläre ich,";
            // Widens the first cell to 17 so the intro sentence is not squeezed into the 2-wide
            // first column.
            var called = t.get_cell(1).Width(17);
            t.add_row();

            // The bottom border turns each value cell into an underlined field for the person's
            // data.
            t.get_cell(2).b_bottom(true).text = person.Ergebnisse.VollerNameMitAnrede;

            t.get_cell(3).text = "geb.:";
            var cgeb = t.get_cell(4).b_bottom(true).text = person.Geburtsdatum.ToShortDateString();

            t.add_row();
            t.get_cell(3).text = "Personalnummer:";
            var cb3 = t.get_cell(4).b_bottom(true).text = person.Zusatzangaben.Berufsangaben.Personalnummer;

            t.add_row();
            t.add_row();

            t.get_cell(2).text = "Arbeitgeber:";
             t.get_cell(3).b_bottom(true).text = person.Zusatzangaben.Arbeitgeberangaben.VollerName;
            // Widens the employer cell to 7 so a long employer name is not limited to the 3-wide
            // label column.
            var called2 = t.get_cell(3).Width(7);

            // Column 4 gets only an underline with no text, extending the employer line.
            t.get_cell(4).b_bottom(true);

            // The height is taken and currentY advanced before drawing; the next table's position
            // depends only on that height.
            currentY += t.GetHeight();
            t.Draw(optionen);

            t = new TableNeu_NEU(optionen, new List<double> { 17 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");

            t.add_row();
            t.get_cell(1).text = "dass ich über die Möglichkeiten der Entgeltoptimierung ausführlich in einem persönlichen Beratungsgespräch informiert wurde, insbesondere über die Auswirkungen hinsichtlich Steuer und Sozialversicherung.";
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "Der Arbeitgeber hat hiermit seine Fürsorge- und Informationspflicht gemäß § 242 BGB sowie § 611 ff. BGB erfüllt.";
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "Ich wünsche nach erfolgter ausführlicher Beratung vorerst keine Entgeltoptimierung und verzichte auf sämtliche Vorteilte hieraus.";
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "Ich stelle meinem Arbeitgeber und dessen beauftragten Dienstleister,\r\ndie Beispieldienst AG, Musterweg 1, 12345 Musterstadt,\r\nausdrücklich von jeglicher Haftung frei.";
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "Mir ist bekannt, dass ich an dem Arbeitgeberangebot zur Entgeltoptimierung bei jedem Servicebesuch durch den beauftragten Dienstleister (s.o.), der in Absprache mit dem Arbeitgeber erfolgt, teilnehmen kann.";

            // Sets the font on every cell at once, after all rows exist, so rows added later would
            // not be covered.
            var _ = t.all.Font(TextFontRegular11);

            currentY += t.GetHeight();
            t.Draw(optionen);

            // Signature block at absolute y 21 with two stacked lines in the left column,
            // place/date first and then the employee's signature. The right column stays empty.
            t = new TableNeu_NEU(optionen, new List<double> { PdfConstants.table_width / 2 - 2, 4, PdfConstants.table_width / 2 - 2 }, new XPoint(PdfConstants.distance_border_left, 21), pdfWrapper.GetGFXLast(), PdfConstants.page_width, "");
            t.add_row();

            var _1 = t.get_cell(1).borders(2);

            t.add_row();
            t.get_cell(1).text = "Ort, Datum";
            t.get_cell(3).text = "";
            t.add_row();
            t.add_row();
            t.add_row();

            var _2 = t.get_cell(1).borders(2);

            t.add_row();
            t.get_cell(1).text = "Arbeitnehmer";
            t._draw_border = false;

            var ___2 = t.all.Font(TextFontRegular11);
            t.Draw(optionen);
        }

        /// <summary>
        /// Puts the disclaimer text from the calculator results into a one-column table at currentY
        /// and returns its height. With paint false nothing is drawn, so a caller can measure the
        /// space first; currentY is never changed here.
        /// </summary>
        private double DrawDisclaimer(bool paint = true)
        {
            var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 17.1 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Disclaimer");
            t.add_row();
            t.get_cell(1).text = salaryCalculator.Ergebnisse.DisclaimerDicker;
            if (paint)
                t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            return t.GetHeight();
        }

        /// <summary>
        /// Opens a new page and fills it using the drawing method below.
        /// </summary>
        void AddHolidayAllowancePage()
        {
            pdfWrapper.AddPage(PageOrientation.Portrait);
            DrawRecreationAllowancePage();
        }

        /// <summary>
        /// The declaration on the holiday allowance, drawn on the page the caller opened.
        /// </summary>
        void DrawRecreationAllowancePage()
        {
            outlineContainer.Add("Erklärung zur Erholungsbeihilfe", pdfWrapper.CurrPageNumber);
            pdfWrapper.reset_page_counter();
            currentY = PdfConstants.distance_border_top;

            var optionen = cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen);
            var t = new TableNeu_NEU(optionen, new List<double> { 17.1 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");

            t.add_row();
            t.get_cell(1).HAlign(HAlignment.Center).Font(titleFont).text = "Erklärung zur Erholungsbeihilfe";

            t.Draw(optionen);

            currentY += t.GetHeight();

            // A 7-wide label column and a 10-wide underlined value column; empty rows between the
            // fields keep the lines apart for writing.
            t = new TableNeu_NEU(optionen, new List<double> { 7, 10 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");

            t.add_row();
            t.get_cell(1).text = "Arbeitgeber";

            var cn = t.get_cell(2).b_bottom(true).text = person.Zusatzangaben.Arbeitgeberangaben.VollerName;
            t.add_row();
            t.add_row();

            t.get_cell(1).text = "Der/die Arbeitnerhmer/in";

            var cd = t.get_cell(2).b_bottom(true).text = person.Ergebnisse.VollerNameMitAnrede;
            t.add_row();
            t.add_row();

            t.get_cell(1).text = "Geb.-Datum";
            var cfDate = t.get_cell(2).b_bottom(true).text = person.Geburtsdatum.ToShortDateString();
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "Personalnummer";
            var cp = t.get_cell(2).b_bottom(true).text = person.Zusatzangaben.Berufsangaben.Personalnummer;
            
            t.add_row();
            t.add_row();
            t.add_row();
            // The amount is formatted by toEuroString with eStringFormatZero.none. The embedded
            // line breaks and the blank vacation dates make this one multi-line cell.
            t.get_cell(1).text = "verpflichtet sich, die Erholungsbeihilfe in Höhe von " + person.LohnOptimierungen.Erholungsbeihilfe.Betrag.toEuroString(eStringFormatZero.none, false) + "\r\ninnerhalb von 3 Monaten vor/nach dem Urlaub\r\n- auf den Auszahlungstaga bezogen - nur zu Erholungszwecken zu verwenden.\r\n\r\nDer Urlaub findet bzw. fand von ____________________ bis ____________________ statt";

            // Widens the text cell to the full 17.1 so the paragraph is not confined to the 7-wide
            // label column.
            var cu = t.get_cell(1).Width(17.1);
            t.add_row();
            t.add_row();
            t.add_row();

            var _ = t.all.Font(TextFontRegular11);
            t.Draw(optionen);
            currentY += t.GetHeight();

            // Same two-field signature layout as on the feedback page, but at absolute y 18.5.
            t = new TableNeu_NEU(optionen, new List<double> { PdfConstants.table_width / 2 - 2, 4, PdfConstants.table_width / 2 - 2 }, new XPoint(PdfConstants.distance_border_left, 18.5), pdfWrapper.GetGFXLast(), PdfConstants.page_width, "");
            t.add_row();
            t.add_row();
            t.add_row();

            var c1 = t.get_cell(1).borders(2);
            var c3 = t.get_cell(3).borders(2);

            t.add_row();
            t.get_cell(1).text = "Ort, Datum";
            t.get_cell(3).text = "Arbeitnehmer";
            t._draw_border = false;

            var ___1 = t.all.Font(TextFontRegular11);
            t.Draw(optionen);
        }

        /// <summary>
        /// The pages are added in a fixed order whenever they are selected: holiday allowance, then
        /// signed letter (the opinion page the employee signs), then waiver. Each one opens its own
        /// page and resets the page counter, so the attached pages are not numbered as part of the
        /// report before them.
        /// </summary>
        private void AddSelectedPages(bool signLetter, bool verzichtserklarung, bool erholungsbeihilfe)
        {
            if (erholungsbeihilfe)
            {
                AddHolidayAllowancePage();
            }

            if (signLetter)
            {
                AddFeedbackPage();
            }

            if (verzichtserklarung)
            {
                AddWaiverPage();
            }
        }

        /// <summary>
        /// Draws one or two lines in titleFont at a fixed y of 3.8 across the full table width. A
        /// null or empty bottomText adds no second row.
        /// </summary>
        void DrawTextBlock(string topText, string bottomText = null)
        {
            // The final true argument and the page_width width value are passed as they stand; the
            // other tables here pass no final argument.
            var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, 3.8), pdfWrapper.GetGFXLast(), PdfConstants.page_width, "", true);

            t.add_row();
            var _7 = t.get_cell(1).Text(topText);

            if (!string.IsNullOrEmpty(bottomText))
            {
                t.add_row();
                var _8 = t.get_cell(1).Text(bottomText);
            }

            var _9 = t.all.Font(titleFont);

            // Assigns currentY rather than adding to it: a block 1.5 high gives currentY = 1.5 +
            // 3.7 = 5.2, regardless of its previous value.
            currentY = t.GetHeight() + 3.7;

            // Draw is called without the options object that the other tables pass.
            t.Draw();
        }
    }
}
