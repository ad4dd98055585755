/*
 * Builds the consultation record form of the salary report as a chain of tables drawn from top to
 * bottom. Each table is placed at the shared currentY and then moves currentY down by its drawn
 * height plus a small gap. The order is: employee and employer header, consultant lines, a summary
 * sentence, the salary components, the VWL conversion choice, then gap tables for pension, sick
 * pay and unemployment pay, and last the free-text paragraphs and the footer. The checkboxes are
 * rectangles drawn at coordinates computed from the column widths and row heights, so those
 * numbers must change together. The column widths of every table add up to 16.7.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Ressourcen;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using static Finanzplaner.PdfSharp.Extensions;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        private void RenderConsultationPdf()
        {
            // The outline entry is added only when an outline is being collected, and it uses the
            // page number read before any page is started here.
            if (currentOutline != null)
            {
                currentOutline.Add("Erfassungsbogen", pdfWrapper.CurrPageNumber);
            }

            // Local helper that starts a page and draws the report header. It is called again at
            // the one mid-form break, so each page of the form begins the same way.
            void DrawTitleBlock()
            {
                NewPage();
                CreateHeader();                
            }
            DrawTitleBlock();

            // Überschriftstabelle
            var yellow = XColors.Orange;
            // The seven column widths add up to 16.7, the same total as every other table below.
            // Columns 1–4 hold the employee data, column 5 (0.7 wide) is an empty gap, and columns
            // 6–7 hold the employer data.
            TableNeu_NEU tb_head = new TableNeu_NEU(
                        cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                    new List<double>() { 2, 2, 2.3, 1.7, 0.7, 2, 6 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            // Row 1 is the coloured heading row, which gets a bold font and a yellow background
            // further down.
            tb_head.add_row();

            // Width(8) spans the cell over columns 1–4 (2 + 2 + 2.3 + 1.7 = 8), and the next line
            // spans columns 6–7 (2 + 6 = 8) the same way. The one-argument get_cell addresses the
            // row added last.
            tb_head.get_cell(1).Width(8).Text("Arbeitnehmer");
            tb_head.get_cell(6).Width(8).Text("Arbeitgeber");
            
            // Adds one row with a label/value pair for the employee in columns 1–2 and one for the
            // employer in columns 6–7, leaving the other columns empty.
            Action<string, string, string, string> AddDetailRow = (label1, value1, label2, value2) =>
            {
                tb_head.add_row();
                tb_head.get_cell(1).Text(label1);
                tb_head.get_cell(2).Text(value1);
                tb_head.get_cell(6).Text(label2);
                tb_head.get_cell(7).Text(value2);

            };

            AddDetailRow("Name", person.Ergebnisse.VollerNameMitAnrede, "Firma", person.Zusatzangaben.Arbeitgeberangaben.Firmenname);
            AddDetailRow("Straße", person.Kontaktdaten.Anschrift.Strasse + " " + person.Kontaktdaten.Anschrift.Hausnummer, "Straße", person.Zusatzangaben.Arbeitgeberangaben.Anschrift.Strasse);
            AddDetailRow("PLZ Ort", person.Kontaktdaten.Anschrift.PLZ + " " + person.Kontaktdaten.Anschrift.Ort, "PLZ Ort", person.Zusatzangaben.Arbeitgeberangaben.Anschrift.PLZ + " " + person.Zusatzangaben.Arbeitgeberangaben.Anschrift.Ort);


            // Empty row 5 acts as a separator band and is coloured yellow below together with the
            // heading row.
            tb_head.add_row();

            // Like AddDetailRow, but it also fills columns 3–4 with a third label/value pair, so
            // the employee side shows two pairs.
            Action<string, string, string, string, string, string> AddFullDetailRow = (label1, value1, label2, value2, label3, value3) =>
            {
                tb_head.add_row();
                tb_head.get_cell(1).Text(label1);
                tb_head.get_cell(2).Text(value1);
                tb_head.get_cell(3).Text(label2);
                tb_head.get_cell(4).Text(value2);
                tb_head.get_cell(6).Text(label3);
                tb_head.get_cell(7).Text(value3);
            };


            // "Ja/Nein" is printed as literal text for the reader to mark by hand. It is not taken
            // from any data.
            AddFullDetailRow("geb. am", person.Geburtsdatum.ToShortDateString(), "Gewerks.org.", "Ja/Nein", "Berater", settings.Optionen.EntgeldoptimierungsOptionen.Berater);
            AddFullDetailRow("Eintritt", person.Zusatzangaben.Berufsangaben.Firmeneintritt.ToShortDateString(), "Personal-Nr.", person.Zusatzangaben.Berufsangaben.Personalnummer, "Erstellt am", DateTime.Now.ToShortDateString());



            // Borders are laid down broadly first and then narrowed. Every cell gets top and
            // bottom lines, the outer columns get the outside edges, and gap column 5 keeps its
            // side lines but loses top and bottom, so the two blocks look like separate boxes.
            tb_head.all.b_bottom(true).b_top(true);
            var tmp = tb_head.get_column(1).b_left(true);
            tb_head.get_column(5).b_left(true);
            tb_head.get_column(5).b_right(true).b_top(false).b_bottom(false);


            var tmp2 = tb_head.get_column(7).b_right(true);
            
            var tmp3 = tb_head.all.Font(bodyFont);


            var tmp5 = tb_head.all.Padding(0.05);

            tb_head.row_height_for_all = 0;

            // Row indices here follow the order of add_row: 1 is the heading, 5 is the empty
            // separator, and 6–7 are the date rows.
            tb_head.get_row(1).Font(TextFontBold10);

            tb_head.get_row(1).BgColor(yellow);
            tb_head.get_row(5).BgColor(yellow);

            // This comes after the row colouring, so the gap column stays white even through the
            // yellow rows 1 and 5.
            tb_head.get_column(5).BgColor(XColors.White);

            tb_head.all.VAlign(VAlignment.Middle);

            tb_head.Draw();

            
            // The next table starts below this one: currentY moves by the drawn height plus a 0.7
            // gap. Every later table repeats this step.
            currentY += tb_head.GetHeight();
            currentY += 0.7;




            // Die Beratung hat stattgefunden beim
            tb_head = new TableNeu_NEU(
    cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
new List<double>() { 8.7, 8
 } , new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            tb_head.add_row();

            tb_head.get_cell(1).Text( "Die persönliche Beratung wird durchgeführt durch:");
            tb_head.get_cell(2).b_bottom(true);

            // Row 2 stays empty as spacing between the two prompt rows.
            tb_head.add_row();
            tb_head.add_row();

            var cell_head_outer_left = tb_head.get_cell(1).Text("Die Beratung hat stattgefunden beim:");
            var cell_head_outer_right = tb_head.get_cell(2).b_bottom(true);


            var tmp6 = tb_head.all.Font(bodyFont);
            // Bottom alignment with zero padding places the prompt text level with the
            // bottom-border line in the right-hand column.
            var tmp7 = tb_head.all.VAlign(VAlignment.Bottom);
            var tmp8 = tb_head.all.Padding(0);

            tb_head.Draw();

            currentY += tb_head.GetHeight();

            currentY += 0.6;


            // Text

            tb_head = new TableNeu_NEU(
    cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
new List<double>() { 16.7
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            tb_head.add_row();

            tb_head.get_cell(1).Text( "Für die nachfolgend dokumentierte Beratung wurde vom Arbeitgeber vorgegeben, dass über die beim Arbeitgeber vorhandenen Möglichkeiten der Einrichtung von Entgeltbausteinen und einer betrieblichen Altersversorgung informiert wird.");
            
            tb_head.add_row();
            tb_head.add_row();

            // Chooses between two summary sentences. With the flag set, it quotes the waived pay
            // amount SummeOptimierungenAusUmwandlung. Otherwise it quotes the total gross pay
            // after the change, nach_Aenderung.GesamtBrutto. Both start from BeginnDerOptimierung.
            if (person.LohnOptimierungen.VertraglicheEntgeltoptimierungAusweisen)
            {
                var cell_head_outer_right_bottom = tb_head.get_cell(1).Text( "Der Arbeitnehmer hat eine Darstellung seiner künftigen Entgeltsituation erhalten. Diese ist mit ihm detailliert besprochen worden. Ab dem " + person.LohnOptimierungen.BeginnDerOptimierung.ToShortDateString() +
                    " wird seine Vergütung um einen Entgeltverzicht von " + calculationResult.SummeOptimierungenAusUmwandlung.toEuroString(format: eStringFormatZero.Standard) +
                    " reduziert. Im Gegenzug erhält der Arbeitnehmer aufgrund gesonderter Vereinbarung zusätzliche Vergütungsbestandteile.");
            }
            else
            { 
            var cell_head_outer_right_bottom = tb_head.get_cell(1).Text("Der Arbeitnehmer hat eine Darstellung seiner künftigen Entgeltsituation erhalten. Diese ist mit ihm detailliert besprochen worden. Ab dem " + person.LohnOptimierungen.BeginnDerOptimierung.ToShortDateString() +
                " betragen die monatliche Bruttobezüge Gesamt " + calculationResult.nach_Aenderung.GesamtBrutto.toEuroString(format: eStringFormatZero.Standard) +
                ". Im Gegenzug erhält der Arbeitnehmer aufgrund gesonderter Vereinbarung zusätzliche Vergütungsbestandteile.");
            }

            var c2 = tb_head.all.Font(bodyFont);
            var c3 = tb_head.all.Padding(0);

            tb_head.Draw();




            currentY += tb_head.GetHeight();

            currentY += 0.6;



            tb_head = new TableNeu_NEU(
    cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
new List<double>() { 8.35, 8.35
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            tb_head.add_row();

            tb_head.get_cell(1).Text("Entgeltbausteine");
            tb_head.get_cell(2).Text("monatlicher Betrag");

            // tb_head.row is the row added last, here the heading row, so the top and bottom
            // borders frame only the heading.
            var row3_bottom_top_border = tb_head.row.Set_Border_TB();

            // Adds a row only when the component has a positive amount. If Menge is above zero,
            // the value comes from GetWert(). Otherwise a positive Betrag is printed as it is. For
            // example, Menge 0 with Betrag 40 gives a row showing 40 €, while Menge 0 with Betrag
            // 0 (or a negative value) adds nothing.
            Action<LohnOptimierung, string> AddOptimizationLine = (value, label_single) =>
            {
                if (value.Menge > 0)
                {
                    tb_head.add_row();
                    tb_head.get_cell(1).Text(label_single);
                    tb_head.get_cell(2).Text(value.GetWert().toEuroString(format: eStringFormatZero.Standard));
                }
                else if (value.Betrag > 0)
                {
                    tb_head.add_row();
                    tb_head.get_cell(1).Text(label_single);
                    tb_head.get_cell(2).Text(value.Betrag.toEuroString(format: eStringFormatZero.Standard));
                }
            };

            // Unlike AddOptimizationLine, this adds a row on every call, even when GetWert() is
            // zero, so these per-day components always appear in the list.
            Action<LohnOptimierung, string> AddOptimizationLineWithDays = (value, label_single) =>
            {
                tb_head.add_row();
                tb_head.get_cell(1).Text(label_single);
                tb_head.get_cell(2).Text(value.GetWert().toEuroString(format: eStringFormatZero.Standard));

            };


            AddOptimizationLine(person.LohnOptimierungen.WarenUndBezingutschein, "Sachbezug (Waren-/Benzingutscheine)");
            AddOptimizationLine(person.LohnOptimierungen.Handykostenzuschuss, "Telefon- / Handykostenzuschuss");
            AddOptimizationLine(person.LohnOptimierungen.Werbeflaechenmietvertrag, "Werbeflächenmietvertrag");
            AddOptimizationLine(person.LohnOptimierungen.GaragenGeld, "Garagengeld für Dienstwagen");
            AddOptimizationLine(person.LohnOptimierungen.Fehlgeldentschaedigungen, "Fehlgeldentschädigung");


            AddOptimizationLineWithDays(person.LohnOptimierungen.Essensgutscheine, "Essensgutscheine / Monat");
            AddOptimizationLine(  person.LohnOptimierungen.Werkzeuggeld, "Werkzeuggeld");
            AddOptimizationLineWithDays(person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei, "Verpflegungsmehraufwand, steuerfrei");
            AddOptimizationLineWithDays(person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer, "Verpflegungsmehraufwand, pauschal besteuert");

            AddOptimizationLine(person.LohnOptimierungen.Gesundheitsfuersorge, "Gesundheitsfürsorge");

            {
                var optimization = person.LohnOptimierungen.Erholungsbeihilfe;
                // Erholungsbeihilfe is paid in one month, so its row shows the amount together
                // with the month name from MonatConverter instead of going through
                // AddOptimizationLine.
                if ((optimization.Monat != eMonat.Keine && optimization.Betrag != 0) || optimization.Aktiv == false)
                {
                    tb_head.add_row();
                    tb_head.get_cell(1).Text("Erholungsbeihilfe");
                    var cell_head_inner_right = tb_head.get_cell(2).Text(optimization.Betrag.toEuroString(format: eStringFormatZero.Standard) + " (im Monat " + MonatConverter.Convert(optimization.Monat) + ")");
                }
            }

            AddOptimizationLine(person.LohnOptimierungen.Kinderbetreuungszuschuss, "Kinderbetreuungszuschuss");
            {
                var optimization = person.LohnOptimierungen.Fahrtkostenzuschuss;
                // The commuting allowance is shown with the value and label that
                // GetEntfernungspauschaleWert and GetEntfernungspauschaleBeschriftung compute for
                // the case's Prognosedatum. It does not use the stored amount of the component
                // itself.
                if ((optimization.Menge > 0 && optimization.Entfernung != 0) || optimization.Aktiv == false)
                {
                    tb_head.add_row();
                    tb_head.get_cell(1).text = "Fahrtkostenzuschuss";
                    tb_head.get_cell(2).text = person.LohnOptimierungen.GetEntfernungspauschaleWert(caseFile.Prognosedatum).toEuroString(format: eStringFormatZero.Standard) + " (" +
                            person.LohnOptimierungen.GetEntfernungspauschaleBeschriftung(caseFile.Prognosedatum) + ")";
                }
            }

            AddOptimizationLine(person.LohnOptimierungen.Internetpauschale, "Internetpauschale");

            // Formatting is applied after all rows exist, so rows added conditionally above get
            // the same font, alignment and padding.
            var tmp4 = tb_head.all.Font(bodyFont);

            tb_head.get_row(1).Font(TextFontBold10);


            tb_head.get_row(1).BgColor(yellow);

            tb_head.all.VAlign(VAlignment.Middle);

            tb_head.all.Padding(0.05);

            tb_head.row_height_for_all = 0;

            tb_head.Draw();

            currentY += tb_head.GetHeight();
            currentY += 0.5;




            // Exactly one extra page is started in the rest of the method. It happens here, before
            // the VWL table, when currentY has passed 26.1; otherwise it happens right after the
            // VWL table. The flag records which case ran.
            bool neuBogen = false;
            if (currentY > 26.1)
            {
                NewPage();
                neuBogen = true;
                DrawTitleBlock();
                currentY = PdfConstants.distance_border_top;
            }

            // Tabelle Teil 2
            var widths_rente = new List<double>() { 4.5, 3.9, 8.3 };
            tb_head = new TableNeu_NEU(
    cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
widths_rente, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            tb_head.add_row();

            // The heading cell is widened to the full 16.7 so the long title spans all three
            // columns.
            tb_head.get_cell(1).Text("Umstellung Vermögenswirksame Leistungen in Altersvorsorgewirksame Leistungen"); tb_head.get_cell(1).Width(16.7);


            tb_head.add_row();
            tb_head.add_row();

            // Rows 3–5 carry the choices: "gewünscht"/"nicht gewünscht" in the left columns, three
            // VWL continuation options in column 3, and "nur Arbeitgeberanteil" on row 5. Row 6 is
            // a closing empty row.
            var cell_rente_2_left = tb_head.get_cell(1).Text("gewünscht");
            var cell_rente_2_middle = tb_head.get_cell(2).Text("nicht gewünscht");
            tb_head.get_cell(3).Text("VWL-Vertrag wird unverändert weitergeführt");
            tb_head.add_row();
            tb_head.get_cell(3).Text("VWL-Vertrag wird ruhend gestellt");
            tb_head.add_row();
            tb_head.get_cell(1).Text("nur Arbeitgeberanteil");
            var cell_rente_2_right = tb_head.get_cell(3).Text("VWL-Vertrag wird privat weitergeführt");
            tb_head.add_row();

            // Every cell is indented by 0.55 to leave room for a checkbox. Afterwards
            // get_cell(column, row) resets the heading (1,1) to 0 and moves "nur
            // Arbeitgeberanteil" (1,5) further to 1, to match its box at x 2.85.
            tb_head.all.X_TextOffset(0.55);

            var cell_rente_2_left_textox = tb_head.get_cell(1, 1).X_TextOffset(0);
            var cell_rente_2_right_textox = tb_head.get_cell(1, 5).X_TextOffset(1);


            XPen pen = new XPen(XColors.Black, 0.03);


            // Checkboxes are drawn directly on this drawing wrapper rather than as table content.
            // Their positions therefore depend on currentY, the column widths and the fixed row
            // height of 0.5.
            DWrapper gfxInfo_copy = pdfWrapper.getDrawingWrapper();

            double boxmove = currentY + 0.41;
            double distance = 0.3;
            double offset = 0;
            double rowwidth = 0.5;


            // Pass 0 draws one box per column at 2.4 plus the running width sum: x = 2.4, 6.9 (2.4
            // + 4.5) and 10.8 (2.4 + 8.4). Pass 1 moves down one 0.5 row and draws only at x 10.8.
            // Pass 2 moves down another row and draws at x 2.85 and 10.8.
            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                {
                    foreach (var width in widths_rente)
                    {
                        gfxInfo_copy.DrawRectangleWrapper(pen, offset + 2.4, boxmove, distance, distance);
                        offset += width;
                    }
                }
                else if (i == 1)
                {
                    boxmove += rowwidth;
                    gfxInfo_copy.DrawRectangleWrapper(pen, widths_rente[0] + widths_rente[1] + 2.4, boxmove, distance, distance);
                }
                else if (i == 2)
                {
                    boxmove += rowwidth;
                    gfxInfo_copy.DrawRectangleWrapper(pen, 2.85, boxmove, distance, distance);
                    gfxInfo_copy.DrawRectangleWrapper(pen, widths_rente[0] + widths_rente[1] + 2.4, boxmove, distance, distance);
                }
            }

            var tmp11 = tb_head.all.Font(bodyFont);
            tb_head.get_row(1).Font(TextFontBold10);


            var tmp30 = tb_head.get_row(1).BgColor(yellow);

            tb_head.all.VAlign(VAlignment.Middle);
            // All cells get left and right borders, and then the heading row has them removed, so
            // that row appears as one band across the table.
            tb_head.all.b_left(true);
            tb_head.all.b_right(true);
            tb_head.get_row(1).b_left(false);
            tb_head.get_row(1).b_right(false);


            tb_head.get_row(1).b_bottom(true);

            tb_head.get_row(1).b_top(true);

            // The row added last is the empty row 6, and its bottom border closes the box.
            tb_head.row.b_bottom(true);

            tb_head.get_column(1).b_left(true);
            
            tb_head.get_column(3).b_right(true);

            tb_head.all.Padding(0.05);

            // The 0.5 row height must match rowwidth, the step used for the checkbox rows above.
            tb_head.row_height_for_all = 0.5;

            tb_head.Draw();

            currentY += tb_head.GetHeight();

            // This is the page break taken when none happened before the VWL table. Either way,
            // the following tables start on a new page at the top margin.
            if(neuBogen == false)
            {
                NewPage();
                neuBogen = true;
                DrawTitleBlock();
                currentY = PdfConstants.distance_border_top;
            }


            // Columns 9, 3.9 and 3.8 (sum 16.7). The second checkbox is drawn at 2.4 + 9, the
            // start of column 2.
            widths_rente = new List<double>() { 9, 3.9, 3.8 };
            tb_head = new TableNeu_NEU(
cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
widths_rente, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            tb_head.add_row();

            var tmp05 = tb_head.get_cell(1).Text("Ausgleich Rentenlücke");
            tb_head.add_row();
            var tmp06 = tb_head.get_cell(3).Text("Höhe der Lücke");

            tb_head.add_row();

            tb_head.get_cell(1).Text("gewünscht zum: _______________");
            tb_head.get_cell(2).Text("nicht gewünscht");
            tb_head.get_cell(3).Text("monatlich:");

            // Shows how much the bAV contribution changes, computed as "after" minus "before" for
            // employer and employee separately. For example, an employee share going from 100 to
            // 150 and an employer share from 20 to 35 gives 50 and 15, and a total of 65.
            double diff_LG_AG = (calculationResult.nach_neuer_bAV.bAVBeitragAG - calculationResult.vor_neuer_bAV.bAVBeitragAG);
            double diff_LG_AN = (calculationResult.nach_neuer_bAV.bAVBeitragAN - calculationResult.vor_neuer_bAV.bAVBeitragAN);

            tb_head.add_row();

            tb_head.add_row();
            tb_head.get_cell(1).Text("Gesamtbeitrag bAV: " + (diff_LG_AN + diff_LG_AG).toEuroString(format: eStringFormatZero.Standard));
            // RentenanspruchDiff is negated for display, so a difference of −120 prints as a gap
            // of 120.
            var tmp999 = tb_head.get_cell(3).Text((-1 * calculationResult.RentenanspruchDiff).toEuroString(format: eStringFormatZero.Standard));


            tb_head.add_row();

            tb_head.get_cell(1).Text("davon Arbeitnehmer-Anteil: " + (diff_LG_AN).toEuroString(format: eStringFormatZero.Standard));

            tb_head.add_row();

            tb_head.get_cell(1).Text("davon Arbeitgeber-Anteil: " + (diff_LG_AG).toEuroString(format: eStringFormatZero.Standard));

            tb_head.add_row();
            tb_head.add_row();

            var tmp08 = tb_head.get_cell(1).Text("Direktversicherung bei Gesellschaft:");

            tb_head.add_row();
            tb_head.add_row();
            tb_head.get_cell(1).Text("___________________________________________");

            tb_head.add_row();
            tb_head.add_row();
            tb_head.get_cell(1).Text("rückgedeckte Unterstützungskasse bei Gesellschaft:");


            tb_head.add_row();
            tb_head.add_row();
            tb_head.get_cell(1).Text("___________________________________________");


            tb_head.add_row();


            boxmove = currentY + 0.41;

            
            // Rows are counted in the order of add_row: row 3 holds the yes/no choice, row 9 the
            // direct-insurance line, and row 13 the support-fund line. Each of these cells is
            // indented to clear its checkbox.
            var cell_box_middle = tb_head.get_cell(1, 3).X_TextOffset(0.55);
            var cell_box_middle_check = tb_head.get_cell(2, 3).X_TextOffset(0.55);
            var cell_box_right = tb_head.get_cell(1, 9).X_TextOffset(0.55);
            var cell_box_left = tb_head.get_cell(1, 13).X_TextOffset(0.55);

            // These are the empty spacer rows (4, 8, 10, 12, 14 and 16), which are later shrunk
            // from 0.5 to 0.31.
            var rowheight2 = new List<int>();
            rowheight2.Add(4);
            rowheight2.Add(8);
            rowheight2.Add(10);
            rowheight2.Add(12);
            rowheight2.Add(14);
            rowheight2.Add(16);

            gfxInfo_copy.DrawRectangleWrapper(pen, 2.4, boxmove, distance, distance);
            gfxInfo_copy.DrawRectangleWrapper(pen, 2.4 + widths_rente[0], boxmove, distance, distance);
            // The vertical offsets account for the shrunken spacer rows. Between row 3 and row 9
            // lie six rows, two of them shrunk: 6 × 0.5 − 2 × 0.19 = 2.62. Up to row 13 lie ten
            // rows, four shrunk: 5 − 0.76 = 4.24. Changing rowheight2 or the row height therefore
            // requires changing these formulas too.
            gfxInfo_copy.DrawRectangleWrapper(pen, 2.4, boxmove + (6 * rowwidth - (2 * (rowwidth - 0.31))), distance, distance);
            gfxInfo_copy.DrawRectangleWrapper(pen, 2.4, boxmove + (10 * rowwidth - (4 * (rowwidth - 0.31))), distance, distance);



            var tmp10 = tb_head.all.Font(bodyFont);
            tmp10 = tb_head.get_row(1).Font(TextFontBold10);
            var tmp20 = tb_head.get_row(1).BgColor(yellow);
            tb_head.get_row(1).b_top(true);
            tb_head.get_row(1).b_bottom(true);

            tb_head.row.b_bottom(true);

            tb_head.get_column(1).b_left(true);
            tb_head.get_column(2).b_left(true);

            tb_head.get_column(2).b_right(true);
            tb_head.get_column(3).b_right(true);

            // The heading row's inner vertical lines are removed, so the bold yellow title reads
            // as a single cell across all three columns.
            var tmp666 = tb_head.get_cell(1, 1).b_right(false);
            var tmp668 = tb_head.get_cell(2, 1).b_right(false);
            tb_head.get_cell(2, 1).b_left(false);
            var tmp669 = tb_head.get_cell(3, 1).b_left(false);



            var tmp25 = tb_head.all.Padding(0.05);

            tb_head.row_height_for_all = 0.5;

            // The spacer heights are set after the uniform 0.5, giving the individual heights that
            // the checkbox offsets above rely on.
            rowheight2.ForEach(row =>
            {
                tb_head.set_row_height(row, 0.31);
            });

            tb_head.Draw();
            

            tb_head.Draw();

            currentY += tb_head.GetHeight();

            currentY += 0.5;



            // Tabelle Krankengeld
            widths_rente = new List<double>() { 9, 3.9, 3.8 };
            tb_head = new TableNeu_NEU(
cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
widths_rente, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            tb_head.add_row();

            tb_head.get_cell(1).Text("Ausgleich Krankentagegeld");

            
            tb_head.add_row();
            tb_head.get_cell(3).Text("Höhe der Lücke");
            
            tb_head.add_row();

            tb_head.get_cell(1).Text("gewünscht zum: _______________");
            tb_head.get_cell(2).Text("nicht gewünscht");
            var cell_krankengeld_3_3 = tb_head.get_cell(3).Text("monatlich:");

            tb_head.add_row();
            tb_head.add_row();

            // The daily and monthly amounts are left as blanks for handwriting. The gap in column
            // 3 is the negated KrankegeldanspruchDiff, so a difference of −300 prints as 300.
            var cell_krankengeld_3_1= tb_head.get_cell(1).Text("Höhe: ______ € (tgl.) ______ € (mtl)");
            var cell_krankengeld = tb_head.get_cell(3).Text((-1 * calculationResult.KrankegeldanspruchDiff).toEuroString(format: eStringFormatZero.Standard));



            tb_head.add_row();

            boxmove = currentY + 0.41;
            
            var cell_krankengeld_3_2 = tb_head.get_cell(1, 3).X_TextOffset(0.55);
            var cell_krankengeld_3_4 = tb_head.get_cell(2, 3).X_TextOffset(0.55);


            gfxInfo_copy.DrawRectangleWrapper(pen, 2.4, boxmove, distance, distance);
            gfxInfo_copy.DrawRectangleWrapper(pen, 2.4 + widths_rente[0], boxmove, distance, distance);


            var tmp10_krank = tb_head.all.Font(bodyFont);
            tmp10 = tb_head.get_row(1).Font(TextFontBold10);
            var tmp20_krank = tb_head.get_row(1).BgColor(yellow);
            tb_head.get_row(1).b_top(true);
            tb_head.get_row(1).b_bottom(true);

            var tmp102 = tb_head.row.b_bottom(true);

            tb_head.get_column(1).b_left(true);
            
            tb_head.get_column(2).b_left(true);
            tb_head.get_column(2).b_right(true);

            tb_head.get_column(3).b_right(true);

            var tmp666_krank = tb_head.get_cell(1, 1).b_right(false);
            var tmp668_krank = tb_head.get_cell(2, 1).b_right(false);
            tb_head.get_cell(2, 1).b_left(false);
            var tmp669_krank = tb_head.get_cell(3, 1).b_left(false);



            tb_head.all.Padding(0.05);

            tb_head.row_height_for_all = 0.5;


            tb_head.Draw();


            tb_head.Draw();

            currentY += tb_head.GetHeight();

            currentY += 0.5;



            // Tabelle Arbeitslosengeld
            widths_rente = new List<double>() { 9, 3.9, 3.8 };
            tb_head = new TableNeu_NEU(
cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
widths_rente, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            tb_head.add_row();

            var cell_arbeitslosengeld = tb_head.get_cell(1).Text("Ausgleich Arbeitslosengeld") ;

            tb_head.add_row();
            tb_head.get_cell(3).Text("Höhe der Lücke");

            tb_head.add_row();

            tb_head.get_cell(1).Text("gewünscht zum: _______________");
            tb_head.get_cell(2).Text("nicht gewünscht");
            var tmp16 = tb_head.get_cell(3).Text("monatlich:");

            tb_head.add_row();
            tb_head.add_row();

            tb_head.get_cell(1).Text("Höhe: ______ € (mtl)");
            tb_head.get_cell(3).Text( (-1 * calculationResult.ArbeitslosengeldanspruchDiff).toEuroString(format: eStringFormatZero.Standard));



            tb_head.add_row();

            boxmove = currentY + 0.41;
            

            var tmp15 = tb_head.get_cell(1, 3).X_TextOffset(0.55);
            var tmp18 = tb_head.get_cell(2, 3).X_TextOffset(0.55);


            gfxInfo_copy.DrawRectangleWrapper(pen, 2.4, boxmove, distance, distance);
            gfxInfo_copy.DrawRectangleWrapper(pen, 2.4 + widths_rente[0], boxmove, distance, distance);


            var tmp10_arbeit = tb_head.all.Font(bodyFont);

            var cell_arbeitslosengeld_header = tb_head.get_row(1).Font(TextFontBold10);
            tb_head.get_row(1).BgColor(yellow);
            tb_head.get_row(1).b_top(true);
            tb_head.get_row(1).b_bottom(true);

            var tmp102_2 = tb_head.row.b_bottom(true);

            tb_head.get_column(1).b_left(true);

            tb_head.get_column(2).b_left(true);
            tb_head.get_column(2).b_right(true);

            tb_head.get_column(3).b_right(true);

            tb_head.get_cell(1, 1).b_right(false);
            var tmp668_arbeit = tb_head.get_cell(2, 1).b_right(false);
            tb_head.get_cell(2, 1).b_left(false);
            var tmp669_arbeit = tb_head.get_cell(3, 1).b_left(false);

            var tmp256 = tb_head.all.Padding(0.05);

            tb_head.row_height_for_all = 0.5;


            tb_head.Draw();


            tb_head.Draw();

            currentY += tb_head.GetHeight();







            currentY += 0.5;

            // The two _AddParagraph calls add the headings for the handwritten notes. Pulling
            // currentY back up by 0.3 before the footer tightens the space above the closing
            // block.
            Action<string> BeginSection = _AddParagraph;

            BeginSection("Weitere Inhalte des Gespräches und/ oder Fragen des Arbeitnehmers:");
            BeginSection("Antworten");
            currentY -= 0.3;

            // The two role labels, "Berater" and "Arbeitnehmer", are passed to the footer for the
            // closing block.
            _CreateFooter(true, "Berater", "Arbeitnehmer");
        }
    }
}
