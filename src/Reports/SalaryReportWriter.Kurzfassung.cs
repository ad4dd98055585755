/*
 * Lays out the short-form salary report as a PDF. DrawReport stacks a salary results table and a
 * series of optional sections down the page, moving the shared currentY field forward by the
 * height each section returns. The section methods build a TableNeu_NEU at currentY. The bAV split
 * section also builds a bar chart and a legend. Each section either draws or only measures,
 * depending on its bool flag. DrawReport uses this in two passes: it measures with false, starts a
 * new portrait page and resets currentY to the top border if the section would pass the bottom
 * margin, then draws with true. Which sections appear depends on the hasOptimization, hasNewBav,
 * hasTwoNewBav and hasTimeAccount fields, on the two parameters, and on whether certain result
 * texts are non-empty.
 */
using System;
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;
using Finanzplaner.Ressourcen;
using PdfSharp;
using PdfSharp.Drawing;

namespace Reports {
    internal sealed partial class SalaryReportWriter {

        /// <summary>
        /// The sections come in a fixed order: results table, optimization conclusion, final bAV
        /// conclusion, bAV split, capital forecast, social insurance notice, employee conclusion,
        /// optimization details, new bAV details, time account table. includeChanges controls both
        /// the after-change column and the optimization conclusion. includePensionNotice controls
        /// only the social insurance notice.
        /// </summary>
        private void DrawReport(bool includeChanges, bool includePensionNotice) {
            currentY = PdfConstants.distance_border_top;

            // The report subject is the customer when the single-calculator assignment is Kunde,
            // and the partner otherwise.
            Erwachsener client = (caseFile.Zuordnungen.EinzelrechnerZuordnung == Assignment.Kunde) ? caseFile.Kunde : caseFile.Partner;

            new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>{8, 8.5}, new XPoint(PdfConstants.distance_border_left, currentY - 0.5), pdfWrapper.GetGFXLast(),
                   PdfConstants.table_width, GehaltsrechnerPrintStrings.GehaltsrechnerKurzfassung._title, false);

            // The current payroll is always the first column. Later columns are added in this
            // order, each only when its condition holds: after change, first new bAV, second new
            // bAV, time account.
            List<GehaltsrechnerErgebnis> results = new List<GehaltsrechnerErgebnis>{ calculationResult.aktuelle_Abrechnung };

            // The after-change result is added only when it differs from the current result by !=,
            // so an unchanged calculation does not repeat the same column.
            if (calculationResult.aktuelle_Abrechnung != calculationResult.nach_Aenderung) {
                if (includeChanges) {
                    results.Add(calculationResult.nach_Aenderung);
                }
            }
            if (client.bAVAngaben.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
                results.Add(calculationResult.nach_neuer_bAV);
            }
            if (client.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
                results.Add(calculationResult.nach_neuer_bAV_2);
            }
            if (hasTimeAccount) {
                results.Add(calculationResult.nach_Zeitwertkonto);
            }
            // The caption combines the person's full name with salutation and a birth date in the
            // culture's short date pattern ("d"). DrawSalaryResultsTable returns its height, and
            // the standard gap between tables is added to it.
            currentY += DrawSalaryResultsTable(results, ("Gehaltsabrechnung für " + client.Ergebnisse.VollerNameMitAnrede + ", geb. am " + client.Geburtsdatum.ToString("d") + ","),
                   "", "Kurzfassung", true, false) + PdfConstants.distance_between_tables;

            // Pulls the next section 1.4 units back up, partly undoing the gap just added after
            // the results table.
            currentY -= 1.4;

            // The measure-then-draw check works like this, with example values: if currentY is 22,
            // the measured height is 5 and page_height minus the bottom border is 26, then 27 >
            // 26, so the conclusion moves to the top of a new page.
            if (hasOptimization == true && includeChanges == true) {
                if (currentY + DrawOptimizationConclusion(false)
                       > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    pdfWrapper.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }

                // Conclusion sections take a gap 0.4 smaller than the standard one.
                currentY += DrawOptimizationConclusion(true) + PdfConstants.distance_between_tables - 0.4;
            }

            if (hasNewBav == true) {
                if (currentY + DrawFinalConclusion(false)
                       > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    pdfWrapper.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }

                currentY += DrawFinalConclusion(true) + PdfConstants.distance_between_tables - 0.4;
            }
            // Example: a payout of 2500 now and 2400 after the new bAV gives a difference of 100.
            // A total conversion of 250 on neue_Bav_A then leaves 150. Both values are computed
            // before the hasNewBav check, but they are only read inside it.
            double payoutDifference = calculationResult.aktuelle_Abrechnung.Auszahlungsbetrag - calculationResult.nach_neuer_bAV.Auszahlungsbetrag;
            double remainingConversion = calculationResult.neue_Bav_A.UmwandlungsbetragGesamt - payoutDifference;
            if (hasNewBav) {
                // The split table appears when any of the three amounts is non-zero. That includes
                // the total conversion of neue_Bav, which is a different field from the neue_Bav_A
                // used above.
                if (payoutDifference != 0 || remainingConversion != 0 || calculationResult.neue_Bav.UmwandlungsbetragGesamt != 0) {
                    if (currentY + DrawBavSplitTable(false)
                           > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                        pdfWrapper.AddPage(PageOrientation.Portrait);
                        currentY = PdfConstants.distance_border_top;
                    }

                    currentY += DrawBavSplitTable() + PdfConstants.distance_between_tables;
                }

                // The forecast section is shown only when the forecast text is non-empty. That
                // text becomes the section's only row.
                if (!string.IsNullOrEmpty(calculationResult.HochRechnung_belviVia)) {
                    if (currentY + DrawCapitalBuildingForecast(false)
                           > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                        pdfWrapper.AddPage(PageOrientation.Portrait);
                        currentY = PdfConstants.distance_border_top;
                    }

                    currentY += DrawCapitalBuildingForecast(true) + PdfConstants.distance_between_tables;
                }

                // The condition tests HinweisRenteKT, but DrawSocialInsuranceNotice does not print
                // that text. It prints the general, pension, sick-pay and unemployment texts.
                if (!string.IsNullOrEmpty(calculationResult.HinweisRenteKT) && includePensionNotice) {
                    if (currentY + DrawSocialInsuranceNotice(false)
                           > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                        pdfWrapper.AddPage(PageOrientation.Portrait);
                        currentY = PdfConstants.distance_border_top;
                    }

                    currentY += DrawSocialInsuranceNotice(true) + PdfConstants.distance_between_tables;
                }
            }
            if (hasTimeAccount) {
                if (currentY + DrawEmployeeConclusion(false)
                       > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    pdfWrapper.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }

                currentY += DrawEmployeeConclusion(true) + PdfConstants.distance_between_tables;
            }
            // Unlike the optimization conclusion, the optimization details do not depend on
            // includeChanges.
            if (hasOptimization == true) {
                if (currentY + DrawOptimizationDetails(false, false)
                       > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    pdfWrapper.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }

                currentY += DrawOptimizationDetails(true, false) + PdfConstants.distance_between_tables;
            }

            // The details section also appears for the two-new-bAV case, not only when hasNewBav
            // is set.
            if (hasNewBav == true || hasTwoNewBav == true) {
                if (currentY + DrawNewBavDetails(false, false)
                       > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    pdfWrapper.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }

                currentY += DrawNewBavDetails(true, false) + PdfConstants.distance_between_tables;
            }

            if (hasTimeAccount == true) {
                // Measuring and drawing both pass null as the third argument. The two calls differ
                // only in the draw flag.
                if (currentY + DrawTimeAccountTable(false, false, null)
                       > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    pdfWrapper.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }

                currentY += DrawTimeAccountTable(true, false, null) + PdfConstants.distance_between_tables;
            }
        }

        /// <summary>
        /// Adds a bar line only when at least one value is non-zero. The first bar is always
        /// included in that case, even if it is zero. The second bar is included only if it is
        /// non-zero. Example: (0, 80) gives two bars, 0 € and 80 €. (120, 0) gives one bar. (0, 0)
        /// adds nothing to the chart.
        /// </summary>
        private void AddBarGroup(double firstValue, double secondValue, string label, XColor color, ChartData chart) {

            if (firstValue != 0 || secondValue != 0) {
                var barLine = new BarLine(color, label);
                barLine.Add(new Bar(firstValue, firstValue.toEuroString(), null));

                if (secondValue != 0) {
                    barLine.Add(new Bar(secondValue, secondValue.toEuroString(), null));
                }

                chart.AddBarLine(barLine);
            }
        }

        /// <param name="draw">Pass true to draw, false to get height.</param>
        private double DrawBavSplitTable(bool draw = true) {

            // The layout has two schemes only when the second scheme is set up and its total is
            // non-zero. In that case there are four columns: label, first amount, a narrow empty
            // spacer (cell 3), and second amount. Otherwise there are just label and amount.
            var hasSecondBav = person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner
                   && calculationResult.Erklaerungen_nach_neuer_bAV2.Gesamt != 0;

            List<double> columnWidths = (hasSecondBav) ? new List<double>{3.4, 1.8, 0.5, 1.8} : new List<double>{4.4, 1.8};

            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columnWidths,
                   new XPoint(PdfConstants.distance_border_left, currentY),
                   pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Aufteilung bAV", false);

            table.add_row();
            table.row_height = 0.1;

            GehaltsrechnerKomplettErgebnisErklaerung explanation;

            // The first amount column explains the optimized payroll when the comparison basis is
            // optimierteAbrechnung. Otherwise it explains the payroll after the first new bAV. The
            // second column always uses the second-bAV explanation.
            if (person.bAVAngaben.VergleichVorNeuerBav == eGehaltsansicht.optimierteAbrechnung) {
                explanation = calculationResult.Erklaerungen_nach_Optimierung;
            } else {
                explanation = calculationResult.Erklaerungen_nach_neuer_bAV1;
            }

            // The header row shows the short names of both schemes above columns 2 and 4. It is
            // left out in the single-scheme layout.
            if (hasSecondBav) {
                table.add_row();
                table.get_cell(2).text = person.bAVAngaben.neuebAV1.Durchfuehrungsweg.toShortString();
                table.get_cell(4).text = person.bAVAngaben.neuebAV2.Durchfuehrungsweg.toShortString();
                table.row.Font(PdfConstants.medium_bold_font);
            }

            // Because && binds tighter than ||, this reads as first value non-zero OR (two schemes
            // AND second value non-zero). The rows below use the same pattern: a row appears if
            // either column has an amount.
            if (explanation.BeitragAusOptierung != 0 || hasSecondBav && calculationResult.Erklaerungen_nach_neuer_bAV2.BeitragAusOptierung != 0) {
                table.add_row();
                table.get_cell(1).text = "Aus Optimierung";
                table.get_cell(2).text = explanation.BeitragAusOptierung.toEuroString();

                if (hasSecondBav) {
                    table.get_cell(4).text = calculationResult.Erklaerungen_nach_neuer_bAV2.BeitragAusOptierung.toEuroString();
                }
            }

            if (explanation.GesamtErsparnis != 0 || hasSecondBav && calculationResult.Erklaerungen_nach_neuer_bAV2.GesamtErsparnis != 0) {
                table.add_row();
                table.get_cell(1).text = "Steuer- Soz. Ersparnis";
                table.get_cell(2).text = explanation.GesamtErsparnis.toEuroString();

                if (hasSecondBav) {
                    table.get_cell(4).text = calculationResult.Erklaerungen_nach_neuer_bAV2.GesamtErsparnis.toEuroString();
                }
            }

            if (explanation.AG_Zuschuss != 0 || hasSecondBav && calculationResult.Erklaerungen_nach_neuer_bAV2.AG_Zuschuss != 0) {
                table.add_row();
                table.get_cell(1).text = "AG-Zuschuss";
                table.get_cell(2).text = explanation.AG_Zuschuss.toEuroString();

                if (hasSecondBav) {
                    table.get_cell(4).text = calculationResult.Erklaerungen_nach_neuer_bAV2.AG_Zuschuss.toEuroString();
                }
            }

            // The VWL rows test only the first column. In the two-scheme layout the second column
            // shows "-" instead of an amount.
            if (explanation.VL_AN_Anteil != 0) {
                table.add_row();
                table.get_cell(1).text = "VWL AN-Anteil";
                table.get_cell(2).text = explanation.VL_AN_Anteil.toEuroString();

                if (hasSecondBav) {
                    table.get_cell(4).text = "-";
                }
            }

            if (explanation.VL_AG_Anteil != 0) {
                table.add_row();
                table.get_cell(1).text = "VWL AG-Anteil";
                table.get_cell(2).text = explanation.VL_AG_Anteil.toEuroString();

                if (hasSecondBav) {
                    table.get_cell(4).text = "-";
                }
            }

            if (explanation.NettoAufwand != 0 || hasSecondBav && calculationResult.Erklaerungen_nach_neuer_bAV2.NettoAufwand != 0) {
                table.add_row();
                table.get_cell(1).text = "Netto-Aufwand";
                table.get_cell(2).text = explanation.NettoAufwand.toEuroString();

                if (hasSecondBav) {
                    table.get_cell(4).text = calculationResult.Erklaerungen_nach_neuer_bAV2.NettoAufwand.toEuroString();
                }
            }

            // The total row is bold. Its amount cells get border setting 8 on top of their text.
            if (explanation.Gesamt != 0 || hasSecondBav && calculationResult.Erklaerungen_nach_neuer_bAV2.Gesamt != 0) {
                table.add_row();
                table.get_cell(1).text = "Gesamtbeitrag bAV";
                table.get_cell(2).Text(explanation.Gesamt.toEuroString()).borders(8);


                if (hasSecondBav) {
                    table.get_cell(4).Text(calculationResult.Erklaerungen_nach_neuer_bAV2.Gesamt.toEuroString()).borders(8);
                }

                table.row.Font(PdfConstants.medium_bold_font);
            }

            // Adds an empty row between the total and the funding quota.
            table.add_row();

            // The quota row is left out when the quota mode is keine. The second column shows the
            // separate second quota, Foerderquote2.
            if (calculatorInput.FoerderquotenBerechnung != eFoerderquote.keine) {
                table.add_row();
                table.get_cell(1).text = "Förderquote";
                table.get_cell(2).text = calculationResult.Foerderquote.toProzentString(true);

                if (hasSecondBav) {
                    table.get_cell(4).text = calculationResult.Foerderquote2.toProzentString(true);
                }

                table.row.Font(PdfConstants.medium_bold_font);
            }

            table.get_column(2).HAlign(HAlignment.right);

            if (hasSecondBav) {
                table.get_column(4).HAlign(HAlignment.right);
            }

            // Only the table drawing depends on draw. The chart is still built when measuring,
            // because the returned height comes from the chart area and from the chart being
            // valid.
            if (draw) {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }

            var chart = new ChartData();

            // Detail mode adds one bar group per contribution part. The parts are added in the
            // reverse of the table's row order.
            if (salaryCalculator.Eingabe.ZeigeBeitragsDetails) {
                AddBarGroup(explanation.NettoAufwand, calculationResult.Erklaerungen_nach_neuer_bAV2.NettoAufwand, "Netto-Aufwand", XColor.FromArgb(248, 248, 0), chart);
                AddBarGroup(explanation.VL_AG_Anteil, calculationResult.Erklaerungen_nach_neuer_bAV2.VL_AG_Anteil, "AG-Anteil", XColor.FromArgb(12, 126, 182), chart);
                AddBarGroup(explanation.VL_AN_Anteil, calculationResult.Erklaerungen_nach_neuer_bAV2.VL_AN_Anteil, "AN-Anteil", XColor.FromArgb(78, 78, 185), chart);
                AddBarGroup(explanation.AG_Zuschuss, calculationResult.Erklaerungen_nach_neuer_bAV2.AG_Zuschuss, "AG-Zuschuss", XColor.FromArgb(255, 127, 0), chart);
                AddBarGroup(explanation.GesamtErsparnis, calculationResult.Erklaerungen_nach_neuer_bAV2.GesamtErsparnis, "Steuer- Soz. Ersparnis", XColor.FromArgb(54, 212, 72), chart);
                AddBarGroup(explanation.BeitragAusOptierung, calculationResult.Erklaerungen_nach_neuer_bAV2.BeitragAusOptierung, "Aus Optimierung", XColor.FromArgb(103, 205, 69), chart);

                // The top label of the final bar carries the total. With two schemes it shows the
                // second scheme's total.
                string totalText = explanation.Gesamt.toEuroString();

                if (hasSecondBav) {
                    totalText = calculationResult.Erklaerungen_nach_neuer_bAV2.Gesamt.toEuroString();
                }

                // This step uses the last bar of the last line added. It relies on at least one of
                // the six groups above having a non-zero value.
                var lastLine = chart.GetBarLines()[chart.GetBarLines().Count - 1];
                lastLine.GetValues()[lastLine.GetValues().Count - 1].BarTopText = totalText;
            } else {
                // Simple mode shows two lines, net cost and funded amount. The funded bar's top
                // text is their sum. Example: net cost 60 and funded 140 give a top label of 200
                // €.
                var netCostLine = new BarLine(XColor.FromArgb(248, 248, 0), "Netto-Aufwand");
                var fundedLine = new BarLine(XColors.Blue, "geförderter Betrag");

                double netCost = explanation.NettoAufwand;
                double funded = explanation.GefoerderterBeitrag;

                netCostLine.Add(new Bar(netCost, netCost.toEuroString(), null));
                fundedLine.Add(new Bar(funded, funded.toEuroString(), (netCost + funded).toEuroString()));

                if (hasSecondBav) {
                    // For the second scheme, net cost is the fall in net pay from the first to the
                    // second new bAV, floored at zero. Funded is the conversion amount minus that
                    // cost. Example: 1900 − 1860 = 40, and a conversion of 100 leaves 60 funded
                    // with a top label of 100 €.
                    double secondNetCost = Math.Max(calculationResult.nach_neuer_bAV.NettoNachPKV - calculationResult.nach_neuer_bAV_2.NettoNachPKV, 0);
                    double secondFunded = calculationResult.neue_Bav_2.UmwandlungsbetragGesamt - secondNetCost;

                    netCostLine.Add(new Bar(secondNetCost, secondNetCost.toEuroString(), null));
                    fundedLine.Add(new Bar(secondFunded, secondFunded.toEuroString(), (secondNetCost + secondFunded).toEuroString()));
                }

                chart.AddBarLine(netCostLine);
                chart.AddBarLine(fundedLine);
            }

            // The x-axis labels name the schemes only in the two-scheme layout.
            if (hasSecondBav) {
                chart.AddXLabel(person.bAVAngaben.neuebAV1.Durchfuehrungsweg.toShortString());
                chart.AddXLabel(person.bAVAngaben.neuebAV2.Durchfuehrungsweg.toShortString());
            }

            chart.use_big_label_font = true;
            chart.force_drawing_every_label = true;
            chart.adjust_highest_value_factor = 1.1;

            XRect chartArea;
            XRect legendArea;

            // Both chart areas are 4.1 high (from currentY + 0.4 to currentY + 4.5). With two
            // schemes the legend sits below the chart. With one scheme it sits to the right,
            // starting 7 units past the chart's left edge and reaching 2 units past the right
            // margin.
            if (hasSecondBav) {
                chartArea = new XRect(new XPoint(11, currentY + 0.4), new XPoint(18.7, currentY + 4.5));
                legendArea = new XRect(new XPoint(chartArea.Left + 0.5, chartArea.Bottom + 0.7), new XPoint(chartArea.Right - 3, chartArea.Bottom + 1.7));
            } else {
                chartArea = new XRect(new XPoint(10, currentY + 0.4), new XPoint(16.5, currentY + 4.5));
                legendArea = new XRect(new XPoint(chartArea.Left + 7, chartArea.Top + 2.25), new XPoint(PdfConstants.page_width - PdfConstants.distance_border_right + 2, chartArea.Top + 4));
            }

            var barChart = new BarChart_ALT(settings, pdfWrapper.GetGFXLast(), chartArea, chart, "", false, 0);

            // An invalid chart makes the section report zero height. In draw mode the table has
            // already been drawn by this point.
            if (!barChart.is_valid) {
                return 0;
            }

            var legend = new Legend_NEU(settings, pdfWrapper.GetGFXLast(), legendArea, chart, 1, Legend_NEU.legend_style.normal, 9999);

            if (draw) {
                barChart.Draw();
                // reverse_label_order is set after the bars are drawn and before the legend is
                // drawn. The legend is drawn only in simple mode.
                chart.reverse_label_order = true;

                if (!salaryCalculator.Eingabe.ZeigeBeitragsDetails) {
                    legend.Draw();
                }
            }

            // The table's own height is not part of the result. Example: 4.1 + 1.7 = 5.8 with two
            // schemes, and 4.1 + 1 = 5.1 with one.
            return chartArea.Height + (hasSecondBav ? 1.7 : 1);
        }

        /// <summary>
        /// The general social insurance text is always the first row. After it come up to three
        /// subsections, each with a bold heading and then its text, each added only when that text
        /// is non-empty. The letters a), b) and c) are fixed, so a missing pension part still
        /// leaves the sick-pay part labelled b).
        /// </summary>
        private double DrawSocialInsuranceNotice(bool draw = true) {

            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>{17.1},
                   new XPoint(PdfConstants.distance_border_left, currentY),
                   pdfWrapper.GetGFXLast(), PdfConstants.table_width, GehaltsrechnerPrintStrings._print_wichtiger_hinweis_str, false);
            table.add_row();
            table.get_cell(1).text = calculationResult.HinweisSVAllgemein;

            if (!string.IsNullOrEmpty(calculationResult.HinweisRente)) {
                table.add_row();
                table.get_cell(1).Font(PdfConstants.bold_font).text = "a) mögliche Auswirkungen auf die gesetzliche Altersrente";
                table.add_row();
                table.get_cell(1).text = calculationResult.HinweisRente;
            }

            if (!string.IsNullOrEmpty(calculationResult.HinweisKrankengeld)) {
                table.add_row();
                table.get_cell(1).Font(PdfConstants.bold_font).text = "b) mögliche Auswirkungen auf das Krankengeld";
                table.add_row();
                table.get_cell(1).text = calculationResult.HinweisKrankengeld;
            }

            if (!string.IsNullOrEmpty(calculationResult.HinweisAV)) {
                table.add_row();
                table.get_cell(1).Font(PdfConstants.bold_font).text = "c) mögliche Auswirkungen auf das Arbeitslosengeld";
                table.add_row();
                table.get_cell(1).text = calculationResult.HinweisAV;
            }

            if (draw) {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }

            return table.GetHeight(-1);
        }

        /// <summary>
        /// A single row holding the minimum-wage notice text. Like the sections below, it returns
        /// the table height whether or not it drew.
        /// </summary>
        private double DrawMinimumWageNotice(bool draw = true) {

            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>{PdfConstants.table_width},
                   new XPoint(PdfConstants.distance_border_left, currentY),
                   pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis zum gesetzlichen Mindestlohn", false);

            table.add_row();
            table.get_cell(1).text = calculationResult.HinweisMindestLohn;

            if (draw) {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }

            return table.GetHeight(-1);

        }

        /// <summary>
        /// A single row holding the conclusion comparing with the current payroll, under a fixed
        /// title.
        /// </summary>
        private double DrawComparisonConclusion(bool draw = true) {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>{PdfConstants.table_width},
                   new XPoint(PdfConstants.distance_border_left, currentY),
                   pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Fazit Vergleich aktuelle Abrechnung", false);

            table.add_row();
            table.get_cell(1).text = calculationResult.FazitVergleichAlteAbrechnung;

            if (draw) {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }

            return table.GetHeight(-1);
        }

        /// <summary>
        /// A single row holding the optimization conclusion text. DrawReport calls it only when
        /// both hasOptimization and includeChanges are set.
        /// </summary>
        private double DrawOptimizationConclusion(bool draw = true) {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>{PdfConstants.table_width},
                   new XPoint(PdfConstants.distance_border_left, currentY),
                   pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Fazit nach Optimierung (Arbeitnehmersicht)", false);

            table.add_row();
            table.get_cell(1).text = calculationResult.Fazit_Optimierung;

            if (draw) {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }

            return table.GetHeight(-1);
        }

        /// <summary>
        /// A single row holding the forecast text, which DrawReport checks is non-empty before
        /// calling.
        /// </summary>
        private double DrawCapitalBuildingForecast(bool draw = true) {

            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>{PdfConstants.table_width},
                   new XPoint(PdfConstants.distance_border_left, currentY),
                   pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Hochrechnung Kapitalbausteine", false);

            table.add_row();
            table.get_cell(1).text = calculationResult.HochRechnung_belviVia;

            if (draw) {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }

            return table.GetHeight(-1);
        }

        /// <summary>
        /// The title has four variants, chosen by hasOptimization and hasTwoNewBav. Only the plain
        /// single-bAV variant has no "(Arbeitnehmersicht)" suffix.
        /// </summary>
        private double DrawFinalConclusion(bool draw = true) {

            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>{PdfConstants.table_width},
                   new XPoint(PdfConstants.distance_border_left, currentY),
                   pdfWrapper.GetGFXLast(), PdfConstants.table_width,
                   (hasOptimization
                           ? (hasTwoNewBav
                                   ? "Fazit nach Optimierung und 2 neuen bAVs (Arbeitnehmersicht)"
                                   : "Fazit nach Optimierung und neuer bAV (Arbeitnehmersicht)")
                           : (hasTwoNewBav
                                   ? "Fazit nach 2 neuen bAVs (Arbeitnehmersicht)"
                                   : "Fazit nach neuer bAV")), false);

            table.add_row();


            // When the conclusion mentions the funding quota, a sentence naming its basis is
            // appended. The basis is the net cost only in Nettoaufwand mode; every other mode
            // names the conversion amount. The conclusion text must not be null, because Contains
            // is called on it.
            string conclusion = calculationResult.Fazit_DurchfuehrungswegGesamt;

            if (conclusion.Contains("Förderquote")) {
                string prefix = conclusion + " Die Förderquote wurde auf den ";

                string basis;
                if (calculatorInput.FoerderquotenBerechnung == eFoerderquote.Nettoaufwand) {
                    basis = "Nettoaufwand";
                } else {
                    basis = "Umwandlungsbetrag";
                }

                conclusion = prefix + basis + " berechnet.";
            }

            // The replacement runs after the appended sentence, turning each CRLF pair into a
            // space so the conclusion forms one paragraph. A lone line feed is left as it is.
            conclusion = conclusion.Replace("\r\n", " ");

            table.get_cell(1).text = conclusion;

            // The EBV notice is added as a second row in bold dark red, only when the
            // after-new-bAV result marks it Visible.
            if (calculationResult.nach_neuer_bAV.ZeigeHinweisEBV == eVisibility.Visible) {
                table.add_row();
                table.get_cell(1).Text(calculationResult.HinweisEBV).FgColor(XColors.DarkRed).Font(PdfConstants.bold_font);
            }

            if (draw) {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }

            return table.GetHeight(-1);
        }
    }
}
