/*
 * Nested helpers fill TableNeu_NEU tables for the salary report, one row group at a time, taking
 * fonts, settings, the person's optimisation switches and the PDF wrapper from the enclosing
 * SalaryReportWriter through their Parent field. Each helper writes into whatever table its Table
 * field holds, so that field must be set before its row methods run. RenderContext.BeginSection
 * replaces its Table with a new one placed at the parent's currentY, draws it at once and then
 * moves currentY down. This shared cursor ties the sections together. DrawTitleBlock, by contrast,
 * draws at a fixed position near the top and leaves currentY untouched.
 */
using System;
using System.Collections.Generic;
using PdfSharp;
using PdfSharp.Drawing;

using Finanzplaner.PdfSharp;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;

using Extensions = Finanzplaner.PdfSharp.Extensions;
using Finanzplaner;


namespace Reports
{
    using System.Runtime.InteropServices;
    using Finanzplaner.PdfSharp;


    internal sealed partial class SalaryReportWriter
    {
        public enum ClauseKind { First = 0, Second = 1, Third = 2, Fourth = 3, Fifth = 4, Sixth = 5, Seventh = 6, Eighth = 7, Auflistungspunkt = 8 };

        /// <summary>
        /// LayoutKind.Auto lets the runtime choose the field order, so this struct cannot be passed
        /// to unmanaged code as a fixed layout.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct OffsetState
        {
            public SalaryReportWriter Owner;
            public double Offset;
        }

        [StructLayout(LayoutKind.Auto)]
        private struct DrawContext
        {
            public SalaryReportWriter Owner;
            public double Height;
        }

        private sealed partial class ParagraphSection
        {
            /// <summary>
            /// Writes a title row and a text row. For example, number 3 puts "§ 3" in cell 1 with
            /// the title in cell 2. With withoutNumber set, cell 1 stays empty and the title cell
            /// is moved by -1.2 through XOffset instead.
            /// </summary>
            internal void WriteParagraph(bool withoutNumber, int number, string title, string text)
            {
                this.Table.add_row();
                if (!withoutNumber)
                {
                    this.Table.get_cell(1).text = "§ " + number.ToString();
                }
                else
                {
                    Finanzplaner.PdfSharp.Cell titleCell = this.Table.get_cell(2).XOffset(-1.2);
                }
                this.Table.get_cell(2).text = title;
                // The bold font is set while the title row is still the current row, before the
                // text row is added below it.
                this.Table.row.Font(this.Parent.TextFontBold10);
                this.Table.add_row();
                this.Table.get_cell(1).text = text;
                // The body text cell is widened to 17.1 so the paragraph runs under both the
                // number and the title columns.
                this.Table.get_cell(1).Width(17.1).Font(this.Parent.bodyFont);
            }
        }

        private sealed class OptimizationSection
        {
            public bool IsGrossMode;
            public SalaryReportWriter Parent;
            public Finanzplaner.PdfSharp.TableNeu_NEU Table;
            internal void WriteOptimizationRow(OptimizationEntry entry)
            {
                // In gross mode, entries without Vertraglich are skipped before any value is read.
                if (IsGrossMode && !entry.Vertraglich) return;

                // Working on local copies lets the mode checks below zero the values for this row
                // without changing the entry itself.
                double zahl = entry.Betrag;
                var anzahl = entry.Arbeitstage;
                var menge = entry.Menge;

                // Each mode zeroes the values unless its own switch is on: on-top needs onTopAktiv
                // and AusBrutto false, gross needs ausBruttoAktiv and AusBrutto true. A zeroed amount then ends
                // the method, so each entry shows in at most one mode.
                if (!IsGrossMode)
                    if (!Parent.person.LohnOptimierungen.onTopAktiv || entry.AusBrutto)
                    {
                        zahl = 0;
                        anzahl = 0;
                        menge = 0;
                    }

                if (IsGrossMode)
                    if (!Parent.person.LohnOptimierungen.ausBruttoAktiv || !entry.AusBrutto)
                    {
                        zahl = 0;
                        anzahl = 0;
                        menge = 0;
                    }

                // Negative amounts end the method here as well, not only the zeroed ones.
                if (zahl <= 0) return;

                Table.add_row();

                Table.get_cell(3).text = "■";

                // Cell 6 takes the amount and gets a bottom border, giving the amount an
                // underline.
                Table.get_cell(6).text = zahl.toEuroString();

                // With OhneCent set, whole euro amounts drop their ",00" part; a Replace on the text also
                // removes ",00" inside other amounts.
                if (entry.OhneCent && zahl > 0) Table.get_cell(6).text = Table.get_cell(6).text.Replace(",00", "");

                Table.get_cell(3).Y_TextOffset(-0.07);

                Table.get_cell(4).text = entry.Beschreibung;

                Table.get_cell(6).b_bottom();
                Table.row.Font(Parent.bodyFont);
                // This call comes after the row-wide body font, so the bullet in cell 3 keeps the
                // 16-point regular font. Swapping the two calls would let the row font apply last.
                Table.get_cell(3).Font(Parent.TextFontRegular16);

                Table.row.VAlign();

                // MitArbeitstagen and MitStueckpreis exclude each other here: MitArbeitstagen wins and shows days with kilometres, MitStueckpreis shows
                // pieces with a unit price. With a zero count only the unit letter is printed,
                // leaving room to fill in by hand.
                if (entry.MitArbeitstagen)
                {
                    Table.get_cell(7).b_bottom();

                    if (anzahl > 0)
                        Table.get_cell(7).text = anzahl + "T / " + entry.Entfernung + "km";
                    else
                        Table.get_cell(7).text = " T.";
                }
                else if (entry.MitStueckpreis)
                {
                    Table.get_cell(7).b_bottom();
                    if (menge > 0)
                        Table.get_cell(7).text = menge + " St. zu" + Environment.NewLine + "je " + entry.Einzelwert.toEuroString();
                    else
                        Table.get_cell(7).text = " St.";
                }
            }
        }

        private sealed class ClauseContext
        {
            public Finanzplaner.PdfSharp.TableNeu_NEU Table;
            public SalaryReportWriter Parent;
            /// <summary>
            /// Same two-row layout as WriteParagraph, but the number is always printed and the body
            /// text uses TextFontRegular9 instead of the parent's body font.
            /// </summary>
            internal void WriteSection(int number, string title, string text)
            {
                this.Table.add_row();
                this.Table.get_cell(1).text = "§ " + number.ToString();
                this.Table.get_cell(2).text = title;
                this.Table.row.Font(this.Parent.TextFontBold10);
                this.Table.add_row();
                this.Table.get_cell(1).text = text;
                this.Table.get_cell(1).Width(17.1).Font(this.Parent.TextFontRegular9);
            }
        }

        private sealed class TextRowWriter
        {
            public Finanzplaner.PdfSharp.TableNeu_NEU Table;
            public SalaryReportWriter Parent;
            internal void AddHeadline(string text)
            {
                this.Table.add_row();

                // The single cell spans the full table width, so the headline is not split into
                // columns.
                this.Table.get_cell(1).Width(PdfConstants.table_width).Text(text).Font(this.Parent.TextFontBold10);
            }

            internal void AddText(string text)
            {
                this.Table.add_row();

                this.Table.get_cell(1).Width(PdfConstants.table_width).Text(text).Font(this.Parent.bodyFont);
                return;
            }

            internal void AddAmountRow(string label, double amount)
            {
                this.Table.add_row();
                this.Table.get_cell(1).Text(label);
                // The amount goes through toEuroString into cell 2 and is aligned there with
                // HAlign, while the label keeps its default alignment in cell 1.
                this.Table.get_cell(2).Text(amount.toEuroString());
                this.Table.get_cell(2).HAlign();
                this.Table.row.Font(this.Parent.bodyFont);
                return;
            }
        }

        private sealed class RenderContext
        {
            public SalaryReportWriter Parent;
            public Finanzplaner.PdfSharp.TableNeu_NEU Table;
            public XColor BackgroundColor;
            /// <summary>
            /// Draws immediately at a fixed y of 2.1 on the last graphics page rather than at
            /// currentY, and leaves the parent's cursor unchanged.
            /// </summary>
            internal void DrawTitleBlock()
            {
                this.Parent.pdfWrapper.GetGFXLast();
                Finanzplaner.PdfSharp.TableNeu_NEU homeTable = new Finanzplaner.PdfSharp.TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.Parent.settings.Optionen), new List<double>()
                {
                  16.7
                }, new XPoint(PdfConstants.distance_border_left, 2.1), this.Parent.pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", true);
                homeTable.add_row();
                homeTable.get_cell(1).Text("Erfassungsbogen / Beratungsprotokoll").Font(this.Parent.TextFontBold10).FgColor(XColors.DarkGray);
                homeTable.add_row();
                homeTable.get_cell(1).Text("betriebliches Entgeltmanagement").Font(this.Parent.bodyFont).FgColor(XColors.DarkGray);
                // This border is set after the second row is added, so the rule sits under the
                // subtitle line.
                Cell cell = homeTable.get_cell(1).b_bottom();
                homeTable.Draw();
            }

            /// <summary>
            /// Fills two label and value pairs, in cells 1 and 2 and in cells 6 and 7, with a right
            /// border after each label. Cells 3 to 5 are left empty, and cell 2 is given a width of
            /// 6.
            /// </summary>
            internal void AddDetailRow(string label, string value, string secondLabel, string secondValue)
            {
                this.Table.add_row();
                this.Table.get_cell(1).Text(label);
                this.Table.get_cell(1).b_right = true;
                this.Table.get_cell(2).Width(6).Text(value);
                this.Table.get_cell(6).Text(secondLabel);
                this.Table.get_cell(6).b_right = true;
                this.Table.get_cell(7).Text(secondValue);
            }

            /// <summary>
            /// Column 5 is never filled. Every written cell except the last gets a right border to
            /// separate the columns.
            /// </summary>
            internal void AddFullDetailRow(string column1, string column2, string column3, string column4, string column6, string column7)
            {
                this.Table.add_row();
                this.Table.get_cell(1).Text(column1);
                this.Table.get_cell(1).b_right = true;
                this.Table.get_cell(2).Text(column2);
                this.Table.get_cell(2).b_right = true;
                this.Table.get_cell(3).Text(column3);
                this.Table.get_cell(3).b_right = true;
                this.Table.get_cell(4).Text(column4);
                this.Table.get_cell(4).b_right = true;
                this.Table.get_cell(6).Text(column6);
                this.Table.get_cell(6).b_right = true;
                this.Table.get_cell(7).Text(column7);
            }

            internal void AddOptimizationLine(Finanzplaner.Rechner.LohnOptimierung optimization, string label)
            {
                // Rows are skipped only for a zero amount or an inactive entry, so negative
                // amounts are still printed.
                if (optimization.Betrag == 0 || !optimization.Aktiv) return;

                this.Table.add_row();
                this.Table.get_cell(1).Text(label);
                this.Table.get_cell(2).Text(optimization.Betrag.toEuroString());
            }

            internal void AddOptimizationLineWithDays(Finanzplaner.Rechner.LohnOptimierung optimization, string label)
            {
                // The total is the amount times the day count. For example, Betrag 5 and Menge 20
                // print the formatted 100 followed by "(5 ... x 20 Tage)", with both amounts
                // written through toEuroString.
                if (optimization.Menge == 0 || optimization.Betrag == 0 || !optimization.Aktiv) return;

                this.Table.add_row();

                this.Table.get_cell(1).Text(label);
                this.Table.get_cell(2).Text((optimization.Betrag * optimization.Menge).toEuroString() + " (" + optimization.Betrag.toEuroString() + " x " + optimization.Menge + " Tage)");
            }

            internal void BeginSection(string title)
            {
                // BackgroundColor must be set before this call, because the title row takes it
                // further down in this method.
                this.Table = new Finanzplaner.PdfSharp.TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.Parent.settings.Optionen), new List<double>()
                    {
                       16.7
                    }, new XPoint(PdfConstants.distance_border_left, this.Parent.currentY), this.Parent.pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", true);

                this.Table.add_row();
                this.Table.get_cell(1).Text(title);

                // Four empty rows follow the title row and form the space the section keeps below
                // its heading.
                this.Table.add_row();
                this.Table.add_row();
                this.Table.add_row();
                this.Table.add_row();

                this.Table.get_row(1).Font(this.Parent.TextFontBold10);
                this.Table.get_row(1).BgColor(this.BackgroundColor);

                this.Table.get_row(1).b_top(true);
                this.Table.get_row(1).b_bottom(true);

                // Table.row here is the last of the five rows, so this closes the box at the
                // bottom, while the column borders draw its sides.
                this.Table.row.b_bottom(true);
                this.Table.get_column(1).b_left(true);
                this.Table.get_column(1).b_right(true);

                // Every row is fixed at 0.5. If the table height is simply the sum of the rows,
                // the five rows give 2.5.
                this.Table.row_height_for_all = 0.5;

                this.Table.Draw();
                this.Table.Draw();
                // Moving the shared cursor down by the drawn height plus a 0.5 gap places the next
                // section below this one. With a 2.5 high table, currentY grows by 3.0.
                this.Parent.currentY = Parent.currentY + this.Table.GetHeight();
                this.Parent.currentY = Parent.currentY + 0.5;
            }
        }
    }
}
