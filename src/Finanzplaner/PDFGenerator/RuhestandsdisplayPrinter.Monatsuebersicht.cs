/*
 * Lays out the yearly retirement overview tables of the PDF report as cell grids of TableNeu_NEU,
 * filled from the printer's UmlageRechner, investmentCalculator, currentCase and calculation
 * results. DrawTable builds the closing monthly balance block: tax and social-insurance totals,
 * then net balance, desired demand, difference and capital account for each of the twelve months
 * plus a yearly figure. It can measure that block without drawing it. Three nested builder classes
 * hold a table and the printer in public fields and add rows step by step: the gross or net
 * monthly matrix, the demand and income detail list, and the year-by-year withdrawal list. Each
 * builder finishes by handing all cells to pdfWrapper.RedIfNeg once its values are in place.
 */
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class RuhestandsdisplayPrinter
    {
        /// <summary>
        /// Builds the balance block at the current vertical position and returns its height. With
        /// DoDraw false the table is filled but never drawn, so the height can be measured first.
        /// Column 1 holds the label, columns 2 to 13 the months and column 14 the yearly value.
        /// </summary>
        private double DrawTable(bool DoDraw = true)
        {
            // Fourteen column widths: one wide label column (6.26) and thirteen equal columns of
            // 1.50, twelve for the months and one for the year. The table starts at the left
            // border at currentY on the last graphics page of the wrapper.
            TableNeu_NEU Table = new TableNeu_NEU(
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                new List<double>() { 6.26, 1.50, 1.50, 1.50, 1.50, 1.50, 1.50, 1.50, 1.50, 1.50, 1.50, 1.50, 1.50, 1.50 },
                new XPoint(PdfConstants.distance_border_left, this.currentY),
                pdfWrapper.GetGFXLast(),
                PdfConstants.table_width_quer);

            {
                // The tax and social-insurance rows fill only the label and the yearly column 14,
                // so their month cells stay empty.
                Table.add_row();
                Table.
                    get_cell(1).
                    text = "./. Gesamtsteuern";

                // This row and the social-insurance row pass false as the third formatting flag,
                // while every monthly row below passes true.
                var tmp = Table.
                    get_cell(14);
                tmp.text = Extensions.toEuroStringOhneCents(UmlageRechner.SummeSteuernJahr, false, false);
                tmp.HAlign(HAlignment.right);

                // The colour is chosen by the blue-theme option. The capital-account row at the
                // end always uses the plain odd-row colour.
                Table.
                    row.
                    BgColor(this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            }
            // Each block is followed by a row with row_height .2 as a thin gap, and then a new row
            // is added for the next label. This is why the same three calls repeat between blocks.
            Table.add_row();
            Table.row_height = .2;
            Table.add_row();

            {
                Table.
                    get_cell(1).
                    text = "./. Sozialversicherungsbeiträge";
                var tmp = Table.
                   get_cell(14);
                tmp.text = Extensions.toEuroStringOhneCents(UmlageRechner.Sozialversicherungsabgaben, false, false);
                tmp.HAlign(HAlignment.right);

                Table.
                    row.
                    BgColor(this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            }

            Table.add_row();
            Table.row_height = .2;
            Table.add_row();

            {
                Table.
                    get_cell(1).
                    text = "Monatssaldo (nach Steuern und SV)";

                // Cell 2 + i receives month i, so January (i = 0) lands in cell 2 and December (i
                // = 11) in cell 13. Column 14 is left for the yearly value set after the loop.
                for (var i = 0; i < 12; i++)
                {
                    var tmp = Table.
                        get_cell(2 + i);
                    tmp.text = Extensions.toEuroStringOhneCents(UmlageRechner.MonatsNettoSaldo[i], false, true);
                    tmp.HAlign(HAlignment.right);
                }

                var tmp14 = Table.
                    get_cell(14);
                tmp14.text = Extensions.toEuroStringOhneCents(UmlageRechner.Netto_nach_Ausgaben, false, true);
                tmp14.HAlign(HAlignment.right);

                Table.
                    row.
                    BgColor(this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            }


            Table.add_row();
            Table.row_height = .2;
            Table.add_row();

            //Gewünschter Bedarf
            {
                Table.
                    get_cell(1).
                    text = "./. gewünschter Bedarf";


                // The twelve monthly demand values come from GewuenschteKauftkraft, but the yearly
                // cell shows Kaufkraft_Inflationsbereinigt rather than a sum of the months.
                for (var i = 0; i < 12; i++)
                {
                    var tmp = Table.
                        get_cell(2 + i);
                    tmp.text = Extensions.toEuroStringOhneCents(UmlageRechner.GewuenschteKauftkraft[i], false, true);
                    tmp.HAlign(HAlignment.right);
                }
                var tmp14 = Table.
                    get_cell(14);
                tmp14.text = Extensions.toEuroStringOhneCents(UmlageRechner.Kaufkraft_Inflationsbereinigt, false, true);
                tmp14.HAlign(HAlignment.right);

                Table.
                    row.
                    BgColor(this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            }
            Table.add_row();
            Table.row_height = .2;
            Table.add_row();
            //Differenz Überschuss / Fehlbetrag
            {
                Table.
                    get_cell(1).
                    text = "Differenz (Überschuss / Fehlbetrag)";

                for (var i = 0; i < 12; i++)
                {
                    var tmp = Table.
                        get_cell(2 + i);
                    tmp.text =
                        Extensions.toEuroStringOhneCents(UmlageRechner.DifferenzMonate[i], false, true);
                    tmp.HAlign(HAlignment.right);
                }
                var tmp14 = Table.
                    get_cell(14);
                tmp14.text = Extensions.toEuroStringOhneCents(UmlageRechner.Differenz, false, true);
                tmp14.HAlign(HAlignment.right);

                Table.
                    row.
                    BgColor(this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            }
            Table.add_row();
            Table.row_height = .2;
            Table.add_row();


            //Wert Kapitalkonto(Liquides Vermögen)
            {
                Table.
                    get_cell(1).
                    text = "Wert Kapitalkonto (Liquides Vermögen)";

                // The month cells show the capital account for each month. The last column shows
                // its value at year end, not a total.
                for (var i = 0; i < 12; i++)
                {
                    var tmp = Table.
                        get_cell(2 + i);
                    tmp.text =
                        Extensions.toEuroStringOhneCents(UmlageRechner.MonatsKapitalKonto[i],false,true);
                    tmp.HAlign(HAlignment.right);
                }
                var tmp14 = Table.
                    get_cell(14);
                tmp14.text =
                    Extensions.toEuroStringOhneCents(UmlageRechner.KapitalKontoJahresEnde, false, true);
                tmp14.HAlign(HAlignment.right);

                // Top vertical alignment is set only on this final row.
                Table.
                    row.
                    BgColor(PdfConstants.oddRowColor).
                    VAlign(VAlignment.top);
            }

            // Sets the font for every cell at once, after all rows exist, so it overrides nothing
            // row-specific because none of the rows above set their own font.
            Table.
                all.
                Font(PdfConstants.not_so_small_font);

            // Runs after all texts are set, so it sees the finished values of every cell.
            pdfWrapper.RedIfNeg(Table.all);
            if (DoDraw)
            {
                Table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            // The height is returned in both modes, so a caller can measure with DoDraw false and
            // then draw with the default.
            return Table.GetHeight();
        }

        /// <summary>
        /// Builds the monthly matrix page for either the gross or the net view, chosen by isGross.
        /// The fields must be set before any method is called. The calls are expected in this
        /// order: AddHeader, AddMonthRow for each matrix index, AddTotalRow, then FinishTable,
        /// which styles whichever row is last.
        /// </summary>
        private sealed class MonthlySummaryTableBuilder
        {
            public bool isGross;
            public RuhestandsdisplayPrinter printer;
            public TableNeu_NEU table;

            internal void AddHeader()
            {
                // The page title names the gross or net view and ends with printer.CurrentPage
                // converted to a string.
                var altTitle = isGross ?
                    ("Bruttoeinkünfte monatlich " + printer.CurrentPage.ToString()) :
                    ("Nettoeinnahmen/-ausgaben monatlich " + printer.CurrentPage.ToString());

                table.add_row();
                table.
                    get_cell(1).
                    text =
                    altTitle;
                // The title cell is widened to the full landscape table width, so it runs across
                // the row as a banner.
                table.
                    get_cell(1).
                    Width(PdfConstants.table_width_quer).
                    BgColor(XColors.DarkOrange).
                    FgColor(XColors.White);
                // A row with height .1 separates the title from the column header row that
                // follows.
                table.add_row();
                table.row_height = .1;
                table.add_row();

                table.
                    get_cell(1).
                    text = "Z";

                table.
                    get_cell(2).
                    text = "Beschreibung";

                // Header columns: 3 to 14 are January to December and 15 is the yearly sum. These
                // match the cell positions that AddMonthRow and AddTotalRow fill.
                table.
                    get_cell(3).
                    text = "Januar";
                table.
                    get_cell(4).
                    text = "Februar";
                table.
                    get_cell(5).
                    text = "März";
                table.
                    get_cell(6).
                    text = "April";
                table.
                    get_cell(7).
                    text = "Mai";
                table.
                    get_cell(8).
                    text = "Juni";
                table.
                    get_cell(9).
                    text = "Juli";
                table.
                    get_cell(10).
                    text = "August";
                table.
                    get_cell(11).
                    text = "September";
                table.
                    get_cell(12).
                    text = "Oktober";
                table.
                    get_cell(13).
                    text = "November";
                table.
                    get_cell(14).
                    text = "Dezember";
                table.
                    get_cell(15).
                    text = "Summe";

                table.
                    row.
                    HAlign(HAlignment.center).
                    borders(5);

                // Applying the small font to all cells first and then the 10-point font to row 1
                // leaves only the title row larger. Reversing the two calls would shrink the
                // title.
                table.
                    all.
                    Font(PdfConstants.not_so_small_font);
                table.
                 get_row(1).
                 Font(PdfConstants.default_font_10);
            }

            /// <summary>
            /// Adds one matrix line, taken from MonatsMatrix for gross or MonatsMatrixNetto for net
            /// at the same index.
            /// </summary>
            internal void AddMonthRow(int index)
            {
                GuenstigerpruefungMonatxMatrix monatsMatrixZeile = isGross ?
                    printer.UmlageRechner.MonatsMatrix[index] :
                    printer.UmlageRechner.MonatsMatrixNetto[index];
                table.add_row();
                table.get_cell(1).text =
                    ZuordnungsConverter.Convert(monatsMatrixZeile.Zuordnung);
                table.get_cell(2).text =
                    monatsMatrixZeile.Beschreibung;
                // Cell ii shows Monate[ii - 3]: cell 3 is January (Monate[0]) and cell 14 is
                // December (Monate[11]).
                for (var ii = 3; ii < 15; ii++)
                {
                    table.get_cell(ii).text = Extensions.toEuroStringOhneCents(monatsMatrixZeile.Monate[ii - 3], false, true);
                }
                table.get_cell(15).text = Extensions.toEuroStringOhneCents(monatsMatrixZeile.Summe, false, true);

                // The whole row is first right-aligned. Cells 1 and 2 are then reset to centre and
                // left, so only the amount columns stay right-aligned.
                table.row.
                    Font(PdfConstants.not_so_small_font).
                    HAlign(HAlignment.right);
                table.row.
                    VAlign(VAlignment.top).
                    borders(5);
                table.get_cell(1).
                    HAlign(HAlignment.center);

                table.get_cell(2).
                    HAlign(HAlignment.left);
            }

            /// <summary>
            /// The sum row reads MonatsMatrixSumme or MonatsMatrixNettoSumme, which are separate
            /// totals of the calculator rather than values added up from the rows shown. It
            /// receives no borders of its own; FinishTable adds them.
            /// </summary>
            internal void AddTotalRow()
            {
                table.add_row();

                var tmp1 = table.get_cell(1);
                tmp1.text = "∑";
                tmp1.
                    Font(PdfConstants.not_so_small_font_bold).
                    HAlign(HAlignment.center);
                var tmp2 = table.get_cell(2);
                // The description cell stays empty but still gets the bold font, so the row is
                // styled the same throughout.
                tmp2.text = "";
                tmp2.
                    Font(PdfConstants.not_so_small_font_bold);

                if (isGross)
                {
                    for (var ii = 3; ii < 15; ii++)
                    {
                        var tmp = table.get_cell(ii);
                        tmp.
                            Font(PdfConstants.not_so_small_font_bold).
                            HAlign(HAlignment.right);
                        tmp.text = Extensions.toEuroStringOhneCents(printer.UmlageRechner.MonatsMatrixSumme.Monate[ii - 3], false, true);
                    }

                    var tmp15 = table.get_cell(15);
                    tmp15.
                        Font(PdfConstants.not_so_small_font_bold).
                        HAlign(HAlignment.right);
                    tmp15.text = Extensions.toEuroStringOhneCents(printer.UmlageRechner.MonatsMatrixSumme.Summe, false, true);
                }
                else
                {
                    for (var ii = 3; ii < 15; ii++)
                    {
                        var tmp = table.get_cell(ii);
                        tmp.
                           Font(PdfConstants.not_so_small_font_bold).
                           HAlign(HAlignment.right);
                        tmp.text = Extensions.toEuroStringOhneCents(printer.UmlageRechner.MonatsMatrixNettoSumme.Monate[ii - 3], false, true);
                    }
                    var tmp15 = table.get_cell(15);
                    tmp15.
                        Font(PdfConstants.not_so_small_font_bold).
                        HAlign(HAlignment.right);
                    tmp15.text = Extensions.toEuroStringOhneCents(printer.UmlageRechner.MonatsMatrixNettoSumme.Summe, false, true);
                }
            }

            /// <summary>
            /// Borders and top alignment apply only to the current last row, which is the sum row
            /// when the documented order is kept.
            /// </summary>
            internal void FinishTable()
            {
                table.
                    row.
                    VAlign(VAlignment.top).
                    borders(5);
                printer.pdfWrapper.RedIfNeg(table.all);

                // Runs after RedIfNeg, over the finished table, with white and white-smoke as the
                // two alternating colours.
                printer.pdfWrapper.AlternateTableColors(table, XColors.White, XColors.WhiteSmoke, 1, 0, 1);
            }
        }

        /// <summary>
        /// Builds the desired-demand summary and the list of income and expense details.
        /// normalFont, headerFont, printer and results must be set before use. Call AddDemandHeader
        /// once, then AddDetailRow for each index of results.ZDetails, then MarkNegatives.
        /// </summary>
        private sealed class DemandTableBuilder
        {
            public TableNeu_NEU table;
            public XFont normalFont;
            public XFont headerFont;
            public RuhestandsdisplayPrinter printer;
            public GuenstigerpruefungErgebnisse results;

            internal void AddDemandHeader()
            {
                table.add_row();

                table.
                    get_cell(1).
                    Font(normalFont).
                    text = "gewünschter Bedarf";
                // Cells 6 and 7 together form the heading "hochgerechneter Bedarf". Cell 6 is
                // right-aligned and cell 7 left-aligned with a leading space so the two words meet
                // in the middle.
                table.
                   get_cell(4).
                   Font(headerFont).
                   HAlign(HAlignment.right).
                   text = "heute";
                table.
                   get_cell(5).
                   Font(headerFont).
                   HAlign(HAlignment.right).
                   text = "Teuerung";
                table.
                   get_cell(6).
                   Font(headerFont).
                   HAlign(HAlignment.right).
                   text = "hochgerechneter";
                table.
                   get_cell(7).
                   Font(headerFont).
                   HAlign(HAlignment.left).
                   text = " Bedarf";

                table.row.BgColor(XColors.DarkOrange).FgColor(XColors.White);

                table.add_row();
                table.get_cell(1).text = "gewünschter Bedarf";
                // The value row shows today's desired purchasing power from the case input, the
                // inflation rate, and two projected values taken from results.
                table.
                    get_cell(4).
                    HAlign(HAlignment.right).
                    text = Extensions.toEuroString(printer.currentCase.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand, eStringFormatZero.Keine);
                table.
                    get_cell(5).
                    HAlign(HAlignment.right).
                    text = Extensions.toProzentString(printer.currentCase.Inflationsrate);

                table.
                    get_cell(6).
                    HAlign(HAlignment.right).
                    text = Extensions.toEuroString(results.MonatsGewuenschteKaufkraft2, eStringFormatZero.Keine);

                table.
                    get_cell(7).
                    HAlign(HAlignment.right).
                    text = Extensions.toEuroString(results.Kaufkraft_Inflationsbereinigt, eStringFormatZero.Keine);

                table.
                    row.
                    Font(normalFont);
                // Two rows are added back to back. The first stays empty as a gap and the second
                // carries the next title.
                table.add_row();
                table.add_row();

                // Cell 1 is widened to 17 so the section title is not cut off at the first
                // column's width.
                table.
                    get_cell(1).
                    Font(normalFont).
                    Width(17).
                    text = "Summe aller Einnahmen / Ausgaben";
                table.row.
                    BgColor(XColors.DarkOrange).FgColor(XColors.White);

                table.add_row();
                table.get_cell(1).
                    HAlign(HAlignment.center).
                    text = "Beschreibung";
                table.get_cell(2).
                    HAlign(HAlignment.center).
                    text = "Gesellschaft";
                table.get_cell(3).
                    HAlign(HAlignment.center).
                    text = "S";
                table.get_cell(4).
                    Font(normalFont).
                    text = "Zuord.";
                // The embedded CRLF breaks these header texts onto two lines inside their cells.
                table.get_cell(5).
                    text = "Besteuer-\r\nungsanteil";
                table.get_cell(6).
                    text = "ø-Monatswert\r\n(Jahreswert / 12)";
                table.get_cell(7).
                    text = "Jahreswert";

                table.row.borders(5).VAlign(VAlignment.top).HAlign(HAlignment.center).Font(normalFont);
            }

            /// <summary>
            /// Adds one row for results.ZDetails[index].
            /// </summary>
            internal void AddDetailRow(int index)
            {
                GuenstigerpruefungZDetail item = results.ZDetails[index];
                table.add_row();
                // Descriptions longer than 200 characters are cut to 197 characters plus "...",
                // giving exactly 200. A 250-character text becomes 197 + 3 = 200. A text of
                // exactly 200 stays as it is.
                if (item.BeschreibungDruckJahresbetrachtung.Length > 200)
                {
                    table.get_cell(1).
                        text = item.BeschreibungDruckJahresbetrachtung.Substring(0, 197) + "...";
                }
                else
                {
                    table.get_cell(1).
                        text = item.BeschreibungDruckJahresbetrachtung;
                }
                table.get_cell(2).text = item.Gesellschaft;
                table.get_cell(3).
                    HAlign(HAlignment.center).
                    text = SchichtConverterShort.Convert(item.Schicht);
                table.get_cell(4).
                    HAlign(HAlignment.center).
                    text = ZuordnungsConverter.Convert(item.Zuordnung);
                table.get_cell(5).
                    HAlign(HAlignment.right).
                    text = Extensions.toProzentString(item.Steuerpflichtig);
                table.get_cell(6).
                    HAlign(HAlignment.right).
                    text = Extensions.toEuroString(item.Monatswert, eStringFormatZero.Keine);
                table.get_cell(7).
                    HAlign(HAlignment.right).
                    text = Extensions.toEuroString(item.Jahreswert, eStringFormatZero.Keine);

                table.row.borders(5).Font(headerFont);
            }

            /// <summary>
            /// Call after the last detail row so every cell is included.
            /// </summary>
            internal void MarkNegatives()
            {
                printer.pdfWrapper.RedIfNeg(table.all);
            }
        }

        /// <summary>
        /// Builds the year-by-year withdrawal list. Fill table and printer first, then call
        /// AddSaldoHeader, then AddYearRow for each index of the calculator's SaldenListeMonat,
        /// then ApplyBorders.
        /// </summary>
        private sealed class WithdrawalChartContext
        {
            public TableNeu_NEU table;
            public RuhestandsdisplayPrinter printer;

            internal void AddSaldoHeader()
            {
                table.add_row();
                table.get_cell(1).text = "Jahr";
                table.get_cell(2).text = "Ø-Brutto- einkünfte (Jahreswert / 12)";
                table.get_cell(3).text = "Steuern (EkSt, Soli, ...)";
                table.get_cell(4).text = "SV-Abgaben (RV, AV, KV, PV...)";
                table.get_cell(5).text = "weitere Netto- Einnahmen / Ausgaben";
                table.get_cell(6).text = "Netto-Saldo nach Einnahmen / Ausgaben (1)";
                table.get_cell(7).text = "erforderliche mtl. Kaufkraft (2)";
                table.get_cell(8).text = "Substanz-Entnahme aus Kapitalkonto (3)";
                // The header texts refer to columns 6, 7 and 8 by the numbers (1), (2) and (3).
                table.get_cell(9).text = "Monatssaldo (2) - (1) + (3)";

                table.row.
                    Font(PdfConstants.small_bold_font);
                table.row.
                    VAlign(VAlignment.top);
            }

            /// <summary>
            /// Despite the list's name, each entry is an InvestionsRechnerSaldoJahr holding one
            /// year, and it becomes one row.
            /// </summary>
            internal void AddYearRow(int index)
            {
                InvestionsRechnerSaldoJahr monat = printer.investmentCalculator.Ergebnis.SaldenListeMonat[index];
                table.add_row();
                table.get_cell(1).text = monat.Jahr.ToString();
                table.get_cell(2).text = Extensions.toEuroString(monat.Brutto, eStringFormatZero.Normal);
                table.get_cell(3).text = Extensions.toEuroString(monat.Steuern, eStringFormatZero.Normal);
                table.get_cell(4).text = Extensions.toEuroString(monat.SVAbgaben, eStringFormatZero.Normal);
                table.get_cell(5).text = Extensions.toEuroString(monat.Nettoausgaben,
                    eStringFormatZero.Normal);
                table.get_cell(6).text = Extensions.toEuroString(monat.NettoEinnahmen, eStringFormatZero.Normal);
                table.get_cell(7).text = Extensions.toEuroString(monat.GewuenschteKaufkraft, eStringFormatZero.Normal);
                table.get_cell(8).text = Extensions.toEuroString(monat.SubstanzEntnahme, eStringFormatZero.Normal);
                // Only the final balance column uses eStringFormatZero.Keine. The other amount
                // columns use Normal.
                table.get_cell(9).text = Extensions.toEuroString(monat.DiffNachEntnahme, eStringFormatZero.Keine);

                table.row.Font(PdfConstants.medium_normal_font);
                // Rows are striped by index: index 0, 2, ... get the odd-row colour and index 1,
                // 3, ... get white. Because this is set per cell, it overrides any row colour.
                foreach (var item in table.row)
                    item.bg_color = (index % 2 == 0) ?
                        PdfConstants.oddRowColor : XColors.White;
            }

            /// <summary>
            /// Borders and alignment are applied to all cells at once, so call this after the last
            /// year row.
            /// </summary>
            internal void ApplyBorders()
            {
                printer.pdfWrapper.RedIfNeg(table.all);
                table.all.borders(5).HVAlign(5);
            }
        }

        private sealed partial class PayoutRowsWriter
        {
            /// <summary>
            /// The class declares no constructor, so each field starts at its default value (false
            /// or null) until it is assigned.
            /// </summary>
            public bool HeaderPending;
            public bool HasDetailRow;
            public DurchfuehrungswegErgebnis Result;
            public RuhestandsdisplayPrinter Printer;
            public TableNeu_NEU Table;
            public string Title;
            public List<double> ColumnWidths;
            public XFont HeaderFont;
            public bool HasAllowances;
            public List<DurchfuehrungswegErgebnisJahr> YearResults;
            public XFont BodyFont;
            public DurchfuehrungswegErgebnisJahr SummaryYear;
            public DurchfuehrungswegErgebnisJahr TotalYear;
        }
    }
}
