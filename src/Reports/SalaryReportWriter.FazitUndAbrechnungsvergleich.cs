/*
 * Builds the conclusion, notice and comparison sections of the salary report. Each section is a
 * table placed at the left border at the shared currentY on the last graphics page of pdfWrapper,
 * and its rows are filled from calculationResult. Every method returns the height of what it laid
 * out. With commit false, a method skips Draw and any outline registration but still computes and
 * returns that height. None of these methods moves currentY itself. The employee conclusion also
 * places a bar chart and a legend of the time-value account years under its table.
 */
using System.Collections.Generic;
using PdfSharp.Drawing;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Lays out the employee-side conclusion as a one-row table with the time-value account
        /// notice. Beneath it go a three-series bar chart and a legend, and it returns the table
        /// height plus the chart height. It returns 0 if the chart is not valid.
        /// </summary>
        private double DrawEmployeeConclusion(bool commit = true)
        {
            // The header text depends on three flags, giving six variants. hasTwoNewBav is tested
            // before hasNewBav, so when both are true the two-bAV wording wins. For example,
            // hasOptimization true, hasTwoNewBav false and hasNewBav true gives the "Optimierung
            // und neuer bAV" header.
            string header_str = "";

            if (hasOptimization)
            {
                if (hasTwoNewBav)
                    header_str = "Fazit nach Optimierung und 2 neuen bAVs und Zeitwertkonto (Arbeitnehmersicht)";
                else if (hasNewBav)
                    header_str = "Fazit nach Optimierung und neuer bAV und Zeitwertkonto (Arbeitnehmersicht)";
                else
                    header_str = "Fazit nach Optimierung und Zeitwertkonto (Arbeitnehmersicht)";
            }
            else if (hasTwoNewBav)
                header_str = "Fazit nach 2 neuen bAVs und Zeitwertkonto (Arbeitnehmersicht)";
            else if (hasNewBav)
                header_str = "Fazit nach neuer bAV und Zeitwertkonto (Arbeitnehmersicht)";
            else
                header_str = "Fazit nach Zeitwertkonto (Arbeitnehmersicht)";


            // One column spanning the full table width, anchored at the left border and the
            // current vertical position.
            TableNeu_NEU table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                                        new List<double>() { PdfConstants.table_width },
                                        new XPoint(PdfConstants.distance_border_left, currentY),
                                        pdfWrapper.GetGFXLast(),
                                        PdfConstants.table_width,
                                        header_str);

            table1.add_row();
            string cell1 = calculationResult.ZeitwertkontoHinweis;
            // CRLF pairs become spaces so the notice flows as one paragraph in the cell. A lone
            // "\n" or "\r" is left unchanged.
            cell1 = cell1.Replace("\r\n", " ");
            // Cell indices start at 1 and address the most recently added row.
            table1.get_cell(1).text = cell1;

            // The table is only drawn when committing, but its height is still used below for the
            // chart position and the return value.
            if (commit)
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));


            // Each of the three series gets one bar per entry of ZeitwertKontoJahre, so the k-th
            // bar of every series belongs to the same year.
            ChartData cd = new ChartData();
            BarLine barLine_1 = new BarLine(XColors.Green, "Bruttogehalt");
            BarLine barLine_2 = new BarLine(XColors.Red, "Beitrag Arbeitszeitwertkonto");
            // The yellow withdrawal series is filled from each year's Rente value.
            BarLine barLine_3 = new BarLine(XColors.Yellow, "Entnahme aus Arbeitszeitwertkonto"); //Auszahlung

           

            // If ZeitwertKontoJahre is empty, the series stay empty and the chart's is_valid
            // decides what happens next.
            foreach(GehaltsrechnerKomplettErgebnisZeitwertkontoJahr jahr in salaryCalculator.Ergebnisse.ZeitwertKontoJahre)
            {
                barLine_1.Add(new Bar(jahr.BruttoGehalt, null, null));
                barLine_2.Add(new Bar(jahr.Beitrag, null, null));
                barLine_3.Add(new Bar(jahr.Rente, null, null));
            }

            cd.AddBarLine(barLine_1);
            cd.AddBarLine(barLine_2);
            cd.AddBarLine(barLine_3);

            // These chart options are set on cd before the chart and the legend are constructed
            // from it.
            cd.use_big_label_font = true;
            cd.force_drawing_every_label = true;
            cd.adjust_highest_value_factor = 1.1;

            // The chart box runs from x = 3 to x = 15.7. Vertically it starts 0.7 above the
            // table's bottom edge and ends 5.9 below it, so r1.Height is 6.6. Example: currentY 10
            // and table height 2 give top 11.3 and bottom 17.9.
            var r1 = new XRect(new XPoint(3, currentY + table1.GetHeight() - 0.7), new XPoint(15.7, currentY + table1.GetHeight() + 5.9));
            // The legend box starts 0.5 right of and 0.5 below the chart's top-right corner and is
            // 3.5 wide. It shares the chart's bottom edge, so with the numbers above it spans x
            // 16.2 to 19.7 and y 11.8 to 17.9.
            var r2 = new XRect(new XPoint(r1.Right + 0.5, r1.Top +0.5), new XPoint(r1.Right + 4, r1.Bottom));

            var GFX = pdfWrapper.GetGFXLast();

            var linechart1 = new BarChart_ALT(settings, GFX, r1, cd);

            // An invalid chart ends the method with 0, before the legend is created and before
            // anything of the chart is drawn.
            if (!linechart1.is_valid)
                return 0;

            var legend1 = new Legend_NEU(settings, GFX, r2, cd, columns: 1, Finanzplaner.PdfSharp.Legend_NEU.legend_style.normal, max_rows_per_column: 9999);

            if (commit)
            {
                linechart1.Draw();
                // reverse_label_order is set on the shared ChartData only after the chart has
                // drawn, so the chart's drawing is not affected by it.
                cd.reverse_label_order = true;
                legend1.Draw();
            }

            // The returned height counts the full chart box on top of the table. Example: table
            // height 2 returns 2 + 6.6 = 8.6.
            return table1.GetHeight() + r1.Height;
        }

        /// <summary>
        /// One-row, full-width table holding the employer-side optimization conclusion text. It
        /// returns the table height whether or not it was drawn.
        /// </summary>
        private double DrawEmployerOptimizationConclusion(bool commit = true)
        {
            TableNeu_NEU table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                                        new List<double>() { PdfConstants.table_width },
                                        new XPoint(PdfConstants.distance_border_left, currentY),
                                        pdfWrapper.GetGFXLast(),
                                        PdfConstants.table_width,
                                        "Fazit Optimierung (Arbeitgebersicht)");

            table1.add_row();
            table1.get_cell(1).text = calculationResult.Fazit_AG_Optimierung;

            if (commit)
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table1.GetHeight();
        }

        /// <summary>
        /// Same layout with the employer conclusion for the new bAV. Only the header varies, with
        /// hasOptimization.
        /// </summary>
        private double DrawEmployerNewBavConclusion(bool commit = true)
        {
            TableNeu_NEU table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                                        new List<double>() { PdfConstants.table_width },
                                        new XPoint(PdfConstants.distance_border_left, currentY),
                                        pdfWrapper.GetGFXLast(),
                                        PdfConstants.table_width,
                                        hasOptimization ? "Fazit nach Optimierung und neuer bAV (Arbeitgebersicht)" : "Fazit nach neuer bAV (Arbeitgebersicht)" );

            table1.add_row();
            table1.get_cell(1).text = calculationResult.FazitArbeitgeber;

            if (commit)
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table1.GetHeight();
        }

        /// <summary>
        /// Same layout for the employer conclusion on the second bAV, taken from FazitArbeitgeber2.
        /// </summary>
        private double DrawSecondBavEmployerConclusion(bool commit = true)
        {
            TableNeu_NEU table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                            new List<double>() { PdfConstants.table_width },
                            new XPoint(PdfConstants.distance_border_left, currentY),
                            pdfWrapper.GetGFXLast(),
                            PdfConstants.table_width,
                            "Fazit zu zweiter bAV (Arbeitgebersicht)");

            table1.add_row();
            table1.get_cell(1).text = calculationResult.FazitArbeitgeber2;

            if (commit)
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table1.GetHeight();
        }

        /// <summary>
        /// Same layout for the employer conclusion on the time-value account.
        /// </summary>
        private double DrawEmployerTimeAccountConclusion(bool commit = true)
        {
            TableNeu_NEU table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                            new List<double>() { PdfConstants.table_width },
                            new XPoint(PdfConstants.distance_border_left, currentY),
                            pdfWrapper.GetGFXLast(),
                            PdfConstants.table_width,
                            "Fazit zu Zeitwertkonto (Arbeitgeberansicht)");

            table1.add_row();
            table1.get_cell(1).text = calculationResult.FazitArbeitgeberZeitwertkonto;

            if (commit)
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table1.GetHeight();
        }

        /// <summary>
        /// Builds the important-notices table. It holds fixed rows in a set order, up to three
        /// optional subsections and a closing "Allgemein" block.
        /// </summary>
        private double DrawImportantNotices(bool commit = true)
        {
            TableNeu_NEU table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                            new List<double>() { PdfConstants.table_width },
                            new XPoint(PdfConstants.distance_border_left, currentY),
                            pdfWrapper.GetGFXLast(),
                            PdfConstants.table_width,
                            GehaltsrechnerPrintStrings._print_wichtiger_hinweis_str);

            // The headline becomes a PDF outline entry only on a committing call, so a measuring
            // call adds no entry.
            if (commit)
                pdfWrapper.add_outline(table1.headline);

            table1.add_row();
            table1.get_cell(1).text = calculationResult.HinweisDurchfuehrungsweg;


            // Font is applied after the text is set and affects only this row's single cell.
            table1.add_row();
            table1.get_cell(1).text = calculationResult.WichtigerHinweis2;
            table1.get_cell(1).Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font);


            table1.add_row();
            // Two notices share one cell, separated by a blank line made of two CRLF pairs. Unlike
            // the employee conclusion, line breaks are kept here.
            table1.get_cell(1).text = calculationResult.WichtigerHinweis3 + "\r\n\r\n" + calculationResult.HinweisRenteninfo;


            table1.add_row();
            // The pension insurance web address gets its own row, shown in bold blue.
            table1.get_cell(1).text = "https://www.deutsche-rentenversicherung.de";
            table1.get_cell(1).Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font);
            table1.get_cell(1).FgColor(XColors.Blue);

            table1.add_row();
            table1.get_cell(1).text = calculationResult.HinweisSVAllgemein;

            // Each optional subsection adds a bold heading row and a text row only when its text
            // is neither null nor empty. The letters a), b) and c) are fixed, so if a) is skipped,
            // the next heading still reads b).
            if (!string.IsNullOrEmpty(calculationResult.HinweisRente))
            {
                table1.add_row();
                table1.get_cell(1).Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font).text = "a) mögliche Auswirkungen auf die gesetzliche Altersrente";
                table1.add_row();
                table1.get_cell(1).text = calculationResult.HinweisRente;
            }

            if (!string.IsNullOrEmpty(calculationResult.HinweisKrankengeld))
            {
                table1.add_row();
                table1.get_cell(1).Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font).text = "b) mögliche Auswirkungen auf das Krankengeld";
                table1.add_row();
                table1.get_cell(1).text = calculationResult.HinweisKrankengeld;
            }

            if (!string.IsNullOrEmpty(calculationResult.HinweisAV))
            {
                table1.add_row();
                table1.get_cell(1).Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font).text = "c) mögliche Auswirkungen auf das Arbeitslosengeld";
                table1.add_row();
                table1.get_cell(1).text = calculationResult.HinweisAV;
            }

            // Two rows are added back to back, and only the second is filled. The first stays
            // empty as a spacer before the "Allgemein" heading.
            table1.add_row();
            table1.add_row();
            table1.get_cell(1).text = "Allgemein";
            table1.get_cell(1).Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font);


            table1.add_row();
            table1.get_cell(1).text = calculationResult.WichtigerHinweis;


            if (commit)
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table1.GetHeight();
        }

        /// <summary>
        /// Compares yearly results before and after. The columns are a label of 8.4 and three
        /// amounts of 2.7 each, 16.5 in total: vorher, nachher and Differenz.
        /// </summary>
        private double DrawYearlyComparisonTable(bool commit = true)
        {
            TableNeu_NEU table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                            new List<double>() { 8.4, 2.7, 2.7, 2.7 },
                            new XPoint(PdfConstants.distance_border_left, currentY),
                            pdfWrapper.GetGFXLast(),
                            PdfConstants.table_width,
                            aktuellesJahr() + " " + GehaltsrechnerPrintStrings.GehaltsrechnerGehaltsabrechnung._print_jahresbetrachtung_str);


            // The headline and the current page number go into coverOutline only when committing.
            if (commit)
                coverOutline.Add(table1.headline, pdfWrapper.CurrPageNumber);

            // Header row: cell 1 stays empty, and bold font plus top and bottom borders are
            // applied to the whole current row.
            table1.add_row();
            table1.get_cell(2).text =  "vorher";
            table1.get_cell(3).text = "nachher";
            table1.get_cell(4).text = "Differenz";

            _ = table1.row.
                Font(PdfConstants.bold_font).
                Set_Border_TB();


            // Most rows take the before and after values from the two yearly results and a
            // difference already computed in calculationResult.
            table1.add_row();
            table1.get_cell(1).text = "Summer der Einkünfte aus den Einkunftsarten";
            table1.get_cell(2).text = calculationResult.JahresergebnisVorher.ErgebnisJahr.Summe_aus_allen_Einkunftsarten.toEuroString();
            table1.get_cell(3).text = calculationResult.JahresergebnisNachher.ErgebnisJahr.Summe_aus_allen_Einkunftsarten.toEuroString();
            table1.get_cell(4).text = calculationResult.JahresergebnisDiffSummeEinkuenfte.toEuroString();


            table1.add_row();
            table1.get_cell(1).text = "Einkommen (§2 Abs. 4 EStG)";
            table1.get_cell(2).text = calculationResult.JahresergebnisVorher.ErgebnisJahr.Einkommen.toEuroString();
            table1.get_cell(3).text = calculationResult.JahresergebnisNachher.ErgebnisJahr.Einkommen.toEuroString();
            table1.get_cell(4).text = calculationResult.JahresergebnisDiffEinkommen.toEuroString();


            table1.add_row();
            table1.get_cell(1).text = "zu versteuerndes Einkommen (§2 Abs. 5 EStG)";
            table1.get_cell(2).text = calculationResult.JahresergebnisVorher.ErgebnisJahr.zu_versteuerndes_Einkommen.toEuroString();
            table1.get_cell(3).text = calculationResult.JahresergebnisNachher.ErgebnisJahr.zu_versteuerndes_Einkommen.toEuroString();
            table1.get_cell(4).text = calculationResult.JahresergebnisDiffzvE.toEuroString();


            table1.add_row();
            table1.get_cell(1).text = "./. Steuern";
            table1.get_cell(2).text = calculationResult.JahresergebnisVorher.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist.toEuroString();
            table1.get_cell(3).text = calculationResult.JahresergebnisNachher.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist.toEuroString();
            table1.get_cell(4).text = calculationResult.JahresergebnisDiffSteuer.toEuroString();


            table1.add_row();
            table1.get_cell(1).text = "./. Sozialversicherungsbeiträge (RV, ALV, KV, PKV, ...)";
            table1.get_cell(2).text = calculationResult.JahresergebnisVorher.Sozialversicherungsabgaben.toEuroString();
            table1.get_cell(3).text = calculationResult.JahresergebnisNachher.Sozialversicherungsabgaben.toEuroString();
            table1.get_cell(4).text = calculationResult.JahresergebnisDiffSV.toEuroString();

            // This row uses SummeNettoSaldoJahr for before and after, and JahresergebnisDiffNetto
            // for the difference.
            table1.add_row();
            table1.get_cell(1).text = "= Einkünfte nach Steuern und Sozialabgaben p. a.";
            table1.get_cell(2).text = calculationResult.JahresergebnisVorher.SummeNettoSaldoJahr.toEuroString();
            table1.get_cell(3).text = calculationResult.JahresergebnisNachher.SummeNettoSaldoJahr.toEuroString();
            table1.get_cell(4).text = calculationResult.JahresergebnisDiffNetto.toEuroString();


            table1.add_row();
            table1.get_cell(1).text = "+ weitere Nettoeinkünfte / - Nettobelastungen";
            table1.get_cell(2).text = calculationResult.JahresergebnisVorher.SummeNettoeinnahmenAusgabenJahr.toEuroString();
            table1.get_cell(3).text = calculationResult.JahresergebnisNachher.SummeNettoeinnahmenAusgabenJahr.toEuroString();
            table1.get_cell(4).text = calculationResult.JahresergebnisDiffNettoAusgaben.toEuroString();

            // Only this difference is computed here, as nachher minus vorher. Example: 29,500
            // after and 30,000 before give -500.
            table1.add_row();
            table1.get_cell(1).text = "Netto-Saldo nach Einnahmen/Ausgaben";
            table1.get_cell(2).text = calculationResult.JahresergebnisVorher.Netto_nach_Ausgaben.toEuroString();
            table1.get_cell(3).text = calculationResult.JahresergebnisNachher.Netto_nach_Ausgaben.toEuroString();
            table1.get_cell(4).text = (calculationResult.JahresergebnisNachher.Netto_nach_Ausgaben - calculationResult.JahresergebnisVorher.Netto_nach_Ausgaben).toEuroString();


            // The three amount columns are right-aligned. The label column keeps its default
            // alignment.
            _ = table1.get_column(2).HAlign(HAlignment.right);
            _ = table1.get_column(3).HAlign(HAlignment.right);
            _ = table1.get_column(4).HAlign(HAlignment.right);

            // The odd-row color is the blue-theme one only when UseBlueTheme is exactly true.
            // Otherwise the standard odd-row color is used.
            pdfWrapper.AlternateTableColors(table1, XColors.White, settings.Optionen.UseBlueTheme == true ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 2, 1);
            // RedIfNeg is applied to every cell of the table, the header row included.
            pdfWrapper.RedIfNeg(table1.all);



            if (commit)
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table1.GetHeight();
        }

        /// <summary>
        /// Sets the net cost from the yearly comparison against the one from the monthly payslips.
        /// The columns are a 13.8 label and a 2.7 amount, 16.5 in total.
        /// </summary>
        private double DrawMonthlyComparisonTable(bool commit = true)
        {
            TableNeu_NEU table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                            new List<double>() { 13.8, 2.7 },
                            new XPoint(PdfConstants.distance_border_left, currentY),
                            pdfWrapper.GetGFXLast(),
                            PdfConstants.table_width,
                            aktuellesJahr() + " Vergleich monatlicher Abrechnung mit Jahresgesamtbetrachtung");

            // As in the yearly table, the outline entry goes to coverOutline only on a committing
            // call.
            if (commit)
                coverOutline.Add(table1.headline, pdfWrapper.CurrPageNumber);

            table1.add_row();
            table1.get_cell(1).text = "Nettoaufwand gemäß Jahresvergleich (siehe oben)";
            table1.get_cell(2).text = calculationResult.JahresergebnisDiffNettoVergleich.toEuroString();


            table1.add_row();
            table1.get_cell(1).text = "Nettoaufwand gemäß monatlichem Vergleich (siehe Gehaltsabrechnung)";
            table1.get_cell(2).text = calculationResult.JahresergebnisDiffNettoausMonat.toEuroString();


            // The explanatory row is added only when ZeigeHinweisVergleich is Visible. Its cell
            // width is set to 17.1, more than the 16.5 of both columns together.
            if (calculationResult.ZeigeHinweisVergleich == eVisibility.Visible)
            {
                table1.add_row();
                table1.get_cell(1).Width(17.1).text = calculationResult.HinweisVergleich;
            }


            _ = table1.get_column(2).HAlign(HAlignment.right);
            // Same alternating row colors as the yearly table, but with 1, 1 as the last two
            // arguments instead of 2, 1.
            pdfWrapper.AlternateTableColors(table1, XColors.White, settings.Optionen.UseBlueTheme == true ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 1);
            pdfWrapper.RedIfNeg(table1.all);



            // As elsewhere, the height is returned even when nothing is drawn, so a non-committing
            // call yields only the measurement.
            if (commit)
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table1.GetHeight();
        }
    }
}
