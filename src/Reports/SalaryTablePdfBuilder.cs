/*
 * Builds PDF tables of salary schedules from the inputs in the supplied data, using a PDF wrapper
 * that is prepared once in the constructor. The constructor runs the calculation first, so every
 * table builder can read the results object. Each builder anchors a table at the shared yPos field
 * and fills header and value rows from the results. It applies alternating row colours, draws only
 * when its print flag is set, and returns the table height. With print false a caller can
 * therefore measure a table without drawing it. The B/W builder also calls the W builder, placing
 * W beside B when both are printed.
 */
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// Alle Methoden zum Drucken der Besoldungstabellen.
    /// </summary>
    internal sealed class SalaryTablePdfBuilder
    {
        /// <summary>
        /// Created and prepared in the constructor; every table is built against this wrapper and
        /// drawn through it.
        /// </summary>
        private cPDFWrapper_NEU_Derived pWrapper;
        /// <summary>
        /// Vertical start of the next table; each builder reads it for its origin, and the B table
        /// starts 0.3 above it.
        /// </summary>
        private double yPos;
        /// <summary>
        /// Holds the inputs and the computed results; Berechnen runs once in the constructor, so
        /// Ergebnisse is filled before any builder reads it.
        /// </summary>
        private Besoldungstabellen Tabelle;
        private Fall Fall;
        private Einstellungen iEinstellungen;
        private Besoldungstabelle Besoldunstabelle;

        /// <summary>
        /// Order matters here: the inputs must be assigned before Berechnen runs, and the table
        /// lookup reads the same inputs. The wrapper is created and prepared last, so tables can be
        /// laid out against it.
        /// </summary>
        internal SalaryTablePdfBuilder(Daten pData, Einstellungen iEinstellungen)
        {
            Fall = pData.Fall;
            this.iEinstellungen = iEinstellungen;
            Tabelle = new Besoldungstabellen();
            Tabelle.Eingaben = pData.BesoldungstabellenEingaben;
            Tabelle.Berechnen();
            Besoldunstabelle = BesoldungstabellenHelper.GetBesoldungstabelle(Tabelle.Eingaben.BundeslandBesoldungstabelle, Tabelle.Eingaben.Besoldungstabelle, true);

            pWrapper = new cPDFWrapper_NEU_Derived(this.iEinstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            pWrapper.PreparePDF("VelsaVik GmbH", "Besoldungstabellen");
        }

        /// <summary>
        /// Erstellt die Grundgehaltstabelle für die übergebene Besoldungsordnung.
        /// </summary>
        private double Create_Grundgehaltstabelle_B_W(Besoldungsordnung Besoldungsordnung, string buchstabe, bool print)
        {
            // One column per step plus one for the group label; for example MinStufe 1 and
            // MaxStufe 8 give 9 columns.
            int GruppenAnzahl = Besoldungsordnung.MaxStufe - Besoldungsordnung.MinStufe + 2;
            double widths = (double)25 / GruppenAnzahl; // 25 ist gerade so breit das der Text in die Tabelle passt, -> 13
            // Narrow tables use a total of 13 instead of 25; for example MinStufe = MaxStufe = 3
            // gives 2 columns of 6.5 each, where 25 would give 12.5 each.
            if (GruppenAnzahl < 4)
            {
                widths = (double)13 / GruppenAnzahl;
            }
            List<double> widthsList = new List<double>();
            for (int i = 0; i < GruppenAnzahl; i++)
            {
                // The first column, which holds the group label, is 0.5 wider than the step
                // columns. With 9 columns that is about 3.28 against 2.78, and the total becomes
                // 25.5; the total is passed to the table as widthsList.Sum().
                if (i == 0)
                {
                    widthsList.Add(widths + 0.5);
                }
                else
                {
                    widthsList.Add(widths);
                }
            }

            // The title joins the state, the letter passed in, the table type and the validity
            // note with its parentheses removed.
            TableNeu_NEU table = new TableNeu_NEU(
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen),
                widthsList,
                new XPoint(PdfConstants.distance_border_left, yPos),
                pWrapper, widthsList.Sum(),
                "Besoldungstabelle " + BundeslandBesoldungstabelleConverter.Convert(Tabelle.Eingaben.BundeslandBesoldungstabelle) + " / " + buchstabe + " (" + BesoldungstabellenAllConverter.Convert(Tabelle.Eingaben.Besoldungstabelle) + " / " + Tabelle.Ergebnisse.HinweisGueltig.Replace("(", "").Replace(")", "") + ")", print);
            table.isQuerformat = true;
            table.add_row();

            // Header cell i = 2 shows step MinStufe and the last header cell shows MaxStufe; for
            // example MinStufe 1 gives "Stufe 1" through "Stufe 8" in cells 2 to 9.
            int SpalteAnzahl = Besoldungsordnung.MaxStufe - Besoldungsordnung.MinStufe + 1;
            for (int i = 1; i <= SpalteAnzahl + 1; i++)
            {
                string text = "";
                if (i == 1)
                {
                    text = "Besoldungs-\r\nGruppe";
                }
                else
                {
                    text = "Stufe " + (i + Besoldungsordnung.MinStufe - 2).ToString();
                }
                table.get_cell(i).Text(text).HAlign(HAlignment.Center);
            }

            for (int i = 0; i < Besoldungsordnung.Gruppen.Count; i++)
            {
                Besoldungsgruppe gruppe = Besoldungsordnung.Gruppen[i];
                table.add_row();
                table.get_cell(1).text = BesoldungsgruppenAllConverter.Convert(gruppe.GruppeEnum);
                int startIndex = 2;
                int BesoldungsgruppeIndex = 0;
                // j is treated as a step number. Steps outside the group's own range leave a blank
                // cell, but only steps at or above the order's MinStufe own a column. Values are
                // taken from Werte in order, so Werte[0] must belong to the group's MinStufe.
                // Example: the order covers 1–8 and the group covers 3–8. j = 0 moves nothing, j =
                // 1 and 2 move startIndex to 4, and Werte[0] lands in cell 4, the "Stufe 3"
                // column.
                for (int j = 0; j <= SpalteAnzahl; j++)
                {
                    if (j < gruppe.MinStufe | j > gruppe.MaxStufe)
                    {
                        if (j >= Besoldungsordnung.MinStufe)
                        {
                            startIndex += 1;
                        }
                        continue;
                    }
                    else
                    {
                        table.get_cell(startIndex++).text = gruppe.Werte[BesoldungsgruppeIndex++].toEuroString(eStringFormatZero.Miete, false);
                    }
                }
            }
            table.all.HAlign(HAlignment.Center);
            table.all.borders(5);
            // The colour for odd rows follows the blue-theme option. This one-header table passes
            // 2 here, while the A and R tables, which have two header rows, pass 3.
            pWrapper.AlternateTableColors(table, XColors.White, iEinstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 2, 0, 1);

            // The height is returned whether or not the table was drawn, so the same call can be
            // used to measure first.
            if (print)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen), true);
            }

            return table.GetHeight();
        }

        /// <summary>
        /// Builds the A table with nine equal columns of 1.87: a label column and steps 1 to 8. It
        /// has a caption row, a header row and one row per entry of BesoldungstabelleA. yPosNew
        /// stays 0, so the result is just the table height.
        /// </summary>
        private double Create_Besoldungstabelle_A(bool print)
        {
            double yPosNew = 0;
            double w = 1.87;
            TableNeu_NEU table = new TableNeu_NEU(
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen),
                new List<double>() { w, w, w, w, w, w, w, w, w },
                new XPoint(PdfConstants.distance_border_left, yPos),
                pWrapper, PdfConstants.table_width,
                "Besoldungstabelle " + BundeslandBesoldungstabelleConverter.Convert(Tabelle.Eingaben.BundeslandBesoldungstabelle) + " / A (" + BesoldungstabellenAllConverter.Convert(Tabelle.Eingaben.Besoldungstabelle) + " / " + Tabelle.Ergebnisse.HinweisGueltig.Replace("(", "").Replace(")", "") + ")", print);
            table.add_row();

            // The caption cell is widened to 8 × 1.87 = 14.96 so it spans the eight step columns;
            // cell 1 of this row stays empty.
            table.get_cell(2).Text("Grundgehalt\r\nMonatsbeträge in Euro").HAlign(HAlignment.Center).Width(w * 8);
            table.add_row();
            // Borders are set row by row from here on, so the caption row above gets none.
            table.row.borders(5);
            string text = "";
            for (int i = 1; i < 10; i++)
            {
                if (i == 1)
                {
                    text = "Besoldungs-\r\nGruppe";
                }
                else
                {
                    // Cell i shows step i − 1, so cells 2 to 9 read "Stufe 1" to "Stufe 8".
                    text = "Stufe " + (i - 1);
                }
                table.get_cell(i).Text(text).HAlign(HAlignment.Center);
            }
            table.row.VAlign(VAlignment.Center);

            for (int i = 0; i < Tabelle.Ergebnisse.BesoldungstabelleA.Count; i++)
            {
                table.add_row();
                table.row.borders(5);
                table.get_cell(1).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].Gruppe;
                // "#,##0.00" uses the current culture's separators, so 2345.6 prints as "2.345,60"
                // under German settings and "2,345.60" under English ones.
                table.get_cell(2).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].WertStufe1.ToString("#,##0.00");
                table.get_cell(3).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].WertStufe2.ToString("#,##0.00");
                table.get_cell(4).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].WertStufe3.ToString("#,##0.00");
                table.get_cell(5).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].WertStufe4.ToString("#,##0.00");
                table.get_cell(6).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].WertStufe5.ToString("#,##0.00");
                table.get_cell(7).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].WertStufe6.ToString("#,##0.00");
                table.get_cell(8).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].WertStufe7.ToString("#,##0.00");
                table.get_cell(9).text = Tabelle.Ergebnisse.BesoldungstabelleA[i].WertStufe8.ToString("#,##0.00");
            }
            table.all.HAlign(HAlignment.Center);
            pWrapper.AlternateTableColors(table, XColors.White, iEinstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 3, 0, 1);

            if (print)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen), true);
            }
            return yPosNew + table.GetHeight();
        }

        /// <summary>
        /// Builds the B table and, when printW is set, the W table as well. The B table is always
        /// built so its height is known, but it is drawn only when both print and printB are set.
        /// The title depends on the flags: both set gives the combined title, only printB gives the
        /// B title, and any other case gives the W title.
        /// </summary>
        private double Create_Besoldungstabelle_B_W(bool print, bool printB, bool printW)
        {
            string name = "";
            if (printB & printW)
            {
                name = "Besoldungstabellen B, W (" + BesoldungstabellenAllConverter.Convert(Tabelle.Eingaben.Besoldungstabelle) + " / " + Tabelle.Ergebnisse.HinweisGueltig.Replace("(", "").Replace(")", "") + ")";
            }
            else if (printB)
            {
                name = "Besoldungstabelle B (" + BesoldungstabellenAllConverter.Convert(Tabelle.Eingaben.Besoldungstabelle) + " / " + Tabelle.Ergebnisse.HinweisGueltig.Replace("(", "").Replace(")", "") + ")";
            }
            else
            {
                name = "Besoldungstabelle W (" + BesoldungstabellenAllConverter.Convert(Tabelle.Eingaben.Besoldungstabelle) + " / " + Tabelle.Ergebnisse.HinweisGueltig.Replace("(", "").Replace(")", "") + ")";
            }
            // Two columns of 3.8 each, for the group label and the amount.
            double w = 3.8;
            TableNeu_NEU table = new TableNeu_NEU(
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen),
                new List<double>() { w, w },
                new XPoint(PdfConstants.distance_border_left, yPos - 0.3),
                pWrapper,
                PdfConstants.table_width,
                name,
                print);

            table.add_row();
            table.get_cell(1).text = "Besoldungs-\r\nGruppe";
            table.get_cell(2).text = "Grundgehalt\r\n(Monatsbeträge in Euro";
            table.row.VAlign(VAlignment.Center);

            for (int i = 0; i < Tabelle.Ergebnisse.BesoldungstabelleB.Count; i++)
            {
                table.add_row();
                table.get_cell(1).text = Tabelle.Ergebnisse.BesoldungstabelleB[i].Gruppe;
                table.get_cell(2).text = Tabelle.Ergebnisse.BesoldungstabelleB[i].WertStufe.ToString("#,##0.00");
            }
            table.all.borders(5);
            table.get_column(1).HAlign(HAlignment.Center);
            table.get_column(2).HAlign(HAlignment.Center);
            pWrapper.AlternateTableColors(table, XColors.White, iEinstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, 1);

            if (print & printB)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen), true);
            }

            // When printB is also set, the W table is placed beside B, not below it, so its height
            // is not added.
            double yPos_W = 0;
            if (printW)
            {
                yPos_W = Create_Besoldungstabelle_W(print, printB);
            }
            // With printB the B height is returned even when W is drawn too; without printB only
            // the W height is returned.
            if (printB)
            {
                return table.GetHeight();
            }
            else
            {
                return yPos_W;
            }
        }

        /// <summary>
        /// Builds the W table from the first three entries of BesoldungstabelleW, which must
        /// therefore hold at least three rows. When printB is set, the table moves to the right and
        /// its title is left empty, because the B table already carries the combined title.
        /// </summary>
        private double Create_Besoldungstabelle_W(bool print, bool printB)
        {
            // Two columns of 3.8 make 7.6, so with printB the right edge sits at left border +
            // table_width − 0.3.
            double x = printB ? PdfConstants.distance_border_left + PdfConstants.table_width - 7.9 : PdfConstants.distance_border_left;
            double w = 3.8;
            TableNeu_NEU table = new TableNeu_NEU(
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen),
                new List<double>() { w, w },
                new XPoint(x, yPos),
                pWrapper,
                PdfConstants.table_width,
                printB ? "" : "Besoldungstabelle W (" + BesoldungstabellenAllConverter.Convert(Tabelle.Eingaben.Besoldungstabelle) + " / " + Tabelle.Ergebnisse.HinweisGueltig.Replace("(", "").Replace(")", "") + ")",
                false);
            table.add_row();

            table.get_cell(1).text = "Besoldungs-\r\nGruppe";
            table.get_cell(2).text = "Grundgehalt\r\n(Monatsbeträge in Euro";
            table.row.VAlign(VAlignment.Center);

            for (int i = 0; i < 3; i++)
            {
                table.add_row();
                table.get_cell(1).text = Tabelle.Ergebnisse.BesoldungstabelleW[i].Gruppe;
                table.get_cell(2).text = Tabelle.Ergebnisse.BesoldungstabelleW[i].WertStufe0.ToString("#,##0.00");
            }
            table.all.borders(5);
            table.get_column(1).HAlign(HAlignment.Center);
            table.get_column(2).HAlign(HAlignment.Center);
            pWrapper.AlternateTableColors(table, XColors.White, iEinstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, 1);

            if (print)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen), true);
            }
            return table.GetHeight();
        }

        /// <summary>
        /// Builds the R table with the same nine-column layout as the A table, but reads
        /// BesoldungstabelleR and has no state name in its title. A zero amount is printed as "-"
        /// instead of "0.00".
        /// </summary>
        private double Create_Besoldungstabelle_R(bool print)
        {
            double yPosNew = 0;
            double w = 1.87;
            TableNeu_NEU table = new TableNeu_NEU(
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen),
                new List<double>() { w, w, w, w, w, w, w, w, w },
                new XPoint(PdfConstants.distance_border_left, yPos),
                pWrapper, PdfConstants.table_width,
                "Besoldungstabelle R (" + BesoldungstabellenAllConverter.Convert(Tabelle.Eingaben.Besoldungstabelle) + " / " + Tabelle.Ergebnisse.HinweisGueltig.Replace("(", "").Replace(")", "") + ")", print);
            table.add_row();

            table.get_cell(2).Text("Grundgehalt\r\nMonatsbeträge in Euro").HAlign(HAlignment.Center).Width(w * 8);
            table.add_row();
            table.row.borders(5);
            string text = "";
            for (int i = 1; i < 10; i++)
            {
                if (i == 1)
                {
                    text = "Besoldungs-\r\nGruppe";
                }
                else
                {
                    text = "Stufe " + (i - 1);
                }
                table.get_cell(i).Text(text).HAlign(HAlignment.Center);
            }
            table.row.VAlign(VAlignment.Center);

            for (int i = 0; i < Tabelle.Ergebnisse.BesoldungstabelleR.Count; i++)
            {
                table.add_row();
                table.row.borders(5);
                table.get_cell(1).text = Tabelle.Ergebnisse.BesoldungstabelleR[i].Gruppe;
                // Example: a WertStufe1 of 0 shows "-", while 4100 shows "4,100.00" or "4.100,00",
                // depending on the culture.
                string textField = Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe1 == 0 ? "-" : Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe1.ToString("#,##0.00");
                table.get_cell(2).text = textField;
                textField = Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe2 == 0 ? "-" : Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe2.ToString("#,##0.00");
                table.get_cell(3).text = textField;
                textField = Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe3 == 0 ? "-" : Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe3.ToString("#,##0.00");
                table.get_cell(4).text = textField;
                textField = Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe4 == 0 ? "-" : Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe4.ToString("#,##0.00");
                table.get_cell(5).text = textField;
                textField = Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe5 == 0 ? "-" : Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe5.ToString("#,##0.00");
                table.get_cell(6).text = textField;
                textField = Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe6 == 0 ? "-" : Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe6.ToString("#,##0.00");
                table.get_cell(7).text = textField;
                textField = Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe7 == 0 ? "-" : Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe7.ToString("#,##0.00");
                table.get_cell(8).text = textField;
                textField = Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe8 == 0 ? "-" : Tabelle.Ergebnisse.BesoldungstabelleR[i].WertStufe8.ToString("#,##0.00");
                table.get_cell(9).text = textField;
            }
            table.all.HAlign(HAlignment.Center);
            pWrapper.AlternateTableColors(table, XColors.White, iEinstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 3, 0, 1);

            if (print)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen), true);
            }
            return yPosNew + table.GetHeight();
        }

        /// <summary>
        /// Builds a single full-width column with the general notice in the first row. Then come
        /// four sections for A, B, R and W, each made of an empty spacer row, a bold heading row
        /// and a text row. Each text comes from the results. By default the table is drawn, and its
        /// height is returned either way.
        /// </summary>
        private double Create_WichtigerHinweis(bool print = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen),
                new List<double>() { PdfConstants.table_width },
                new XPoint(PdfConstants.distance_border_left, yPos),
                pWrapper,
                PdfConstants.table_width,
                "Wichtiger Hinweis",
                print);

            table.add_row();
            table.get_cell(1).text = Tabelle.Ergebnisse.WichtigerHinweis;

            // A
            table.add_row();
            // The row added just before this one is left empty as a spacer. This row takes the
            // bold heading, and the next row holds the notice text; Font returns the cell, so the
            // text can be set in the same statement.
            table.add_row();
            table.get_cell(1).Font(PdfConstants.bold_font).text = "Bundesbesoldungsordnung A";
            table.add_row();
            table.get_cell(1).text = Tabelle.Ergebnisse.HinweisBesoldungsordnungA;

            // B
            table.add_row();
            table.add_row();
            table.get_cell(1).Font(PdfConstants.bold_font).text = "Bundesbesoldungsordnung B";
            table.add_row();
            table.get_cell(1).text = Tabelle.Ergebnisse.HinweisBesoldungsordnungB;

            // R
            table.add_row();
            table.add_row();
            table.get_cell(1).Font(PdfConstants.bold_font).text = "Bundesbesoldungsordnung R";
            table.add_row();
            table.get_cell(1).text = Tabelle.Ergebnisse.HinweisBesoldungsordnungR;

            // W
            table.add_row();
            table.add_row();
            table.get_cell(1).Font(PdfConstants.bold_font).text = "Bundesbesoldungsordnung W";
            table.add_row();
            table.get_cell(1).text = Tabelle.Ergebnisse.HinweisBesoldungsordnungW;

            // The table is drawn only when print is set; with print false the returned height
            // serves only to measure it.
            if (print)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(iEinstellungen.Optionen), true);
            }
            return table.GetHeight();
        }
    }
}
