/*
 * Renders two portrait sections of the salary report into the shared PDF. The first is a
 * consultation summary with employer and employee data, a table of salary components with totals,
 * the adviser's statement, a consent clause and signature fields. The second is an internet-cost
 * confirmation with its own signature block. Each method opens a new page, records an outline
 * entry for it, then stacks tables downward by advancing the shared currentY field after each
 * table is drawn. Every table is created at the current currentY on pdfWrapper.GetGFXLast(), so it
 * lands on the most recently added page, and its data comes from the person, caseFile,
 * calculationResult and settings fields.
 */
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Settings;
using PdfSharp;
using PdfSharp.Drawing;
using System.Collections.Generic;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Writes the consultation summary: header data, the active salary components split into
        /// two groups with subtotals, fixed legal text with values from settings, and a
        /// three-column signature row. A page break is possible only before the consent clause.
        /// </summary>
        private void WriteConsultationSummary()
        {
            pdfWrapper.AddPage(PageOrientation.Portrait);
            // CurrPageNumber is read for the outline before reset_page_counter runs, so the
            // bookmark gets the page number from before the reset.
            outlineContainer.Add("Beratungsprotokoll", pdfWrapper.CurrPageNumber);
            pdfWrapper.reset_page_counter();
            currentY = PdfConstants.distance_border_top;
            var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 17.1 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            t.add_row().get_cell(1).Font(TextFontBold16).text = "Beratungsprotokoll / Zusammenfassung";
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            // Advances by a fixed 1 rather than by the title table's measured height, leaving a
            // constant gap below the heading.
            currentY += 1;

            // Header block of five columns; columns 3 to 5 hold the personnel number label and
            // value in the second row.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 5.5, 7.5, 0.3, 1.9, 2 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            t.add_row();
            t.get_cell(1).text = "Arbeitgeber:";
            t.get_cell(2).b_bottom(true).text = person.Zusatzangaben.Arbeitgeberangaben.VollerName;
            // 11.7 equals 7.5 + 0.3 + 1.9 + 2, so cell 2 is widened over columns 2 to 5. Cells 3
            // to 5 still get a bottom border so the underline runs to the right edge.
            t.get_cell(2).width = 11.7;
            t.get_cell(3).b_bottom(true);
            t.get_cell(4).b_bottom(true);
            t.get_cell(5).b_bottom(true);

            // Fonts are set on the current row after its cells are filled and before add_row moves
            // on, so each row keeps its own font; the last row is bold.
            t.row.Font(bodyFont);
            t.add_row();

            t.get_cell(1).text = "Arbeitnehmer/in:";
            t.get_cell(2).b_bottom(true).text = person.Ergebnisse.VollerNameMitAnrede;
            t.get_cell(4).text = "Pers.-Nr.:";
            t.get_cell(5).b_bottom(true).text = person.Zusatzangaben.Berufsangaben.Personalnummer;
            t.row.Font(bodyFont);
            t.add_row();

            t.get_cell(1).text = "Beginn der Entgeltoptimierung:";
            t.get_cell(1).width = 12;
            t.get_cell(2).b_bottom(true).text = person.LohnOptimierungen.BeginnDerOptimierung.ToShortDateString();
            t.row.Font(TextFontBold10);

            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            // Unlike the title, this advance uses the real drawn height, so the component table
            // starts directly below the header block.
            currentY += t.GetHeight();
            // Seven columns: cell 2 holds the description, cells 3 to 5 the check marks, cell 6
            // the quantity or unit value and cell 7 the amount. The total rows put their sums into
            // cells 5 and 6.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 1.5, 1, .4, 8.5, 2, 2, 2 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            // The first eight entries pass true as the second constructor argument and their own
            // AusBrutto as the third; the rest pass false twice. For counted items the amount is
            // Menge × Betrag only when that product is positive, else 0: 15 × 6.90 gives 103.50,
            // while Menge 0 gives 0. Fahrtkostenzuschuss takes its amount from
            // GetEntfernungspauschaleWert for the forecast date.
            var l = new List<OptimizationEntry>() {
                new OptimizationEntry( person.LohnOptimierungen.WarenUndBezingutschein.Aktiv, true , person.LohnOptimierungen.WarenUndBezingutschein.AusBrutto, person.LohnOptimierungen.WarenUndBezingutschein.Betrag, "Sachbezug / MasterCard:"),
                new OptimizationEntry( person.LohnOptimierungen.Handykostenzuschuss.Aktiv, true , person.LohnOptimierungen.Handykostenzuschuss.AusBrutto, person.LohnOptimierungen.Handykostenzuschuss.Betrag, "Handykostenzuschuss:"),
                new OptimizationEntry( person.LohnOptimierungen.Arbeitskleidung.Aktiv, true , person.LohnOptimierungen.Arbeitskleidung.AusBrutto, person.LohnOptimierungen.Arbeitskleidung.Betrag, "Arbeitskleidung:"),
                new OptimizationEntry( person.LohnOptimierungen.Werkzeuggeld.Aktiv, true , person.LohnOptimierungen.Werkzeuggeld.AusBrutto, person.LohnOptimierungen.Werkzeuggeld.Betrag, "Werkzeuggeld:"),
                new OptimizationEntry( person.LohnOptimierungen.GaragenGeld.Aktiv, true , person.LohnOptimierungen.GaragenGeld.AusBrutto, person.LohnOptimierungen.GaragenGeld.Betrag, "Garagengeld:"),
                new OptimizationEntry( person.LohnOptimierungen.Fehlgeldentschaedigungen.Aktiv, true , person.LohnOptimierungen.Fehlgeldentschaedigungen.AusBrutto, person.LohnOptimierungen.Fehlgeldentschaedigungen.Betrag, "Fehlgeldentschädigung:"),
                new OptimizationEntry( person.LohnOptimierungen.Essensgutscheine.Aktiv, true , person.LohnOptimierungen.Essensgutscheine.AusBrutto, (person.LohnOptimierungen.Essensgutscheine.Menge * person.LohnOptimierungen.Essensgutscheine.Betrag > 0) ? person.LohnOptimierungen.Essensgutscheine.Betrag *  person.LohnOptimierungen.Essensgutscheine.Menge : 0, "Einkaufsgutscheine, pauschal besteuert:") { MitStueckpreis = true, Menge = person.LohnOptimierungen.Essensgutscheine.Menge, Einzelwert = person.LohnOptimierungen.Essensgutscheine.Betrag },
                new OptimizationEntry( person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Aktiv, true , person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.AusBrutto, (person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge * person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Betrag > 0) ? person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Betrag  * person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge : 0, "Verpflegungsmehraufwand, St./Sv-frei:"){ MitStueckpreis = true, Menge = person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge, Einzelwert = person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Betrag},
                new OptimizationEntry( person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Aktiv, false, false ,(person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge*person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Betrag >0)? person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Betrag *  person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge : 0, "Verpflegungsmehraufwand, PSt.:") { MitStueckpreis = true, Menge = person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge, Einzelwert = person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Betrag},
                new OptimizationEntry( person.LohnOptimierungen.Kinderbetreuungszuschuss.Aktiv, false, false , person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag, "Kindergartenzuschuss:"),
                new OptimizationEntry( person.LohnOptimierungen.Gesundheitsfuersorge.Aktiv, false, false , person.LohnOptimierungen.Gesundheitsfuersorge.Betrag, "Gesundheitsfürsorge:"),
                new OptimizationEntry( person.LohnOptimierungen.Fahrtkostenzuschuss.Aktiv, false, false , person.LohnOptimierungen.GetEntfernungspauschaleWert(caseFile.Prognosedatum), "Fahrtkostenzuschuss:") { MitArbeitstagen = true, Arbeitstage = person.LohnOptimierungen.Fahrtkostenzuschuss.Menge, Entfernung = person.LohnOptimierungen.Fahrtkostenzuschuss.Entfernung, OhneCent = true },
                new OptimizationEntry( person.LohnOptimierungen.Internetpauschale.Aktiv, false, false , person.LohnOptimierungen.Internetpauschale.Betrag, "Internetpauschale:"),

            };
            // One-off components are listed only in their own month. If Monat converts to 12 and
            // Prognosedatum falls in December the entry is added; in any other month it is left
            // out entirely, also from the sums.
            if (caseFile.Prognosedatum.Month == MonatConverter.ToInt(person.LohnOptimierungen.Sachzuwendung37b.Monat))
            {
                l.Add(new OptimizationEntry(person.LohnOptimierungen.Sachzuwendung37b.Aktiv, false, false, person.LohnOptimierungen.Sachzuwendung37b.Betrag, "Sachzuwendungen (PSt § 37b EStG) (nur im Monat " + MonatConverter.Convert(person.LohnOptimierungen.Sachzuwendung37b.Monat) + "):"));
            }
            if (caseFile.Prognosedatum.Month == MonatConverter.ToInt(person.LohnOptimierungen.Erholungsbeihilfe.Monat))
            {
                l.Add(new OptimizationEntry(person.LohnOptimierungen.Erholungsbeihilfe.Aktiv, false, false, person.LohnOptimierungen.Erholungsbeihilfe.Betrag, "Erholungsbeihilfe (nur im Monat " + MonatConverter.Convert(person.LohnOptimierungen.Erholungsbeihilfe.Monat) + "):"));
            }

            // User-defined components get both boolean arguments set to their AusBrutto value, so
            // AusBrutto false yields false, false.
            foreach (var optimierung in person.LohnOptimierungen.WeitereOptimierungen)
            {
                if (optimierung.AusBrutto)
                {
                    l.Add(new OptimizationEntry(optimierung.Aktiv, true, true, optimierung.Betrag, optimierung.Beschreibung));
                }
                else
                {
                    l.Add(new OptimizationEntry(optimierung.Aktiv, false, false, optimierung.Betrag, optimierung.Beschreibung));
                }
            }
            // The flag controls the silver background on highlighted rows. It is cleared after one
            // use and set again by the second check in schreibeZeile.
            var bold = true;
            // The same character marks every true flag in cells 3 to 5; false flags leave the cell
            // empty.
            var checkmark = '✔';
            // schreibeZeile writes one component row. Cells 3 to 5 get a check mark for Aktiv, AusBrutto and Vertraglich. Cell 6
            // shows "quantity x unit price" when MitStueckpreis is set and only the unit value otherwise. Cell
            // 7 gets the amount.
            System.Action<OptimizationEntry> schreibeZeile = (row) =>
            {
                // Each call appends to whatever table t holds when it runs, and bold is captured
                // by reference, so the lambda must only be called while t is the component table.
                t.add_row();
                t.get_cell(2).text = row.Beschreibung;
                t.get_cell(3).text = row.Aktiv ? checkmark.ToString() : "";
                t.get_cell(4).text = row.AusBrutto ? checkmark.ToString() : "";
                t.get_cell(5).text = row.Vertraglich ? checkmark.ToString() : "";

                // With MitStueckpreis the cell reads like "15 x " followed by the unit value as a
                // euro string, so the quantity is visible next to the product in cell 7.
                if (row.MitStueckpreis)
                {
                    t.get_cell(6).text = row.Menge + " x " + row.Einzelwert.toEuroString();
                }
                else
                {
                    t.get_cell(6).text = row.Einzelwert.toEuroString();
                }
                t.get_cell(7).text = row.Betrag.toEuroString();

                if (t.get_cell(1).text == "x")
                {
                    t.row.HVAlign().Font(TextFontBold10);
                    if (bold)
                    {
                        t.row.BgColor(XColors.Silver);
                        bold = false;
                    }
                }

                if (t.get_cell(3).text == "x")
                {
                    t.get_cell(5).b_top(true);
                    t.get_cell(5).borders(false, false, true, false);
                    bold = true;
                }

            };

            // Grand total row: cell 1 is widened to 17 so the label spans the row, and the figure
            // goes into cell 6 with a bottom border.
            t.add_row();
            t.get_cell(1).text = "Zuschüsse und Zulagen/Freiwillige Zuschüsse und Zulagen - gesamt:";
            t.get_cell(1).Width(17);
            t.get_cell(6).b_bottom(true);
            // The advertising-space lease is taken out of the shown total when active: a
            // SummeOptimierungen of 500 with an active lease of 100 prints 400.
            var soz = calculationResult.SummeOptimierungen;
            if (person.LohnOptimierungen.Werbeflaechenmietvertrag.Aktiv)
            {
                soz -= person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag;
            }
            t.get_cell(6).text = soz.toEuroString();
            t.row.Font(TextFontBold10);

            // The contractual subtotal row is added above its detail rows, so sum1 and sum2 must
            // be computed first in a separate pass over the list.
            t.add_row();
            t.get_cell(2).text = "Bausteine – Zuschüsse und Zulagen – gesamt:";
            t.get_cell(2).Width(17);
            t.get_cell(5).b_bottom(true);
            // sum1 collects the amounts of active entries that have Vertraglich set, and sum2 those without
            // Vertraglich. Inactive entries count toward neither.
            var sum1 = 0.0;
            var sum2 = 0.0;
            // With active entries of 50 and 30 on the Vertraglich side and 20 on the other, sum1
            // is 80 and sum2 is 20; an inactive entry of 40 adds nothing.
            foreach (var item in l)
            {
                if (item.Aktiv)
                {
                    if (item.Vertraglich)
                    {
                        sum1 += item.Betrag;
                    }
                    else
                    {
                        sum2 += item.Betrag;
                    }
                }
            }
            t.get_cell(5).text = sum1.toEuroString();

            t.row.Font(TextFontBold10);
            t.row_height = 0;
            // Detail rows follow the list order, so contractual components appear in the order
            // they were added above.
            foreach (var item in l)
            {
                if (item.Aktiv && item.Vertraglich)
                {
                    schreibeZeile(item);
                }
            }

            // Subtotal row for the remaining active components, printed in cell 5 like the
            // contractual subtotal.
            t.add_row();
            t.get_cell(2).text = "Bausteine – freiwillige Zuschüsse und Zulagen – gesamt:";
            t.get_cell(2).Width(17);
            t.get_cell(5).b_bottom(true);
            t.get_cell(5).text = sum2.toEuroString();
            t.row.Font(TextFontBold10);

            // Reset before the voluntary detail rows so their highlight state does not carry over
            // from the contractual rows.
            bold = false;
            foreach (var item in l)
            {
                if (item.Aktiv && !item.Vertraglich)
                {
                    schreibeZeile(item);
                }
            }

            // Alignment is set on whole columns after every row exists, so subtotals, unit values
            // and amounts are all right-aligned.
            t.get_column(5).HVAlign(HAlignment.right);
            t.get_column(6).HVAlign(HAlignment.right);
            t.get_column(7).HVAlign(HAlignment.right);

            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            currentY += t.GetHeight();
            // Statement of the consultation; the adviser's name is inserted from the settings into
            // the fixed text.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 17.1 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            t.add_row().get_cell(1).text =
"Die persönliche Beratung wurde von Frau/Herrn " + settings.Optionen.EntgeldoptimierungsOptionen.Berater + " durchgeführt und fand in den Räumen des Arbeitgebers statt. Die Beratung umfasst alle Möglichkeiten der vom Arbeitgeber vorgegebenen Entgeltbausteine, wie auch im Nachtrag inkl. Anhang dokumentiert." + System.Environment.NewLine +
"Auf evtl. mögliche Nebenwirkungen in der Sozialversicherung wurde hingewiesen." + System.Environment.NewLine +
"Maßnahmen dazu werden vom Arbeitgeber und/oder Arbeitnehmer eigenverantwortlich durchgeführt. Diese möglichen Ergänzungen/Änderungen etc. sind nicht Bestandteil der Lohnkonzept-Beratung.";
            t.row.Font(bodyFont);
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            currentY += t.GetHeight();
            // If the text so far reaches past 18.6 the consent clause and signatures move to the
            // top of a new page. That page gets no outline entry and no page-counter reset.
            if (currentY > 18.6)
            {
                pdfWrapper.AddPage(PageOrientation.Portrait);
                currentY = PdfConstants.distance_border_top;
            }
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 17.1 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);

            t.add_row().get_cell(1).text = "Einwilligungs- und Datenschutzklausel:";
            t.row.Font(TextFontBold10);
            // The revocation address is inserted from the settings; NewLine separates the
            // paragraphs inside one cell.
            t.add_row().get_cell(1).text =

"Mir ist bekannt und ich willige ein, dass der beauftragte Berater im erforderlichem Umfang meine allgemeinen Antrags-, Vertrags- und Leistungsdaten, die sich aus den Antragsunterlagen oder der Vertragsdurchführung ergeben, nutzen, verarbeiten und - soweit es zur Beurteilung der Daten und des Vertrages erforderlich ist, diese Daten in gemeinsamen Datensammlungen führen und an Dritte - insbesondere die externen Dienstleister - übermitteln kann, soweit dies der ordnungsgemäßen Durchführung meiner Angelegenheit dient. Die Erhebung und Speicherung meiner Daten erfolgt unter Berücksichtigung der jeweils geltenden Vorschriften zum Schutz personenbezogener Daten und dient nur dem Zweck der Vertragsabwicklung und meiner fachgerechten Beratung und Betreuung, sowie der Entwicklung und Gestaltung bedarfsgerechter Vergütungsbestandteile." + System.Environment.NewLine +
"Diese Einwilligungserklärung kann jederzeit mit sofortiger Wirkung widerrufen werden und ist zu richten an: " + settings.Optionen.EntgeldoptimierungsOptionen.AdresseWiderruf + "." + System.Environment.NewLine +
"Der Arbeitnehmer bestätigt, die gesamten Vertragsunterlagen inkl. Beratungsprotokoll vor der Unterschrift gelesen zu haben und dass ihm die oben beschriebenen Umstände bekannt sind. " + System.Environment.NewLine +
"Der Arbeitnehmer ist verpflichtet, Änderungen zu den einzelnen Modulen (z .B. Umzug, Sachbezugsänderung) umgehend dem Arbeitgeber mitzuteilen.";
            t.row.Font(bodyFont);

            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            currentY += t.GetHeight();
            currentY += 0;

            // Three equal signature columns with 1-wide gaps between them: if table_width were
            // 17.1, each column would be 5.0 and the row 17.0 wide.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { PdfConstants.table_width / 3 - 0.7, 1, PdfConstants.table_width / 3 - 0.7, 1, PdfConstants.table_width / 3 - 0.7 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.page_width, "", false);
            // The first row stays empty as writing space; the second row's cells 1, 3 and 5 get
            // borders(2), and the third row labels them.
            t.add_row();
            t.add_row();

            t.get_cell(1).borders(2);
            t.get_cell(3).borders(2);
            t.get_cell(5).borders(2);

            t.add_row();
            t.get_cell(1).text = "Ort, Datum";
            t.get_cell(3).text = "Berater";
            t.get_cell(5).text = "Arbeitnehmer";


            // Only the label row is centred, so the captions sit in the middle of each signature
            // column.
            t.row.HVAlign(HAlignment.center);
            t._draw_border = false;
            t.all.Font(TextFontRegular11);
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
        }
        /// <summary>
        /// Writes the internet-cost confirmation page: the employee's identity, the monthly
        /// internet allowance inside fixed text, and a signature block at a fixed height.
        /// </summary>
        private void WriteInternetConfirmation()
        {
            pdfWrapper.AddPage(PageOrientation.Portrait);
            outlineContainer.Add("Internetbestätigung", pdfWrapper.CurrPageNumber);
            // As in the summary, the outline entry is recorded before reset_page_counter runs.
            pdfWrapper.reset_page_counter();
            currentY = PdfConstants.distance_border_top;
            var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 17.1 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            t.add_row();
            t.get_cell(1).Font(TextFontBold16).text = "Internetbestätigung";
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            currentY += 1;
            // Four columns adding up to 17; the opening phrase widens cell 1 to 17 so it spans the
            // row.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 2, 6, 3, 6 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            t.add_row();
            t.get_cell(1).text = "Hier bestätige ich,";
            t.get_cell(1).Width(17);
            t.add_row();
            t.get_cell(2).b_bottom(true).text = person.Ergebnisse.VollerNameMitAnrede;
            t.get_cell(3).text = "geb.:";
            t.get_cell(4).b_bottom(true).text = person.Geburtsdatum.ToShortDateString();
            t.add_row();
            t.get_cell(3).text = "Personalnummer:";
            t.get_cell(4).b_bottom(true).text = person.Zusatzangaben.Berufsangaben.Personalnummer;
            // Two rows are added at once; the first stays empty as spacing before the employer
            // line.
            t.add_row(); t.add_row();
            t.get_cell(2).text = "Arbeitgeber:";
            t.get_cell(3).b_bottom(true).text = person.Zusatzangaben.Arbeitgeberangaben.VollerName;
            t.get_cell(3).Width(7);
            t.get_cell(4).b_bottom(true);
            // currentY is advanced before Draw here; the table's origin was given at construction,
            // and the updated value only positions the next table.
            currentY += t.GetHeight();

            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 17 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);

            // Empty rows between the text rows act as line spacing inside the single-column table.
            t.add_row();
            t.get_cell(1).text = "dass mir für die Nutzung des Internets oder der neuen Medien und Kommunikationstechnologien";
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "WWW, SMS, MMS, GPRS, GSM, UMTS oder LTE über meinen privaten Telekommunikationsanschluss bzw.";
            t.add_row();
            t.add_row();
            // The monthly amount printed here is the same Internetpauschale value that feeds the
            // component table of the consultation summary.
            t.get_cell(1).text = "über öffentlich zugängliche Internetstationen oder über die Nutzung der WAP-Technologien mobiler Kommunikationssysteme monatliche Aufwendungen in Höhe von " + person.LohnOptimierungen.Internetpauschale.Betrag.toEuroString() + " entstehen.";
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "Bestandteil dieser Aufwendungen sind auch anteilige Grundgebühren, Verbindungsentgelte, von Datenmengen abhängige Entgelte oder Flatrates, Verschleiß und technische Überholung der hierfür notwendigen Geräte sowie der Software auf Basis von Wiederbeschaffungswerten.";
            currentY += t.GetHeight();

            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            // The signature block is placed at a fixed y of 15 rather than at currentY. Its
            // columns add up to table_width: two equal outer columns around a 4-wide gap.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { PdfConstants.table_width / 2 - 2, 4, PdfConstants.table_width / 2 - 2 }, new XPoint(PdfConstants.distance_border_left, 15), pdfWrapper.GetGFXLast(), PdfConstants.page_width, "", false);
            t.add_row();

            // Rows 1 and 5 get borders(2) in cell 1 and rows 2 and 6 carry the labels below them;
            // the rows in between are empty spacing.
            t.get_cell(1).borders(2);
            t.add_row();
            t.get_cell(1).text = "Ort, Datum";
            t.get_cell(3).text = "";
            t.add_row();
            t.add_row();
            t.add_row();
            t.get_cell(1).borders(2);

            t.add_row();
            t.get_cell(1).text = "Arbeitnehmer";

            // Table borders are turned off and the whole block uses the 11-point regular font.
            t._draw_border = false;
            t.all.Font(TextFontRegular11);
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
        }

    }
}
