/*
 * Draws the asset and liability parts of the financial analysis PDF. These are detail sections for
 * vehicles, building savings, participations and loans of one type, a balance sheet page that sets
 * assets beside liabilities above a row of totals, and the household's income or expense table.
 * The detail methods turn each record into a title, its rows from a *Rows helper and an amount,
 * then hand the list to DrawDetailsSection and return its result. All methods share the vertical
 * cursor currentY, drawingWrapper and the figures in Results. A table takes its position from
 * currentY when it is built, so currentY must hold the right value before each table is created.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.RechnerOnline;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Builds one entry per record from GetAllAssets, titled with the converted asset type and
        /// its description, and returns what DrawDetailsSection returns for the whole list.
        /// </summary>
        private double TotalVehicleValue()
        {
            List<(string title, List<(string key, string value)> list, double sum)> items = new List<(string, List<(string, string)>, double)>();

            foreach (VermoegensWert item in GetAllAssets())
            {
                string text = ArtVermoegenswertConverter.Convert(item.ArtVermoegenswert);

                text = $"{text} - {item.Beschreibung}";

                string key = text ?? "";

                // A missing Betrag counts as 0.0 in the entry's amount.
                items.Add((key, AssetHolderRows(item), item.Betrag ?? 0.0));
            }

            // With PersoenlicheAnredeInTitel set, the heading addresses the reader directly ("Ihre
            // ..."); otherwise it is neutral. The other sections choose their headings the same
            // way.
            string str = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre Fahrzeuge" : "Fahrzeuge";

            // The one-character string selects the section icon; the two false flags and the
            // "Gesamtwert" label are passed the same way by every detail section in this class.
            return DrawDetailsSection(str, "Vermögenswerte zum Marktwert (geschätzt)", items, "Ó", false, false, "Gesamtwert");
        }

        /// <summary>
        /// Builds one entry per record from GetPrecautions, titled by provision type and
        /// description, with the surrender value Rueckkaufswert as its amount.
        /// </summary>
        private double TotalBuildingSavings()
        {
            List<(string title, List<(string key, string value)> list, double sum)> items = new List<(string, List<(string, string)>, double)>();

            foreach (Vorsorge item in GetPrecautions())
            {
                string text = VorsorgeartConverter.Convert(item.Vorsorgeart);

                text = $"{text} - {item.Beschreibung}";

                items.Add((text ?? "", InsuranceRows(item), item.Rueckkaufswert));
            }

            string str = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre Bausparguthaben" : "Bausparguthaben";

            return DrawDetailsSection(str, "Vermögenswerte", items, "Ï", false, false, "Gesamtwert");
        }

        /// <summary>
        /// Lists every participation under its converted Beteiligungsart with Wert as the amount;
        /// unlike the other sections, the title carries no description.
        /// </summary>
        private double TotalInvestments()
        {
            List<(string key, string value)> list = new List<(string, string)>();

            List<Beteiligung> beteiligungen = GetParticipations();

            double wert = beteiligungen.Sum((Beteiligung p) => p.Wert);

            list.Add(("Gesamtsumme:", wert.toEuroStringOhneCents()));

            List<(string title, List<(string key, string value)> list, double sum)> items = new List<(string, List<(string, string)>, double)>();

            foreach (Beteiligung item in beteiligungen)
            {
                string text = BeteiligungsartConverter.Convert(item.Beteiligungsart);

                items.Add((text ?? "", ParticipationRows(item), item.Wert));
            }

            string str = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre Vermögenswerte" : "Vermögenswerte";

            return DrawDetailsSection(str, "Beteiligungen", items, "Ú", false, false, "Gesamtwert");
        }

        /// <summary>
        /// Draws every loan of type v as one entry whose amount is its remaining debt. The caller
        /// supplies the heading, and color and bestandsLabel fall back to their defaults when not
        /// given.
        /// </summary>
        private double DrawLoanSection(eDarlehenTyp v, string title, string color = "+", string bestandsLabel = "Gesamtwert")
        {
            List<Finanzierungsrechner.Finanzierungsrechner> kreditListe = GetLoansByType(v);

            List<(string title, List<(string key, string value)> list, double sum)> items = new List<(string, List<(string, string)>, double)>();

            foreach (Finanzierungsrechner.Finanzierungsrechner item in kreditListe)
            {
                // The title comes from v and not from the loan, so all entries of one section
                // share the same title.
                string text = DarlehenTypConverter.Convert(v);

                // Remaining debt is taken as of the current date, so the same case printed on
                // another day can show different amounts.
                items.Add((text ?? "", LoanRows(item, v), item.Ergebnis.GetRestschuld(new Date(DateTime.Now))));
            }

            return DrawDetailsSection(title, "Verbindlichkeiten", items, color, false, false, bestandsLabel);
        }

        /// <summary>
        /// Lays out the balance sheet in four tables: a title row, the asset table on the left, the
        /// liability table on the right and a totals table below both. Every table is positioned
        /// when it is built and drawn only at the end, so the sequence of currentY changes decides
        /// the layout.
        /// </summary>
        private void DrawBalanceSheet()
        {
            XColor fgTitle = XColor.FromArgb(127, 127, 127);

            XColor fgColorCell = XColor.FromArgb(64, 64, 64);

            XColor fgColorSumme = XColor.FromArgb(23, 23, 23);

            XColor bgColorCell = XColor.FromArgb(126, 126, 126);

            XColor bgColorSumme = XColor.FromArgb(214, 214, 214);

            XColor bgGain = XColor.FromArgb(127, 127, 127);

            // Column widths are shares of the landscape type area: 0.8 %, 37 % and 10 % for the
            // three columns of each half.
            double num5 = PdfConstants.SatzSpiegelBreiteQuer * 0.008;

            double num6 = PdfConstants.SatzSpiegelBreiteQuer * 0.37;

            double num7 = PdfConstants.SatzSpiegelBreiteQuer * 0.1;

            // The middle gap takes what remains: 1 - 2*0.008 - 2*0.37 - 2*0.1 = 0.044. With a
            // width of 100, each half is 0.8 + 37 + 10 wide and the gap is 4.4.
            double num8 = PdfConstants.SatzSpiegelBreiteQuer - 2.0 * num5 - 2.0 * num6 - 2.0 * num7;

            // Seven columns: the left half, the gap, then the right half. The list below holds
            // only the three columns of one half and is used by both side tables.
            List<double> widths = new List<double>
            {
                num5,
                num6,
                num7,
                num8,
                num5,
                num6,
                num7
            };

            List<double> list = new List<double>
            {
                num5,
                num6,
                num7
            };

            // The page starts at a fixed top position; no earlier value of currentY is carried
            // over.
            currentY = 2.60;

            // The title table has its own fixed widths of 2 and 20 for the icon cell and the
            // heading cell.
            TableNeu_NEU tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                2.0,
                20.0
            }, new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), widths.Sum());

            tableNeu_NEU.IsMIRINIA = true;

            TableNeu_NEU tableNeu_NEU2 = tableNeu_NEU;

            tableNeu_NEU2.add_row();

            // Cell 1 is drawn as an icon: its character is rendered in the icon font set below and
            // raised by 0.85.
            tableNeu_NEU2.get_cell(1).IsFipoFontImage = true;

            tableNeu_NEU2.get_cell(1).Text("Ö");

            tableNeu_NEU2.get_cell(1).Font(PdfConstants.FontDranevel40);

            tableNeu_NEU2.get_cell(1).Y_TextOffset(-0.85);

            tableNeu_NEU2.get_cell(2).Text("Vermögen & Verbindlichkeiten");

            tableNeu_NEU2.get_cell(2).Font(PdfConstants.FontRoboto16Regular);

            tableNeu_NEU2.row.FgColor(fgTitle);

            // The side tables start 1.10 above the bottom of the title table, so they overlap its
            // lower part.
            currentY += tableNeu_NEU2.GetHeight();

            currentY -= 1.10;

            TableNeu_NEU tableNeu_NEU3 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), list, new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), list.Sum())
            {
                IsMIRINIA = true
            };

            // The liability table begins right after the left half and the gap, at RandLochung +
            // num5 + num6 + num7 + num8.
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), list, new XPoint(PdfConstants.RandLochung + num5 + num6 + num7 + num8, currentY), drawingWrapper.GetGFXLast(), list.Sum())
            {
                IsMIRINIA = true
            };

            // 0.05 becomes Padding2 of every row built with this style.
            double yOffset = 0.05;

            // The colours and spacing above are the balance sheet style that its rows share.
            var style = new BalanceSheetStyle { NeutralColor = bgColorCell, MidDarkColor = fgColorCell, DarkestColor = fgColorSumme, LightColor = bgColorSumme, MidColor = bgGain, Padding2 = yOffset, ColumnWidthRatio = num6 };

            AddHeadingRow(tableNeu_NEU3, "");

            IEnumerable<Cell> cells = tableNeu_NEU3.get_column(3).HAlign(HAlignment.Right);

            // Every row helper takes the style by ref and gets the same instance, so any change a
            // helper makes to it carries into all later rows on both sides.
            AddAmountRow(tableNeu_NEU3, "Barvermögen (Giro-, Spar,- Fest-, Termingeld-Konten)", Results.Barvermoegen, "Ú", null, 0.0, style: ref style);

            AddSpacerRow(tableNeu_NEU3, true, false);

            AddAmountRow(tableNeu_NEU3, "Kapitalanlagen (Wertpapierdepots)", Results.Wertpapiervermoegen, "Õ", null, 0.0, style: ref style);

            AddSpacerRow(tableNeu_NEU3, true, false);

            AddAmountRow(tableNeu_NEU3, "Rückkaufswerte aus Lebens-/Rentenversicherungen", Results.LebensRentenversicherungen, "Ý", null, 0.0, style: ref style);

            AddSpacerRow(tableNeu_NEU3, true, false);

            AddAmountRow(tableNeu_NEU3, "Immobilienvermögen", Results.ImmobilienVermoegen, "Ü", null, 0.0, style: ref style);

            // Subtotal rows follow their group's amount row. The two flags are true for the first
            // and for the last subtotal of a group respectively, as the two-row and four-row
            // groups here show.
            AddSubtotalRow(tableNeu_NEU3, "Anteil eigengenutzte Immobilien", Results.ImmobilienVermoegenEigengenutzt, true, false, style: ref style);

            AddSubtotalRow(tableNeu_NEU3, "Anteil fremdvermietete Immobilien", Results.ImmobilienVermoegenFremdgenutzt, false, true, style: ref style);

            AddSpacerRow(tableNeu_NEU3, true, false);

            AddAmountRow(tableNeu_NEU3, "Sonstige Vermögenswerte", Results.SonstigeVermoegenswerte, "Û", null, 0.0, style: ref style);

            AddSubtotalRow(tableNeu_NEU3, "Vermögenswerte (Kunst, Schmuck, Edelmetalle)", Results.Sonstige, true, false, style: ref style);

            AddSubtotalRow(tableNeu_NEU3, "Fahrzeuge", Results.Fahrzeuge, false, false, style: ref style);

            AddSubtotalRow(tableNeu_NEU3, "Bausparguthaben", Results.Bausparvermoegen, false, false, style: ref style);

            AddSubtotalRow(tableNeu_NEU3, "Beteiligungen", Results.Beteiligungen, false, true, style: ref style);

            AddSpacerRow(tableNeu_NEU3, true, false);

            // Right alignment of column 3 is applied again once all asset rows exist; the same
            // call at the top ran when only the heading row had been added.
            IEnumerable<Cell> cells2 = tableNeu_NEU3.get_column(3).HAlign(HAlignment.Right);

            AddHeadingRow(table, "");

            AddAmountRow(table, "Dispositionskredite", Results.Dispositionskredite, "ß", null, 0.0, style: ref style);

            AddSpacerRow(table, true, false);

            AddAmountRow(table, "Konsumentenkredite", Results.Konsumentenkredite, "Ø", null, 0.0, style: ref style);

            AddSpacerRow(table, true, false);

            AddAmountRow(table, "Immobiliendarlehen", Results.Immobiliendarlehen, "Ü", null, 0.0, style: ref style);

            AddSubtotalRow(table, "Anteil eigengenutzte Immobilien", Results.ImmobiliendarlehenEigengenutzt, true, false, style: ref style);

            AddSubtotalRow(table, "Anteil fremdvermietete Immobilien", Results.ImmobiliendarlehenFremdgenutzt, false, true, style: ref style);

            AddSpacerRow(table, true, false);

            AddAmountRow(table, "Sonstige Darlehen", Results.SonstigeDarlehen, "Ù", null, 0.0, style: ref style);

            AddSpacerRow(table, true, false);

            IEnumerable<Cell> cells3 = table.get_column(3).HAlign(HAlignment.Right);

            // The totals go below the taller of the two halves, moved up by 1.90.
            currentY += Math.Max(tableNeu_NEU3.GetHeight(), table.GetHeight());

            currentY -= 1.90;

            // The totals table uses all seven columns, so its left side lines up under the assets
            // and its right side under the liabilities.
            TableNeu_NEU tableNeu_NEU4 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), widths, new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), list.Sum())
            {
                IsMIRINIA = true
            };

            tableNeu_NEU4.add_row();

            AddSpacerRow(tableNeu_NEU4, true, true);

            // Only the first totals row has a left side. The next two leave it empty (null label,
            // 0.0) and fill only the right side.
            AddAmountRow(tableNeu_NEU4, "Summe Vermögen", Results.Bruttovermoegen, "", "Summe Verbindlichkeiten", Results.SummeVerbindlichkeiten, style: ref style);

            AddSpacerRow(tableNeu_NEU4, false, true);

            AddAmountRow(tableNeu_NEU4, null, 0.0, "", "Nicht bilanzierbare Vermögenspositionen", Results.NichtBilanzierbarePositionen, style: ref style);

            AddSpacerRow(tableNeu_NEU4, false, true);

            // A net worth of zero or more is labelled Überschuss and a negative one Unterdeckung;
            // for example, -12000 is shown under Unterdeckung.
            AddAmountRow(tableNeu_NEU4, null, 0.0, "", (Results.Nettovermoegen >= 0.0) ? "Überschuss" : "Unterdeckung", Results.Nettovermoegen, style: ref style);

            tableNeu_NEU4.get_column(3).HAlign(HAlignment.Right);

            IEnumerable<Cell> cells4 = tableNeu_NEU4.get_column(7).HAlign(HAlignment.Right);

            // All four tables get the same border colour before any of them is drawn.
            tableNeu_NEU2.BorderColor = TableBorderColor;

            tableNeu_NEU3.BorderColor = TableBorderColor;

            table.BorderColor = TableBorderColor;

            tableNeu_NEU4.BorderColor = TableBorderColor;

            // Tables are drawn in this order: title, assets, liabilities, totals.
            tableNeu_NEU2.Draw();

            tableNeu_NEU3.Draw();

            table.Draw();

            tableNeu_NEU4.Draw();
        }

        /// <summary>
        /// Builds the income table (per person) or the expense table (per heading group) and
        /// returns its height plus the 2.0 top gap. Only with withRedirect is a heading section
        /// drawn first, then the table, and nodeTitle is recorded in the outline. Otherwise the
        /// table is only built and measured.
        /// </summary>
        private double DrawIncomeExpenseSection(List<FinanzAnalyseNormEinAusgabe> kreditListe, string nodeTitle, string bestandsLabel, bool withRedirect, bool isAusgaben)
        {
            double num = 2.0;

            if (withRedirect)
            {
                // An empty item list makes DrawDetailsSection draw only the heading for nodeTitle;
                // its return value is not used.
                _ = DrawDetailsSection(nodeTitle, "", new List<(string, List<(string, string)>, double)>(), "à", false, false, "Gesamtwert");
            }

            currentY += num;

            // Five fixed columns with a total width of 15.9; the household total in the last row
            // goes into column 5.
            List<double> widths = new List<double>
            {
                0.5,
                0.2,
                0.2,
                13.0,
                2.0
            };

            TableNeu_NEU tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), widths, new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), widths.Sum())
            {
                IsMIRINIA = true
            };

            // Splits the entries into groups that each start at a heading entry (Ueberschrift):
            // H1, a, b, H2, c gives [H1, a, b] and [H2, c]. The list is expected to open with a
            // heading, since list2 stays null until the first one; an empty list gives no groups.
            List<List<FinanzAnalyseNormEinAusgabe>> list = new List<List<FinanzAnalyseNormEinAusgabe>>();

            List<FinanzAnalyseNormEinAusgabe> list2 = null;

            foreach (FinanzAnalyseNormEinAusgabe kredit in kreditListe)
            {
                FinanzAnalyseNormEinAusgabe posten = kredit;

                if (posten.Ueberschrift)
                {
                    if (list2 != null)
                    {
                        list.Add(list2);
                    }

                    list2 = new List<FinanzAnalyseNormEinAusgabe>();

                    list2.Add(posten);
                }
                else
                {
                    list2.Add(posten);
                }
            }

            // The last group is added only here, after the loop.
            if (list2 != null)
            {
                list.Add(list2);
            }

            // The context carries the full, ungrouped list; the groups are used only for expenses.
            IncomeSectionContext context = new IncomeSectionContext { Table = tableNeu_NEU, ColumnWidths = widths, Caption = nodeTitle, Entries = kreditListe };

            if (!isAusgaben)
            {
                AddIncomeSection(Assignment.Kunde, ref context);

                // With more than one person, two empty rows separate the client's income from the
                // partner's.
                if (currentCase.AnzahlPersonen > 1)
                {
                    tableNeu_NEU.add_row();

                    tableNeu_NEU.add_row();

                    AddIncomeSection(Assignment.Partner, ref context);
                }
            }
            else
            {
                foreach (List<FinanzAnalyseNormEinAusgabe> item in list)
                {
                    AddAnalysisRows(item, ref context);

                    // Each expense group is followed by an empty row 0.8 high.
                    tableNeu_NEU.add_row();

                    tableNeu_NEU.row_height = 0.8;
                }
            }

            // For income, a 0.30 spacer and another empty row come before the total.
            if (!isAusgaben)
            {
                tableNeu_NEU.add_row();

                tableNeu_NEU.row_height = 0.30;

                tableNeu_NEU.add_row();
            }

            tableNeu_NEU.add_row();

            tableNeu_NEU.add_row();

            // The total row's first cell spans the full table width of 15.9.
            Cell cell = tableNeu_NEU.get_cell(1).Width(widths.Sum());

            Cell cell2 = tableNeu_NEU.get_cell(1).Text(isAusgaben ? "Gesamtausgaben des Haushalts" : "Gesamteinkommen / Einnahmen des Haushalts");

            // The total sums Wert over every entry of kreditListe, heading entries included, and
            // is shown without cents.
            _ = tableNeu_NEU.get_cell(5).Text(kreditListe.Sum((FinanzAnalyseNormEinAusgabe p) => p.Wert).toEuroStringOhneCents());

            tableNeu_NEU.row.borders(2);

            tableNeu_NEU.row.Font(PdfConstants.FontRoboto14Bold);

            tableNeu_NEU.add_row();

            // Padding is set to zero for all cells once every row exists.
            tableNeu_NEU.all.Padding(0.0);

            IEnumerable<Cell> cells = tableNeu_NEU.get_column(5).HAlign(HAlignment.Right);

            if (withRedirect)
            {
                tableNeu_NEU.Draw();

                // The outline entry records nodeTitle with the page count reached after the table
                // is drawn.
                outline.Add(nodeTitle, drawingWrapper.getDrawingWrapper().page_count);
            }

            // For a table 10.0 high the result is 12.0: the table height plus the 2.0 gap already
            // added to currentY.
            return tableNeu_NEU.GetHeight() + num;
        }
    }
}
