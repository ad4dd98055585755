/*
 * Renders the pension-comparison parts of a PDF report: a key-data block for one Durchfuehrungsweg
 * result, the year-by-year savings table split across pages, a bar chart of net pension against
 * monthly cost, a ranking list and a stacked gross-pension chart. All of them read shared printer
 * state such as currentCase, customerResult, customerItems/partnerItems, settings, pdfWrapper and
 * currentY, and none of them moves currentY. The chart and ranking methods take a real_run flag so
 * a caller can get the height first without drawing and then call again to draw.
 * DrawWithPageBreaks hands the drawing to callbacks on a PageDrawState, which the table calls
 * while it breaks pages.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using System.Windows;
using Finanzplaner;
using static Finanzplaner.Extensions;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Finanzplaner.Data;
using Reports;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class RuhestandsdisplayPrinter
    {

        /// <summary>
        /// Fills the given table with the key-data rows for one result. It first collects rows of
        /// four strings (left label, left value, right label, right value), chosen by Vorsorgeart,
        /// and then lays each row out as up to two label/value pairs across the table width. The
        /// headline parameter is not read here.
        /// </summary>
        private void RenderResultTable(DurchfuehrungswegErgebnis dew, TableNeu_NEU table, string headline, List<double> widths)
        {
            // When DarstellungFuer2 is Kunde, kunde is the case's customer and partner is the
            // partner; otherwise the two are swapped, and bez becomes the matching
            // "Kunde"/"Partner" label for the income row.
            Erwachsener kunde = customerResult.DarstellungFuer2 == Assignment.Kunde ? currentCase.Kunde : currentCase.Partner;
            Erwachsener partner = customerResult.DarstellungFuer2 == Assignment.Kunde ? currentCase.Partner : currentCase.Kunde;
            string bez = customerResult.DarstellungFuer2 == Assignment.Kunde ? "Kunde" : "Partner";
            Assignment darstellungFuerBezeichnung = customerResult.DarstellungFuer2;

            var personendaten = new List<List<string>>();
            // BasisRente, DirektversicherungNach363 and UKasse share these opening rows; the
            // type-specific blocks below are appended after them.
            if (dew.Vorsorgeart == eVorsorgeart.BasisRente || dew.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || dew.Vorsorgeart == eVorsorgeart.UKasse) // nicht Riester
            {
                personendaten.Add(new List<string>() { "", "", "", "" });
                personendaten.Add(new List<string>() { "Personendaten", "", "Prognoseannahmen", "" });
                personendaten.Add(new List<string>() { "Name:", FormatOrBlank(kunde.Ergebnisse.VollerNameMitAnrede), "Einkommenssteigerung p. a.:", Extensions.toProzentString(kunde.Gehaltsangaben.Dynamik, true) });
                personendaten.Add(new List<string>() { "Beruf:", BerufsgruppeConverter.Convert(kunde.Berufsgruppe), "Steigerung zur BBG (RV/KV):", Extensions.toProzentString(currentCase.BBGSteigerung, true) });
            }

            // Employer-based kinds list the gross contribution, the average employer subsidy
            // during saving and whether §40b flat-rate taxation applies for the person chosen by
            // DarstellungFuer2.
            if (dew.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || dew.Vorsorgeart == eVorsorgeart.UKasse)
            {
                personendaten.Add(new List<string>() { "Zusammenveranlagung:", currentCase.Familienstand.isVerheiratetOrLebenspartnerschaft() ? "Ja" : "Nein", "", "" });

                personendaten.Add(new List<string>() { "", "", "", "" });

                personendaten.Add(new List<string>() { "Ausgangsdaten", "", "", "" });
                personendaten.Add(new List<string>() { "Bruttoeinkommen " + bez + ":", kunde.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt.toEuroString(), "monatlicher Brutto-Beitrag:", dew.BruttoBeitrag.toEuroString() });
                personendaten.Add(new List<string>() { "zu versteuerndes Einkommen:", currentCase.Ergebnisse.GpErgebnisse.ErgebnisJahr.zu_versteuerndes_Einkommen.toEuroString(), "Arbeitgeberzuschuss bAV:", dew.DurchschnittAnsparung.AGzuschuss.toEuroString() });

                personendaten.Add(new List<string>() { "Pauschalversteuerung §40b EStG besteht:", currentCase.AnspruchNach40B(customerResult.DarstellungFuer2) ? "Ja" : "Nein", "", "" });

                personendaten.Add(new List<string>() { "", "", "", "" });

                personendaten.Add(new List<string>() { "Ergebnisse", "", "", "" });
                personendaten.Add(new List<string>() { "durchschnittlicher monatlicher Nettoaufwand:", dew.Durchschnitt.Netto.toEuroString(), "", "" });
            }
            else if (dew.Vorsorgeart == eVorsorgeart.BasisRente) // Ab hier: bLS+GRV==Basisrente
            {
                // BasisRente shows both incomes; the partner pair goes through FormatOrBlank with
                // onlyWhenMarried, so it prints as blanks unless the case is married.
                personendaten.Add(new List<string>() { "Zusammenveranlagung:", currentCase.Familienstand.isVerheiratetOrLebenspartnerschaft() ? "Ja" : "Nein", "", "" });

                personendaten.Add(new List<string>() { "", "", "", "" });
                personendaten.Add(new List<string>() { "Ausgangsdaten", "", "", "" });
                personendaten.Add(new List<string>() { "Bruttoeinkommen Kunde:", customer.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt.toEuroString(), FormatOrBlank("Bruttoeinkommen Partner:", true), FormatOrBlank(currentCase.Partner.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt.toEuroString(), true) });
                personendaten.Add(new List<string>() { "zu versteuerndes Einkommen:", currentCase.Ergebnisse.GpErgebnisse.ErgebnisJahr.zu_versteuerndes_Einkommen.toEuroString(), "", "" });
                personendaten.Add(new List<string>() { "monatlicher Beitrag für Basisrente:", dew.BruttoBeitrag.toEuroString(), "", "" });
                personendaten.Add(new List<string>() { "", "", "", "" });

                personendaten.Add(new List<string>() { "Ergebnisse", "", "", "" });
                personendaten.Add(new List<string>() { "durchschnittlicher monatlicher Nettoaufwand zur BR:", dew.Durchschnitt.Netto.toEuroString(), "", "" });
            }
            else if (dew.Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
            {
                // The private Riester block builds its own header and puts customer and partner
                // side by side for job, direct allowance eligibility and gross income; the partner
                // column is blanked for unmarried cases.
                personendaten.Add(new List<string>() { "", "", "", "" });
                personendaten.Add(new List<string>() { "Kundendaten", "", "Prognoseannahmen", "" });
                personendaten.Add(new List<string>() { "Name:", FormatOrBlank(kunde.Ergebnisse.VollerNameMitAnrede), "Einkommenssteigerung p. a.:", Extensions.toProzentString(kunde.Gehaltsangaben.Dynamik, true) });
                personendaten.Add(new List<string>() { "Zusammenveranlagung:", currentCase.Familienstand.isVerheiratetOrLebenspartnerschaft() ? "ja" : "nein", "Steigerung zur BBG (RV/KV):", Extensions.toProzentString(currentCase.BBGSteigerung, true) });

                personendaten.Add(new List<string>() { "", "", "", "" });

                personendaten.Add(new List<string>() { "Ausgangsdaten", "", "", "" });
                personendaten.Add(new List<string>() { "Beruf Kunde:", BerufsgruppeConverter.Convert(customer.Berufsgruppe), FormatOrBlank("Beruf Partner:", true), FormatOrBlank(BerufsgruppeConverter.Convert(partner.Berufsgruppe), true) });
                personendaten.Add(new List<string>() { "unmittelbar zulagenberechtigt:", customer.Riesterangaben.UnmittelbarZulagenberechtigt ? "Ja" : "Nein", FormatOrBlank("unmittelbar zulagenberechtigt:", true), FormatOrBlank(partner.Riesterangaben.UnmittelbarZulagenberechtigt ? "Ja" : "Nein", true) });
                personendaten.Add(new List<string>() { "Bruttoeinkommen Kunde:", customer.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt.toEuroString(), FormatOrBlank("Bruttoeinkommen Partner:", true), FormatOrBlank(currentCase.Partner.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt.toEuroString(), true) });
                personendaten.Add(new List<string>() { "zu versteuerndes Einkommen im aktuellem Jahr", currentCase.Ergebnisse.GpErgebnisse.ErgebnisJahr.zu_versteuerndes_Einkommen.toEuroString(), "", "" });

                personendaten.Add(new List<string>() { "Ergebnisse", "", "", "" });
                personendaten.Add(new List<string>() { "durchschnittliche mtl. Sparleistung:", dew.Durchschnitt.Brutto.toEuroString(), "durchschnittliche mtl. Nettobelastung", dew.Durchschnitt.Netto.toEuroString() });
            }
            else if (dew.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW || dew.Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
            {
                // Private annuity and investment payout plans show only the name; any other
                // Vorsorgeart, for example RiesterRenteBetrieblich, adds no rows at all.
                personendaten.Add(new List<string>() { "", "", "", "" });
                personendaten.Add(new List<string>() { "Kundendaten", "", "", "" });
                personendaten.Add(new List<string>() { "Name:", kunde.Ergebnisse.VollerNameMitAnrede, "", "" });
            }

            // A leading row is added before the data rows, so even an empty list leaves one row in
            // the table.
            table.add_row();

            // Running sums over the column widths: widthBlock1 ends as the full table width,
            // widthBlock2_A is the first width, widthBlockLeft the sum of the first two,
            // widthBlockMiddle the sum of the first three. With widths {2, 3, 4, 5} they are 14,
            // 2, 5 and 9.
            double widthBlock1 = 0;
            double widthBlock2_A = 0;
            double widthBlockLeft = 0;
            double widthBlockMiddle = 0;
            int widthCount = 0;
            foreach (double width in widths)
            {
                widthBlock1 += width;
                widthCount++;
                if (widthCount == 1)
                {
                    widthBlock2_A = widthBlock1;
                }
                else if (widthCount == 2)
                {
                    widthBlockLeft = widthBlock1;
                }
                else if (widthCount == 3)
                {
                    widthBlockMiddle = widthBlock1;
                }
            }
            // Half the table width is where the right-hand pair starts; with the widths above that
            // is 7.
            double widthBlock2_B = widthBlock1 / 2;

            var headline_std = PdfConstants.vb6_headline_font;
            var bold_std = PdfConstants.vb6_bold_font;
            var std = PdfConstants.vb6_font;

            // Every collected row gets its own table row, 0.3 high unless it is an all-blank
            // spacer.
            foreach (var p in personendaten)
            {
                table.add_row();
                table.row_height = 0.3;

                // column is 0 for the left pair (cells 1 and 2) and 2 for the right pair (cells 3
                // and 4).
                for (int column = 0; column < 3; column += 2)
                {
                    // An all-blank row becomes a 0.2-high spacer; both passes end here, so it
                    // keeps no text.
                    if (p[0] == "" && p[1] == "" && p[2] == "" && p[3] == "")
                    {
                        table.row_height = 0.2;
                        continue;
                    }
                    // An empty pair leaves its cells untouched, so a row can use only the left or
                    // only the right half.
                    if (p[column] == "" && p[column + 1] == "")
                    {
                        // nothing
                        continue;
                    }
                    // A label without a value is a section heading, set in the headline font and
                    // widened to the full table width.
                    if (p[column] != "" && p[column + 1] == "")
                    {
                        table.get_cell(column + 1).Width(widthBlock1);
                        table.get_cell(column + 1).Text(p[column]);
                        table.get_cell(column + 1).Font(headline_std);
                        if (column == 2)
                        {
                            // Moving cell 3 left by the first two column widths and right by half
                            // the table puts the right-hand heading at the table's midpoint; with
                            // the widths above its offset is -5 + 7 = 2.
                            table.get_cell(3).XOffset(widthBlockLeft * -1 + widthBlock2_B);
                        }
                        continue;
                    }
                    // A label with a value puts the bold label in the first cell and the value in
                    // the next, both as wide as the table, with the value shifted to sit just
                    // after the label text.
                    if (p[column] != "" && p[column + 1] != "")
                    {
                        table.get_cell(column + 1).Width(widthBlock1);
                        table.get_cell(column + 1).Text(p[column]);
                        table.get_cell(column + 1).Font(bold_std);
                        table.get_cell(column + 2).Width(widthBlock1);
                        table.get_cell(column + 2).Text(p[column + 1]);
                        table.get_cell(column + 2).Font(std);
                        table.get_cell(column + 2).HAlign(HAlignment.left);

                        // The value cell is pulled back to its pair's start, plus a 0.05 gap, plus
                        // (on the right) half the table, plus the measured label width. Left pair
                        // with the widths above: -2 + 0.05 + labelWidth. Right pair: -9 + 0.05 + 7
                        // + labelWidth.
                        double offset = column == 0 ? widthBlock2_A * -1 : widthBlockMiddle * -1;

                        offset += 0.05;
                        if (column == 2)
                        {
                            offset += widthBlock2_B;

                            table.get_cell(3).XOffset(widthBlockLeft * -1 + widthBlock2_B);
                        }
                        // The label is measured in the bold font it is drawn in, so the value
                        // starts right after the visible label text whatever its length.
                        offset += pdfWrapper.getDrawingWrapper().MeasureStringWidth(p[column], bold_std);
                        table.get_cell(column + 2).XOffset(offset);
                        continue;
                    }
                    // Reached only when a pair has an empty label but a value; FormatOrBlank never
                    // returns an empty string, so the rows built above do not get here.
                    throw new Exception("Logic Error!!");
                }
            }
        }

        /// <summary>
        /// Sets up a PageDrawState for one result and lets the table draw itself with page breaks
        /// through the state's header, year-row, summary and formatting callbacks. It returns
        /// whatever draw_with_pagebreak returns and draws from currentY.
        /// </summary>
        internal double DrawWithPageBreaks(string title, DurchfuehrungswegErgebnis result)
        {
            var state = new PageDrawState();
            state.Result = result;
            state.Printer = this;
            state.Title = title;
            state.HasAdditionalTaxBenefit = state.Result.Vorsorgeart == eVorsorgeart.BasisRente;
            state.UsesSavingsLabel = state.Result.Vorsorgeart == eVorsorgeart.RiesterRentePrivat || state.Result.Vorsorgeart == eVorsorgeart.RiesterRenteBetrieblich;
            // The last column index starts at 6 and grows with the kind's extra columns:
            // allowances +3 (private Riester), employer subsidy +2 (DirektversicherungNach363,
            // UKasse), social-security savings +1 (every kind outside the four listed below).
            // UKasse ends at 9, RiesterRenteBetrieblich at 7, InvestmentAuszahlplan at 6.
            state.LastColumnIndex = 6;
            if (state.Result.Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
            {
                state.HasAllowances = true;
                state.LastColumnIndex += 3;
            }
            else
            {
                state.HasAllowances = false;
            }
            if (state.Result.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || state.Result.Vorsorgeart == eVorsorgeart.UKasse)
            {
                state.HasEmployerSubsidy = true;
                state.LastColumnIndex += 2;
            }
            else
            {
                state.HasEmployerSubsidy = false;
            }
            if (state.Result.Vorsorgeart == eVorsorgeart.BasisRente || state.Result.Vorsorgeart == eVorsorgeart.RiesterRentePrivat || state.Result.Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan || state.Result.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW)
            {
                state.HasSocialSecuritySavings = false;
            }
            else
            {
                state.HasSocialSecuritySavings = true;
                state.LastColumnIndex++;
            }
            // Together these two steps add 2 for BasisRente, which has no social-security column,
            // so it ends at 8.
            if (state.HasAdditionalTaxBenefit)
            {
                state.LastColumnIndex--;
                state.LastColumnIndex += 3;
            }
            state.YearResults = state.Result.JahreAnsparung;
            state.SummaryYear = state.Result.SummeAnsparung;
            state.TotalYear = state.Result.DurchschnittAnsparung;
            var fontOptions = new XPdfFontOptions(PdfFontEncoding.Unicode);
            state.BodyFont = new XFont("Arial", 7, XFontStyle.Regular, fontOptions);
            state.HeaderFont = new XFont("Arial", 7, XFontStyle.Bold, fontOptions);
            state.ValueColumnWidth = 0;
            state.ColumnWidths = new List<double>();
            // CreateResultTable fills ColumnWidths and writes ValueColumnWidth through the ref
            // argument; both have to be set on the state before the callbacks below run.
            state.Table = CreateResultTable("", state.LastColumnIndex, state.HasAdditionalTaxBenefit, state.ColumnWidths, ref state.ValueColumnWidth);
            // Set so that the header callback knows a header still has to be written when drawing
            // starts.
            state.HeaderPending = true;
            // The row count given to the table is the number of saving years, so WriteYearRow is
            // called once per entry of JahreAnsparung.
            return state.Table.draw_with_pagebreak(
                state.WriteHeader,
                state.WriteYearRow,
                state.WriteSummaryRows,
                state.FormatTable,
                state.YearResults.Count,
                pdfWrapper,
                currentY,
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                1,
                false,
                true,
                50,
                null);
        }

        /// <summary>
        /// Returns a single space instead of an empty string, so the layout loop in
        /// RenderResultTable treats the cell as filled: the pair then prints as label and value
        /// rather than turning into a heading or being skipped.
        /// </summary>
        private string FormatOrBlank(string text, bool onlyWhenMarried = false)
        {
            if (string.IsNullOrEmpty(text))
            {
                return " ";
            }
            // Only the exact state verheiratet keeps the text; any other Familienstand blanks the
            // cell.
            if (onlyWhenMarried && currentCase.Familienstand != eFamilienstand.verheiratet)
            {
                return " ";
            }
            return text;
        }

        /// <summary>
        /// Draws two bars per comparison item for the chosen person, the monthly net pension
        /// reached and the average monthly gross cost, each labelled in whole euros, with the
        /// item's display name on the x-axis.
        /// </summary>
        internal double DrawNetPensionChart(Assignment zuordnung, bool real_run = true)
        {
            var cd = new ChartData();

            var bl_geplazGUV = new BarLine(XColors.LightGreen, "erreichte Netto-Rente");
            var bl_EUR = new BarLine(XColors.Blue, "durchschnittlicher mtl. Aufwand (Beitrag)");

            // customerItems is used for Kunde and partnerItems for every other assignment.
            foreach (var row in zuordnung == Assignment.Kunde ? customerItems : partnerItems)
            {
                bl_geplazGUV.Add(new Bar(row.netto_rente_pro_Monat, row.netto_rente_pro_Monat.toEuroStringOhneCents(), null));
                bl_EUR.Add(new Bar(row.Brutto, row.Brutto.toEuroStringOhneCents(), null));
                cd.AddXLabel(row.anzeigename);
            }

            cd.AddBarLine(bl_geplazGUV);
            cd.AddBarLine(bl_EUR);

            cd.adjust_highest_value_factor = 1.08;

            // The chart area runs from x 3 to 19 and from 0.5 to 6.5 below currentY; the legend
            // sits 0.9 under the chart, starts 3 in from its left edge and reaches 7 past its
            // right edge.
            var bl_rect = new XRect(
                new XPoint(3, currentY + 0.5),
                new XPoint(19, currentY + 0.5 + 6));

            var bl_legend_rect = new XRect(
                new XPoint(bl_rect.Left + 3, bl_rect.Bottom + 0.9),
                new XPoint(bl_rect.Right + 7, bl_rect.Bottom + 0.9 + 2.2));

            var dreiDBarChart = new DreiDBarChartAlt(settings, pdfWrapper.GetGFXLast(), bl_rect, cd, "Darstellung von durchschnittlichem mtl. Nettoaufwand und Netto-Renten " + (zuordnung == Assignment.Kunde ? customerResult.DarstellungFuerExpertenansicht : partnerResult.DarstellungFuerExpertenansicht), 1.2);

            var legend1 = new Legend_NEU(settings, pdfWrapper.GetGFXLast(), bl_legend_rect, cd, 3, Legend_NEU.legend_style.normal, 1);
            // With real_run false the chart and legend are built but not drawn, so the call only
            // yields the height.
            if (real_run)
            {
                dreiDBarChart.Draw();
                legend1.Draw();
            }
            // The returned height is always the chart's 6 plus 2, so 8, however many items there
            // are.
            return bl_rect.Height + 2;
        }

        /// <summary>
        /// Lists the chosen person's comparison items by their position value, numbered "1."
        /// onward, in a two-column table at the left border with a title naming the person.
        /// </summary>
        internal double DrawRankingTable(Assignment zuordnung, bool real_run = true)
        {
            TableNeu_NEU tableTop5 = new TableNeu_NEU(
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                new List<double>() { 8, 8 },
                new XPoint(PdfConstants.distance_border_left, currentY),
                pdfWrapper.GetGFXLast(),
                PdfConstants.table_width,
                "Rangfolge nach Effektivzins (für " + ZuordnungsConverter.Convert(zuordnung) + ")",
                false);

            // The sort runs on a copy, so the order of customerItems or partnerItems is kept.
            // List.Sort is not stable, so items with equal position may come out in either order.
            var top5 = new List<ProductComparison>(zuordnung == Assignment.Kunde ? customerItems : partnerItems);
            top5.Sort((a, b) => a.position.CompareTo(b.position));

            int i = 1;

            // At most six items are shown: items 1 to 3 go into cells (1,1) to (1,3) and items 4
            // to 6 into (2,1) to (2,3); later items are ignored. A row is added for each item
            // placed.
            if (top5.Count() > 0)
            {
                tableTop5.add_row();
                tableTop5.get_cell(1, 1).text = i + ". " + top5[i - 1].durchfuehrungsweg;
                i++;
            }
            if (top5.Count() > 1)
            {
                tableTop5.add_row();
                tableTop5.get_cell(1, 2).text = i + ". " + top5[i - 1].durchfuehrungsweg;
                i++;
            }
            if (top5.Count() > 2)
            {
                tableTop5.add_row();
                tableTop5.get_cell(1, 3).text = i + ". " + top5[i - 1].durchfuehrungsweg;
                i++;
            }
            if (top5.Count() > 3)
            {
                tableTop5.add_row();
                tableTop5.get_cell(2, 1).text = i + ". " + top5[i - 1].durchfuehrungsweg;
                i++;
            }

            if (top5.Count() > 4)
            {
                tableTop5.add_row();
                tableTop5.get_cell(2, 2).text = i + ". " + top5[i - 1].durchfuehrungsweg;
                i++;
            }
            if (top5.Count() > 5)
            {
                tableTop5.add_row();
                tableTop5.get_cell(2, 3).text = i + ". " + top5[i - 1].durchfuehrungsweg;
                i++;
            }
            if (real_run)
            {
                tableTop5.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            // The height is returned whether or not the table was drawn.
            return tableTop5.GetHeight(-1);
        }

        /// <summary>
        /// Draws a stacked bar per customer comparison item from its average monthly payout split
        /// into net pension, tax share and KVdR contribution. Only customerItems is used.
        /// </summary>
        internal double DrawGrossPensionChart(bool real_run = true)
        {
            var cds = new ChartData()
            {
                adjust_highest_value_factor = 1.2
            };

            BarLine mtlNettorente = new BarLine(XColor.FromArgb(255, 255, 0), "mtl. Nettorente");
            BarLine reStrukturierungsaufwand = new BarLine(XColor.FromArgb(0, 0, 255), "Steueranteil (monatlich)");
            BarLine reInvestitionsaufwand = new BarLine(XColor.FromArgb(252, 126, 0), "KVdR-Beitrag (monatlich)");

            foreach (var row in customerItems)
            {
                double[] values = new double[] {
                    row.ergebnis.Durchschnitt.NettoAuszahlung,
                    row.ergebnis.Durchschnitt.SteuerAuszahlung,
                    row.ergebnis.Durchschnitt.SVAuszahlung };

                // The stack total is formatted once and passed as the third Bar argument,
                // depending on which parts are zero.
                string bl_text_beim_stapel_oben = (values[0] + values[1] + values[2]).toEuroStringOhneCents();

                // The net bar gets the total only when tax and KVdR are both zero, the tax bar
                // when KVdR is zero, and the KVdR bar always. For 1200, 150 and 0 the total is
                // "1.350" style text on the tax and KVdR bars, and the net bar gets "".
                mtlNettorente.Add(new Bar(values[0], values[0].toEuroStringOhneCents(),
                    (values[1] == 0 && values[2] == 0) ? bl_text_beim_stapel_oben : ""));

                reStrukturierungsaufwand.Add(new Bar(values[1],
                    values[1].toEuroStringOhneCents(), values[2] == 0 ? bl_text_beim_stapel_oben : ""));

                reInvestitionsaufwand.Add(new Bar(values[2],
                    values[2].toEuroStringOhneCents(), bl_text_beim_stapel_oben));

                cds.AddXLabel(row.anzeigename);
            }

            cds.AddBarLine(mtlNettorente);
            cds.AddBarLine(reStrukturierungsaufwand);
            cds.AddBarLine(reInvestitionsaufwand);

            // The chart spans x 3.8 to 18.5 and 6 below currentY; the legend is a 0.3-high strip
            // 0.9 under it, from x 0 to 13.5.
            var netto_rentenentwicklung_rect = new XRect(
                new XPoint(3.8, currentY),
                new XPoint(18.5, currentY + 6));

            var legend_rect = new XRect(
                new XPoint(0, netto_rentenentwicklung_rect.Bottom + 0.9),
                new XPoint(netto_rentenentwicklung_rect.Right - 5, netto_rentenentwicklung_rect.Bottom + 0.9 + 0.3));

            var barChart1 = new BarChart_ALT(settings,
                pdfWrapper.GetGFXLast(),
                netto_rentenentwicklung_rect, cds, "Vergleich der erforderlichen durchschnittlichen Bruttorenten", false, 0);
            var legend1 = new Legend_NEU(settings, pdfWrapper.GetGFXLast(), legend_rect, cds, 3, Legend_NEU.legend_style.normal, 9999);
            if (real_run)
            {
                barChart1.Draw();
                legend1.Draw();
            }
            // As in the net chart, the returned height is fixed at 6 + 2 = 8 and does not depend
            // on real_run.
            return netto_rentenentwicklung_rect.Height + 2;
        }
    }
}
