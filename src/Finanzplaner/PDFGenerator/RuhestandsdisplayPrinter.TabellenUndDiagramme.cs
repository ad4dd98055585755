/*
 * Lays out and draws the tables and charts of a retirement-planning PDF report: the wished-for
 * savings rate, master data, an earlier-start comparison, a capital bar chart, a disclaimer, a
 * signature block and a per-year evaluation chart. Each table builder positions itself at the
 * shared currentY and takes a draw flag. With false it only fills the table and returns its
 * height. With true it also draws the table, and some builders register an outline entry. All
 * methods read the partial class's shared fields (settings, pdfWrapper, currentCase,
 * customerResult, investmentCalculator). The chart methods turn a calendar year into an index into
 * the per-year results by subtracting a first-year offset.
 */
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;
using Finanzplaner.PdfSharp;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class RuhestandsdisplayPrinter
    {

        /// <summary>
        /// Builds the three-column savings-rate table (widths 4.0, 8.5, 4.0) and returns its
        /// height, drawing it only when draw is true. A zero rate gives a single explanatory row.
        /// Otherwise the table gets the rate row, an optional dynamics row and an optional block of
        /// one row per active planning factor.
        /// </summary>
        private double BuildSavingsRateTable(bool draw, DrawingWrapper.OutlineContainer outline)
        {
            global::Finanzplaner.PdfSharp.TableNeu_NEU c = new TableNeu_NEU(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 4.0, 8.5, 4.0 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "10. Ihre Wunschsparrate", false);
            // The outline entry is added only on the drawing pass, so a measuring call with draw
            // false leaves the bookmark list unchanged.
            if (draw)
            {
                outline.Add(c.headline, pdfWrapper.CurrPageNumber);
            }
            // The test is exact equality with 0.0, so any non-zero rate, even a tiny one, takes
            // the detailed branch.
            if (currentCase.EingabenRuhestandsplanung.Wunschsparrate == 0.0)
            {
                c.add_row();
                // The explanatory sentence gets a width well beyond the first column so it is not
                // squeezed into the 4.0-wide cell.
                c.get_cell(1).Text("Dieser Punkt entfällt, da Sie keine Sparrate gewählt haben!").Width(17.1);
            }
            else
            {
                // The label gets a widened first cell, and the formatted euro amount goes into
                // column 3, which is right-aligned at the end of the method.
                c.add_row();
                Cell cell = c.get_cell(1).Text("Ihre Wunschsparrate").Width(13.1);
                c.get_cell(3).text = Extensions.toEuroString(currentCase.EingabenRuhestandsplanung.Wunschsparrate, eStringFormatZero.GIB_NICHT_AN, false);
                // Both values must be non-zero: a dynamics of 3 % with an interval of 0 shows no
                // dynamics row at all.
                if (currentCase.EingabenRuhestandsplanung.WunschsparrateDynamik != 0.0 && currentCase.EingabenRuhestandsplanung.WunschsparrateDynamikIntervall != 0)
                {
                    c.add_row();
                    cell = c.get_cell(1).Text("Ihre Anspardynamik / alle x Jahre").Width(13.1);
                    // Joins the percentage string with the interval, giving text of the form
                    // "<percent> / alle 2 Jahre" for an interval of 2.
                    c.get_cell(3).text = Extensions.toProzentString(currentCase.EingabenRuhestandsplanung.WunschsparrateDynamik, true) + " / alle " + currentCase.EingabenRuhestandsplanung.WunschsparrateDynamikIntervall.ToString() + " Jahre";
                }
                // The factor block appears if at least one of the six factor flags is set. The
                // rows below follow a fixed order (time, withdrawal duration, dynamics, pension,
                // provision goal, return) that differs from the order tested here.
                if (currentCase.EingabenRuhestandsplanung.FaktorZeitAktiv || currentCase.EingabenRuhestandsplanung.FaktorEntnahmeAktiv || currentCase.EingabenRuhestandsplanung.FaktorVersorgungszielAktiv || currentCase.EingabenRuhestandsplanung.FaktorDynamikAktiv || currentCase.EingabenRuhestandsplanung.FaktorRenditeAktiv || currentCase.EingabenRuhestandsplanung.FaktorRenteAktiv)
                {
                    c.add_row();
                    cell = c.get_cell(1).Text("Ihre Wunschsparrate ändert die Planungsdaten wie folgt:").Width(17.1);
                    // This extra empty row separates the block's header sentence from the factor
                    // rows that follow.
                    c.add_row();
                    if (currentCase.EingabenRuhestandsplanung.FaktorZeitAktiv)
                    {
                        c.add_row();
                        // Each factor row has a bold, vertically centred label in cell 1 and the
                        // precomputed verdict text from customerResult in cell 2, widened to 12.5
                        // so it can wrap over the remaining width.
                        cell = c.get_cell(1).Text("Anspardauer").VAlign(VAlignment.CENTER).Font(PdfConstants.bold_font);
                        c.get_cell(2).Width(12.5).text = customerResult.ErgebnisRuhestandsplanung.FazitFaktorZeit.TextGesamt;
                    }
                    if (currentCase.EingabenRuhestandsplanung.FaktorEntnahmeAktiv)
                    {
                        c.add_row();
                        cell = c.get_cell(1).Text("Rentendauer").VAlign(VAlignment.CENTER).Font(PdfConstants.bold_font);
                        c.get_cell(2).Width(12.5).text = customerResult.ErgebnisRuhestandsplanung.FazitFaktorEntnahmeDauer.TextGesamt;
                    }
                    if (currentCase.EingabenRuhestandsplanung.FaktorDynamikAktiv)
                    {
                        c.add_row();
                        cell = c.get_cell(1).Text("Anspardynamik").VAlign(VAlignment.CENTER).Font(PdfConstants.bold_font);
                        c.get_cell(2).Width(12.5).text = customerResult.ErgebnisRuhestandsplanung.FazitFaktorDynamik.TextGesamt;
                    }
                    if (currentCase.EingabenRuhestandsplanung.FaktorRenteAktiv)
                    {
                        c.add_row();
                        cell = c.get_cell(1).Text("Rente/Entnahme").VAlign(VAlignment.CENTER).Font(PdfConstants.bold_font);
                        c.get_cell(2).Width(12.5).text = customerResult.ErgebnisRuhestandsplanung.FazitFaktorRente.TextGesamt;
                    }
                    if (currentCase.EingabenRuhestandsplanung.FaktorVersorgungszielAktiv)
                    {
                        c.add_row();
                        cell = c.get_cell(1).Text("Versorgungsziel").VAlign(VAlignment.CENTER).Font(PdfConstants.bold_font);
                        c.get_cell(2).Width(12.5).text = customerResult.ErgebnisRuhestandsplanung.FazitFaktorVersorgungsziel.TextGesamt;
                    }
                    if (currentCase.EingabenRuhestandsplanung.FaktorRenditeAktiv)
                    {
                        c.add_row();
                        cell = c.get_cell(1).Text("Altersvorsorgerendite").VAlign(VAlignment.CENTER).Font(PdfConstants.bold_font);
                        c.get_cell(2).Width(12.5).text = customerResult.ErgebnisRuhestandsplanung.FazitFaktorRendite.TextGesamt;
                    }
                }
            }
            // Right alignment of column 3 is set after all rows exist, so it covers the amount and
            // dynamics values in whichever rows were added.
            c.get_column(3).HAlign(HAlignment.RIGHT);
            if (draw)
            {
                c.Draw(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            // The height is returned on both passes, so a caller can check the fit with draw false
            // before drawing.
            return c.GetHeight();
        }

        /// <summary>
        /// Builds the liability and confidentiality block: the customer's notice text in one wide
        /// row, blank rows for handwriting, and a final row holding the place/date and signature
        /// captions. Columns 7.0, 1.1, 7.0 and 2.0 put the two captions under wide cells with a
        /// narrow gap between them.
        /// </summary>
        private double BuildSignatureTable(bool draw, DrawingWrapper.OutlineContainer outline)
        {
            global::Finanzplaner.PdfSharp.TableNeu_NEU c = new TableNeu_NEU(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 7.0, 1.1, 7.0, 2.0 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Haftung - Vertraulichkeit", false);
            c.add_row();
            Cell cell = c.get_cell(1).Text(customerResult.Hinweis).Width(17.1);
            // The seven add_row calls leave six empty rows after the notice as writing space. The
            // seventh row, still current, receives the captions.
            c.add_row();
            c.add_row();
            c.add_row();
            c.add_row();
            c.add_row();
            c.add_row();
            c.add_row();
            // The captions go into columns 1 and 3 with the border setting 8 and centred text.
            // Column 2 stays empty as the gap.
            Cell cell2 = c.get_cell(1).borders(8).Text("Ort / Datum").HAlign(HAlignment.CENTER);
            Cell cell3 = c.get_cell(3).borders(8).Text("Unterschrift").HAlign(HAlignment.CENTER);
            if (draw)
            {
                c.Draw(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return c.GetHeight();
        }

        /// <summary>
        /// Builds the master-data table with a label column and one value column for the customer,
        /// plus a second value column when a partner exists. The row set and layout change with
        /// hasPartner and with whether any retirement-start or annuitisation age was entered.
        /// </summary>
        private double BuildMasterDataTable(bool draw, DrawingWrapper.OutlineContainer outline)
        {
            global::Finanzplaner.PdfSharp.TableNeu_NEU c = new TableNeu_NEU(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 8.0, 4.5, 4.0 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Stammdaten", false);
            if (draw)
            {
                outline.Add(c.headline, pdfWrapper.CurrPageNumber);
            }
            // Only the partner layout gets a bold header row naming the two value columns,
            // coloured with the configured heading colour from the print options.
            if (hasPartner)
            {
                c.add_row();
                c.get_cell(2).text = "Kunde";
                c.get_cell(3).text = "Partner";
                c.row.Font(new XFont("Arial", 10.0, XFontStyle.Bold));
                c.row.FgColor(XColorConverter.ConvertColor(settings.Optionen.DruckUeberschriftFarbe));
            }
            c.add_row();
            c.get_cell(1).text = "Familienstand";
            c.get_cell(2).text = currentCase.Familienstand.ToString();
            // The single-person branch takes the name from the customer field, while the partner
            // branch takes both names from currentCase.Kunde and currentCase.Partner.
            if (!hasPartner)
            {
                c.add_row();
                c.get_cell(1).text = "Name";
                c.get_cell(2).text = customer.Ergebnisse.VollerNameMitAnrede;
            }
            else
            {
                c.add_row();
                c.get_cell(1).text = "Name";
                c.get_cell(2).text = currentCase.Kunde.Ergebnisse.VollerNameMitAnrede;
                c.get_cell(3).text = (hasPartner ? currentCase.Partner.Ergebnisse.VollerNameMitAnrede : "");
            }
            c.add_row();
            c.get_cell(1).text = "Geburtsdatum";
            c.get_cell(2).text = currentCase.Kunde.Geburtsdatum.ToShortDateString();
            c.get_cell(3).text = (hasPartner ? currentCase.Partner.Geburtsdatum.ToShortDateString() : "");
            // Without a partner, the birth date just written is replaced by the date followed by "
            // ( = " plus the short age string and ")".
            if (!hasPartner)
            {
                c.get_cell(2).text = currentCase.Kunde.Geburtsdatum.ToShortDateString() + " ( = " + currentCase.Kunde.Ergebnisse.Alter.ToShortString(false) + ")";
            }
            // ergebnisse holds the customer's and ergebnisse2 the partner's derived pension data,
            // and the two optional rows below use them for their date-and-age texts.
            Kundenverwaltung.RentenangabenErgebnisse ergebnisse = customer.Rentenangaben.Ergebnisse;
            Kundenverwaltung.RentenangabenErgebnisse ergebnisse2 = currentCase.Partner.Rentenangaben.Ergebnisse;
            // The nested conditions hide the row only when one person has no start entered, or two
            // persons both have none. For example, two persons with the customer at 0 months and
            // the partner at 780 months still show the row. Any other person count always shows
            // it.
            if (currentCase.AnzahlPersonen != 1 || customer.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt != 0)
            {
                if (currentCase.AnzahlPersonen != 2 || customer.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt != 0 || currentCase.Partner.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt != 0)
                {
                    c.add_row();
                    c.get_cell(1).text = "Gewünschter Ruhestandsbeginn";
                    c.get_cell(2).text = global::Reports.MasterDataPrinter.FormatDateAndAge(ergebnisse.GewuenschterRentenbeginnZeitpunkt, customer.Rentenangaben.GewuenschterRentenbeginn);
                    c.get_cell(3).text = (hasPartner ? global::Reports.MasterDataPrinter.FormatDateAndAge(ergebnisse2.GewuenschterRentenbeginnZeitpunkt, currentCase.Partner.Rentenangaben.GewuenschterRentenbeginn) : "");
                }
            }
            // Uses the same show/hide rule as the retirement-start row, applied to the alternative
            // annuitisation end age.
            if (currentCase.AnzahlPersonen != 1 || customer.Rentenangaben.Berechnung_bis.MonateGesamt != 0)
            {
                if (currentCase.AnzahlPersonen != 2 || customer.Rentenangaben.Berechnung_bis.MonateGesamt != 0 || currentCase.Partner.Rentenangaben.Berechnung_bis.MonateGesamt != 0)
                {
                    c.add_row();
                    c.get_cell(1).text = "abweichende Kapitalverrentung bis Alter";
                    c.get_cell(2).text = global::Reports.MasterDataPrinter.FormatDateAndAge(ergebnisse.Berechnung_bis_Zeitpunkt, customer.Rentenangaben.Berechnung_bis);
                    c.get_cell(3).text = (hasPartner ? global::Reports.MasterDataPrinter.FormatDateAndAge(ergebnisse2.Berechnung_bis_Zeitpunkt, currentCase.Partner.Rentenangaben.Berechnung_bis) : "");
                }
            }
            // Alignment is set per column after the rows are filled: labels left, both value
            // columns right.
            c.get_column(1).HAlign(HAlignment.LEFT);
            c.get_column(2).HAlign(HAlignment.RIGHT);
            c.get_column(3).HAlign(HAlignment.RIGHT);
            // A single person gets column 2 widened to 8.5 because there is no partner column.
            // With a partner the table switches to its master-data mode instead.
            if (!hasPartner)
            {
                c.get_column(2).Width(8.5);
            }
            else
            {
                c.stammdaten_modus = true;
            }
            if (draw)
            {
                // The vertical text offset is applied only on the drawing pass, just before Draw.
                c.all.Y_TextOffset(0.2);
                c.Draw(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return c.GetHeight();
        }

        /// <summary>
        /// Builds a single full-width column table of five rows: two precomputed verdict texts, a
        /// sentence about the cost of deferring, and two bold closing texts. It is handed the
        /// wrapper itself rather than its last graphics context, and draws by default.
        /// </summary>
        private double BuildEarlierStartTable(bool draw = true)
        {
            global::Finanzplaner.PdfSharp.TableNeu_NEU c = new TableNeu_NEU(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper, PdfConstants.table_width, "Früher Beginn zahlt sich aus", false, false);
            c.add_row();
            c.get_cell(1).text = customerResult.ErgebnisRuhestandsplanung.FazitFrueherBeginn1;
            c.add_row();
            c.get_cell(1).text = customerResult.ErgebnisRuhestandsplanung.FazitFrueherBeginn2;
            c.add_row();
            // For a deferral of 12 months the sentence reads "... um 12 Monate aufschieben ..."
            // and ends with VerlustDurchAufschub formatted as euros.
            string text = "Wenn Sie den Ansparvorgang von heute an um " + currentCase.EingabenRuhestandsplanung.AufschubinMonaten.ToString() + " Monate aufschieben, so beträgt der entgangene Vermögenszuwachs durch die fehlenden Monate " + Extensions.toEuroString(customerResult.ErgebnisRuhestandsplanung.VerlustDurchAufschub, eStringFormatZero.GIB_NICHT_AN, false);
            c.get_cell(1).text = text;
            c.add_row();
            c.get_cell(1).text = customerResult.ErgebnisRuhestandsplanung.FazitFrueherBeginn3;
            // Only the third verdict and the required-savings-rate text, in the last two rows, are
            // set in bold.
            c.get_cell(1).Font(PdfConstants.bold_font);
            c.add_row();
            c.get_cell(1).Text(customerResult.ErgebnisRuhestandsplanung.FazitFrueherBeginnSparrate).Font(PdfConstants.bold_font);
            if (draw)
            {
                c.Draw(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return c.GetHeight();
        }

        /// <summary>
        /// Draws a two-position bar chart comparing the required capital with what remains after a
        /// deferral. It returns a fixed height derived from its drawing rectangle instead of
        /// measuring the chart.
        /// </summary>
        private double BuildCapitalBarChart(bool draw = true)
        {
            ChartData chart = new ChartData();
            BarLine barLine = new BarLine(XColors.LightGreen, "barline1");
            BarLine barLine2 = new BarLine(XColors.Red, "barline2");
            // The green series holds the full required capital at the first position and the
            // capital minus the deferral loss at the second. The red series holds 0 and then the
            // loss. With a requirement of 100000 and a loss of 8000, green gets 100000 and 92000
            // and red gets 0 and 8000.
            double num = customerResult.ErgebnisRuhestandsplanung.ErforderlichesVerrentungskapital;
            barLine.Add(new Bar(num, Extensions.toEuroString(num, eStringFormatZero.GIB_NICHT_AN, false), null));
            num = customerResult.ErgebnisRuhestandsplanung.ErforderlichesVerrentungskapital - customerResult.ErgebnisRuhestandsplanung.VerlustDurchAufschub;
            barLine.Add(new Bar(num, Extensions.toEuroString(num, eStringFormatZero.GIB_NICHT_AN, false), null));
            // The zero bar with no label keeps the red series aligned with the two x labels, so
            // the loss sits only under the second label.
            barLine2.Add(new Bar(0.0, null, null));
            num = customerResult.ErgebnisRuhestandsplanung.VerlustDurchAufschub;
            barLine2.Add(new Bar(num, Extensions.toEuroString(num, eStringFormatZero.GIB_NICHT_AN, false), null));
            chart.AddBarLine(barLine);
            chart.AddBarLine(barLine2);
            chart.AddXLabel("Erforderliches Ansparkapital");
            chart.AddXLabel("Fehlbetrag / Entgangener Vermögenszuwachs");
            // The chart occupies a fixed area from x 4.0 to 16.0, starting 1.5 below currentY and
            // ending 8.0 below it, which makes it 6.5 high.
            XRect xRect = new XRect(new XPoint(4.0, currentY + 1.5), new XPoint(16.0, currentY + 8.0));
            int aufschubinMonaten = currentCase.EingabenRuhestandsplanung.AufschubinMonaten;
            // The footer picks singular or plural: a deferral of 1 gives "einen Monat" and 6 gives
            // "6 Monaten".
            string footer = "Entgangener Vermögenszuwachs bei einem" + Environment.NewLine + "Aufschub um " + ((aufschubinMonaten == 1) ? "einen" : aufschubinMonaten.ToString()) + ((aufschubinMonaten != 1) ? " Monaten" : " Monat");
            BarChart_ALT barChart_ALT = new BarChart_ALT(settings, pdfWrapper.GetGFXLast(), xRect, chart, footer, false, 0.0);
            if (draw)
            {
                barChart_ALT.Draw();
            }
            // Returns 6.5 plus 3.0, i.e. 9.5, on both passes, covering the chart area and the
            // space around it.
            return xRect.Height + 3.0;
        }

        private double BuildDisclaimerTable(bool draw = true)
        {
            global::Finanzplaner.PdfSharp.TableNeu_NEU c = new TableNeu_NEU(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper, PdfConstants.table_width, "", false, false);
            c.add_row();
            c.get_cell(1).text = "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Alle Berechnungen erfolgen trotz großer Sorgfalt ohne Gewähr.";
            if (draw)
            {
                c.Draw(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return c.GetHeight();
        }

        /// <summary>
        /// Chooses the evaluation chart for the given year from the case's chart setting. The trend
        /// setting draws two charts, the purchasing-power line chart and then the capital-account
        /// chart. A setting not handled here throws an exception.
        /// </summary>
        private void DrawEvaluationChart(int year)
        {
            if (currentCase.EingabenRuhestandsplanung.AuswertungChart == eAuswertungChart.Aufteilung)
            {
                DrawYearlyBreakdownChart(year);
                return;
            }
            if (currentCase.EingabenRuhestandsplanung.AuswertungChart == eAuswertungChart.Verlauf)
            {
                DrawPurchasingPowerLineChart(year);
                DrawCapitalAccountChart(year);
                return;
            }
            if (currentCase.EingabenRuhestandsplanung.AuswertungChart == eAuswertungChart.Lücke)
            {
                DrawMonthlyBalanceChart(year);
                return;
            }
            throw new Exception("Neues Chart im Druck vergessen");
        }

        /// <summary>
        /// Maps a series index to one of ten fixed opaque colours, cycling with modulo 10. Index 12
        /// becomes 2 and yields the blue entry. A negative index keeps its sign under C# remainder,
        /// matches no branch and falls through to the final colour.
        /// </summary>
        private XColor GetSeriesColor(int index)
        {
            index %= 10;
            if (index == 0)
            {
                return XColor.FromArgb(255, 200, 0, 0);
            }
            if (index == 1)
            {
                return XColor.FromArgb(255, 0, 200, 0);
            }
            if (index == 2)
            {
                return XColor.FromArgb(255, 0, 0, 200);
            }
            if (index == 3)
            {
                return XColor.FromArgb(255, 200, 200, 0);
            }
            if (index == 4)
            {
                return XColor.FromArgb(255, 200, 0, 200);
            }
            if (index == 5)
            {
                return XColor.FromArgb(255, 0, 200, 200);
            }
            if (index == 6)
            {
                return XColor.FromArgb(255, 100, 100, 0);
            }
            if (index == 7)
            {
                return XColor.FromArgb(255, 100, 0, 100);
            }
            if (index == 8)
            {
                return XColor.FromArgb(255, 0, 100, 0);
            }
            if (index == 9)
            {
                return XColor.FromArgb(255, 100, 0, 0);
            }
            return XColor.FromArgb(255, 0, 0, 100);
        }

        /// <summary>
        /// Draws one 3D bar per detail entry of the chosen year. Each bar gets its palette colour
        /// by position and a legend text of the description plus its monthly euro value.
        /// </summary>
        private void DrawYearlyBreakdownChart(int year)
        {
            ChartData chart = new ChartData();
            // The year becomes a list index by subtracting customerResult.ErstesJahr. For example,
            // 2040 with a first year of 2025 reads entry 15, so the year must lie within the
            // computed range.
            InvestitionsRechner.GuenstigerpruefungErgebnisse guenstigerpruefungErgebnisse = this.investmentCalculator.Ergebnis.Jahre[year - this.customerResult.ErstesJahr];
            for (int i = 0; i < guenstigerpruefungErgebnisse.ZDetails.Count; i++)
            {
                BarLine barLine = new BarLine(this.GetSeriesColor(i), guenstigerpruefungErgebnisse.ZDetails[i].Beschreibung + " = " + Extensions.toEuroString(guenstigerpruefungErgebnisse.ZDetails[i].Monatswert, eStringFormatZero.GIB_NICHT_AN, false));
                barLine.Add(new Bar(guenstigerpruefungErgebnisse.ZDetails[i].Monatswert, null, null));
                chart.AddBarLine(barLine);
            }
            chart.headline_font = PdfConstants.not_so_small_font_bold;
            // The chart area is fixed vertically from 4.5 to 19.0 and is 4.0 wide, set to the left
            // of chartLeft.
            XRect x = new XRect(new XPoint(this.chartLeft - 1.5, 4.5), new XPoint(this.chartLeft + 2.5, 19.0));
            new DreiDSingleBarChartAlt(this.settings, this.pdfWrapper.GetGFXLast(), x, chart, "", 1.6666666666666667).Draw();
        }

        /// <summary>
        /// Draws the chosen year's monthly net balance as a green bar and adds a red provision-gap
        /// bar only when the monthly balance is negative.
        /// </summary>
        private void DrawMonthlyBalanceChart(int year)
        {
            InvestitionsRechner.GuenstigerpruefungErgebnisse guenstigerpruefungErgebnisse = this.investmentCalculator.Ergebnis.Jahre[year - this.customerResult.ErstesJahr];
            ChartData chart = new ChartData();
            BarLine barLine = new BarLine(XColors.Green, "netto Saldo nach Einnahmen / Ausgaben " + Extensions.toEuroString(guenstigerpruefungErgebnisse.SummeNettoSaldoMonat, eStringFormatZero.GIB_NICHT_AN, false));
            barLine.Add(new Bar(guenstigerpruefungErgebnisse.SummeNettoSaldoMonat, null, null));
            chart.AddBarLine(barLine);
            if (guenstigerpruefungErgebnisse.MonatsSaldo < 0.0)
            {
                // The gap is shown as a positive magnitude: a monthly balance of -250 yields a red
                // bar and a label of 250 euros.
                BarLine barLine2 = new BarLine(XColors.Red, "Versorgungslücke " + Extensions.toEuroString(Math.Abs(guenstigerpruefungErgebnisse.MonatsSaldo), eStringFormatZero.GIB_NICHT_AN, false));
                barLine2.Add(new Bar(Math.Abs(guenstigerpruefungErgebnisse.MonatsSaldo), null, null));
                chart.AddBarLine(barLine2);
            }
            chart.headline_font = PdfConstants.not_so_small_font_bold;
            XRect x = new XRect(new XPoint(this.chartLeft - 1.5, 3.5), new XPoint(this.chartLeft + 2.5, 19.0));
            new DreiDSingleBarChartAlt(this.settings, this.pdfWrapper.GetGFXLast(), x, chart, "", 1.6666666666666667).Draw();
        }

        /// <summary>
        /// Draws two lines over the pension years, the desired monthly purchasing power and the
        /// monthly net income, marks the chosen year, and places a two-column legend below the
        /// chart.
        /// </summary>
        private void DrawPurchasingPowerLineChart(int year)
        {
            ChartData chart = new ChartData();
            Line line = new Line(XColors.Red, "gew. mtl. Kaufkraft", true);
            Line line2 = new Line(XColors.Blue, "mtl. Nettoeinnahmen", false);
            foreach (DatenPunkt datenPunkt in GetPurchasingPowerPoints())
            {
                line.Add(datenPunkt.Wert, false);
                line2.Add(datenPunkt.Step1, false);
                chart.AddXLabel(datenPunkt.Beschriftung);
            }
            chart.AddLine(line);
            chart.AddLine(line2);
            chart.draw_x_labels_direct_under_small_lines = true;
            chart.headline_font = PdfConstants.not_so_small_font_bold;
            // The highlight index counts from the retirement-start year plus one. With retirement
            // in 2040, the year 2042 gives 3. Years before 2039 would go negative and are clamped
            // to 0.
            chart._highlight_bar = year - investmentCalculator.Ergebnis.RentenbeginnJahr + 1;
            if (chart._highlight_bar < 0)
            {
                chart._highlight_bar = 0;
            }
            double num = 5.0;
            XRect x = new XRect(new XPoint(this.chartLeft, num), new XPoint(this.chartRight, num + this.chartHeight));
            // The legend box lies 0.8 to 1.3 below the chart bottom and is shifted left of the
            // chart's edges. It is drawn after the line chart.
            XRect xRect = new XRect(new XPoint(x.Left - 4.0, x.Bottom + 0.8), new XPoint(x.Right - 3.3, x.Bottom + 1.3));
            Legend_NEU legend = new Legend_NEU(settings, pdfWrapper.GetGFXLast(), xRect, chart, 2, Legend_NEU.legend_style.normal, 1);
            LineChartAlt lineChartAlt = new LineChartAlt(settings, pdfWrapper.GetGFXLast(), x, chart, "gewünschter Bedarf vs. Nettoeinnahmen", false, 0.0);
            lineChartAlt.Draw();
            legend.Draw();
        }

        /// <summary>
        /// Collects one point per year from retirement start to the last computed year. Wert is the
        /// desired monthly purchasing power and Step1 is the monthly net balance, both with
        /// negatives clamped to 0, and each point is labelled with its year.
        /// </summary>
        private List<DatenPunkt> GetPurchasingPowerPoints()
        {
            List<DatenPunkt> list = new List<DatenPunkt>();
            for (int i = investmentCalculator.Ergebnis.RentenbeginnJahr; i <= investmentCalculator.Ergebnis.LetztesJahr; i++)
            {
                // Here the index offset is investmentCalculator.Ergebnis.ErstesJahr, so the
                // retirement year maps to its position in the full year list.
                double wert = Math.Max(investmentCalculator.Ergebnis.Jahre[i - investmentCalculator.Ergebnis.ErstesJahr].MonatsGewuenschteKaufkraft2, 0.0);
                double step = Math.Max(investmentCalculator.Ergebnis.Jahre[i - investmentCalculator.Ergebnis.ErstesJahr].SummeNettoSaldoMonat, 0.0);
                string beschriftung = investmentCalculator.Ergebnis.Jahre[i - investmentCalculator.Ergebnis.ErstesJahr].Jahr.ToString();
                DatenPunkt item = new DatenPunkt(wert, beschriftung)
                {
                    Step1 = step
                };
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Collects the year-end capital-account balance for each pension year, clamped at 0 so a
        /// depleted account plots as zero, with the year as label.
        /// </summary>
        private List<DatenPunkt> GetCapitalAccountPoints()
        {
            List<DatenPunkt> list = new List<DatenPunkt>();
            for (int i = investmentCalculator.Ergebnis.RentenbeginnJahr; i <= investmentCalculator.Ergebnis.LetztesJahr; i++)
            {
                double wert = Math.Max(investmentCalculator.Ergebnis.Jahre[i - investmentCalculator.Ergebnis.ErstesJahr].KapitalKontoJahresEnde, 0.0);
                string beschriftung = investmentCalculator.Ergebnis.Jahre[i - investmentCalculator.Ergebnis.ErstesJahr].Jahr.ToString();
                DatenPunkt item = new DatenPunkt(wert, beschriftung);
                list.Add(item);
            }
            return list;
        }
    }
}
