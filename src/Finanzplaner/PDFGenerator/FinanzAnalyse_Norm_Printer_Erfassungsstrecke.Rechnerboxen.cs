/*
 * Renders sections of a financial-analysis PDF: pairs of calculator result boxes, detail sections
 * for income, health insurance and the supply and investment wishes, chart sections for the
 * pension need and the supply gap, and a lookup that turns person enums into names.
 * RenderBoxSection removes hidden boxes, builds two BuildBoxTable tables side by side per pass and
 * stretches the shorter one so each pair ends level. Methods with a draw flag lay out and measure
 * tables either way but draw them, and add outline entries, only when the flag is true. Every
 * table is placed relative to the shared currentY, and some sections move currentY only while
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrawingWrapper;
using PdfSharp.Drawing;
using Finanzplaner;
using Finanzplaner.PdfSharp;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Allgemein;
using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Builds one box as a single 8-wide column of exactly five rows: header, second header or
        /// a 0.1-high spacer, content, a 0.3-high spacer and the footer. Five rows are needed
        /// because the styling below and RenderBoxSection address rows 1 to 5 and row 4 by number.
        /// The table sits offsetY below currentY.
        /// </summary>
        private TableNeu_NEU BuildBoxTable(Finanzplaner.RechnerOnline.OnlineRechnerBoxErgebnis box, double offsetY, bool secondColumn = false, bool compact = false)
        {
            var widths = new List<double>() { 8 };
            var left = PdfConstants.RandLochung;
            if (secondColumn)
            {
                // Moves the right box of a pair over by 9, which is its 8-wide neighbour plus a
                // gap of 1.
                left += 9;
            }
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), widths, new XPoint(left, currentY + offsetY), drawingWrapper.GetGFXLast(), PdfConstants.table_width, "") { IsMIRINIA = true };


            table.add_row();
            table.get_cell(1).Text(StringHelper.RemoveHTMLTags(box.Header));

            if (!string.IsNullOrWhiteSpace(box.Header2))
            {
                table.add_row();
                table.get_cell(1).Text(box.Header2);
                if (compact)
                {
                    // Compact boxes are the ones drawn under the recommendation table; their
                    // second header and content get small extra offsets.
                    table.get_cell(1).Y_TextOffset(0.35);
                }
            }
            else
            {
                // Without a second header a thin empty row is still added, so that content stays
                // row 3 and the footer stays row 5.
                table.add_row();
                table.row_height = 0.1;
            }

            table.add_row();
            table.get_cell(1).Text(StringHelper.RemoveHTMLTags(box.Content));
            if (compact)
            {
                table.get_cell(1).XOffset(0.7);
            }

            table.add_row();
            table.row_height = 0.3;

            table.add_row();
            table.row_height = 0.0;
            table.get_cell(1).Text(box.Footer);


            // Fonts go from general to specific: first every row, then the two header rows, so the
            // later calls win.
            table.all.Font(PdfConstants.FontRoboto8Regular);
            table.get_row(1).Font(PdfConstants.FontRoboto12Bold);
            table.get_row(2).Font(PdfConstants.FontRoboto12Bold);
            // row_count is 5 here, so this styles the footer row; compact boxes keep the regular
            // font.
            if (MIRINIAUglifySettings.ZwischenergebnisLastLineBold && !compact)
                table.get_row(table.row_count).Font(PdfConstants.FontRoboto11Bold);


            table.get_row(1).borders(true, true, true, false);
            table.get_row(2).borders(true, true, false, false);
            table.get_row(3).borders(true, true, false, false);
            table.get_row(4).borders(true, true, false, false);
            table.get_row(5).borders(true, true, false, true);
            if (string.IsNullOrEmpty(box.Footer))
            {
                table.get_row(5).Padding(0);
            }

            table.all.FgColor(baseColor);
            table.get_row(1).FgColor(TableBorderColor);
            table.get_row(2).FgColor(TableBorderColor);

            table.all.borders(0);

            table.all.BgColor(XColor.FromArgb(222, 222, 222));
            table.all.Padding(0.12);
            table.get_row(2).Y_TextOffset(-0.2);

            return table;
        }
        /// <summary>
        /// Builds the two-row hint table: a fixed title and the Hinweis text of a new health
        /// insurance calculator. Its width of 17 spans a box pair, 8 + 1 + 8.
        /// </summary>
        private TableNeu_NEU BuildRecommendationTable(double offsetY)
        {
            var widths = new List<double>() { 17 };
            var left = PdfConstants.RandLochung;

            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), widths, new XPoint(left, currentY + offsetY), drawingWrapper.GetGFXLast(), PdfConstants.table_width, "") { IsMIRINIA = true };
            table.add_row();
            table.get_cell(1).Text("Das könnte Sie interessieren");

            var healthCalculator = new Finanzplaner.RechnerOnline.OnlineRechnerKrankenversicherung();
            table.add_row();
            table.get_cell(1).Text(healthCalculator.Hinweis);
            table.all.Font(PdfConstants.FontRoboto8Regular);
            table.get_row(1).Font(PdfConstants.FontRoboto12Bold);
            table.all.FgColor(baseColor);
            table.get_row(1).FgColor(TableBorderColor);
            table.get_row(2).FgColor(TableBorderColor);
            table.all.BgColor(XColor.FromArgb(222, 222, 222));
            table.all.Padding(0.12);

            return table;
        }
        /// <summary>
        /// Lays out boxes two per pass and returns the summed height of the passes, plus the hint
        /// table when withHint is set. The caller's list is changed, since hidden boxes are removed
        /// from it. Example: three visible boxes give a pass with boxes 0 and 1 and a pass with box
        /// 2 alone.
        /// </summary>
        private double RenderBoxSection(string title, List<Finanzplaner.RechnerOnline.OnlineRechnerBoxErgebnis> boxes, bool draw, bool withHint = false)
        {
            // Hidden boxes are dropped first, so pairing and the outline check count only visible
            // ones.
            boxes.RemoveAll(x => !x.Sichtbar);
            if (boxes.Count > 0)
            {
                // An outline entry on the current page is added only when drawing and at least one
                // box is left.
                if (draw) outline.Add(title, drawingWrapper.getDrawingWrapper().page_count);
            }

            // Despite its name this is the vertical offset below currentY; the first row of tables
            // starts 0.8 down.
            var xInset = 0.8;
            double height = 0;
            var tableOfs = 0.0;
            TableNeu_NEU table1;

            if (withHint)
            {
                table1 = BuildRecommendationTable(xInset);
                if (draw)
                    table1.Draw();

                tableOfs = table1.GetHeight(-1);
                height += tableOfs;
                // The hint table pushes the boxes down by its own height. tableOfs then holds that
                // height, but the first pass does not add it again, because i is 0.
                xInset += tableOfs;
            }

            int i = 0;
            while (i < boxes.Count)
            {

                if (i != 0)
                {
                    // Each later pass starts below the previous one, whose height was stored in
                    // tableOfs at the end of that pass.
                    xInset += tableOfs;
                }

                // True when a right-hand partner exists; with an odd count the last box is drawn
                // alone in the left column.
                var facLastRow = (i < (boxes.Count - 1));

                var table1_ = BuildBoxTable(boxes[i], xInset, false, withHint);
                var table2 = facLastRow ? BuildBoxTable(boxes[(i + 1)], xInset, true, withHint) : null;

                double hRow1 = table1_.GetHeight(-1);
                double hRow2 = facLastRow ? table2.GetHeight(-1) : 0;
                double hDiff = hRow1 - hRow2;

                // Both tables of a pair are stretched to the same height through row 4, the spacer
                // above the footer. Example: left 3.0 and right 3.4 give hDiff -0.4, so the left
                // row 4 is set to GetHeight(5) - GetHeight(4) + 0.4.
                if (hDiff < 0)
                {
                    var h1 = table1_.GetHeight(5) - table1_.GetHeight(4);
                    table1_.set_row_height(4, h1 + (hDiff * -1));
                }
                else if ((hDiff > 0) & facLastRow)
                {
                    var h1 = table2.GetHeight(5) - table2.GetHeight(4);
                    table2.set_row_height(4, h1 + hDiff);
                }

                // A heading table with the section title is built and drawn at the start of every
                // pass, before the pair.
                var table0 = CreateHeadingTable(title);
                if (draw)
                {
                    table0.Draw();
                    table1_.Draw();
                    if (facLastRow)
                    {
                        table2.Draw();
                    }
                }

                // After the stretching the left table is as tall as the pair, so its height is the
                // step for the next pass.
                tableOfs = table1_.GetHeight(-1);
                height += tableOfs;
                i += 2;
            }

            return height;
        }

        /// <summary>
        /// Runs the children and study calculator on Case3P and shows its result list as box pairs.
        /// </summary>
        private double RenderChildrenStudySection(bool draw)
        {
            var krankenversicherung = new Finanzplaner.RechnerOnline.OnlineRechnerKinderStudium();
            Finanzplaner.RechnerOnline.OnlineRechnerKinderStudiumErgebnisse results = krankenversicherung.Berechnen(Case3P);
            return RenderBoxSection("Zwischenergebnis Kinder", results.Liste, draw);
        }
        /// <summary>
        /// Builds one entry per adult, each starting with a Beruf row made of the occupation group
        /// for the salutation plus the state, followed by the income rows. It always draws and
        /// returns the height that DrawDetailsSection reports.
        /// </summary>
        private double RenderIncomeAndProfessionSection()
        {
            var entries = new List<(string, List<(string, string)>, double)>();


            var customerRows = new List<(string, string)>();
            customerRows.Add(("Beruf", Finanzplaner.BerufsgruppeConverter.GetBerufsgruppeFromAnrede(currentCase.Kunde.Berufsgruppe, currentCase.Kunde.Anrede) + " in " + Finanzplaner.BundeslandConverter.Convert(currentCase.Kunde.BundeslandFuerKirchensteuer)));
            AddIncomeRows(customerRows, currentCase.FinanzanalyseNormEingaben.Kunde);


            // The 0d in each entry is passed on unchanged to DrawDetailsSection.
            entries.Add((currentCase.Kunde.Ergebnisse.VollerName, customerRows, 0d));

            if (hasPartner)
            {
                var partnerRows = new List<(string, string)>();
                // This partner row also takes the state from the customer's Bundesland field.
                partnerRows.Add(("Beruf", Finanzplaner.BerufsgruppeConverter.GetBerufsgruppeFromAnrede(currentCase.Partner.Berufsgruppe, currentCase.Partner.Anrede) + " in " + Finanzplaner.BundeslandConverter.Convert(currentCase.Kunde.BundeslandFuerKirchensteuer)));
                AddIncomeRows(partnerRows, currentCase.FinanzanalyseNormEingaben.Partner);

                entries.Add((currentCase.Partner.Ergebnisse.VollerName, partnerRows, 0d));
            }

            // The personal form of the title is chosen by a setting; the same choice recurs in the
            // sections below.
            var title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihr Einkommen und Beruf" : "Einkommen und Beruf";
            
            return DrawDetailsSection(title, "", entries, "à", true, false, "Gesamtwert");
        }
        private double RenderIncomeSection(bool draw)
        {
            var krankenversicherung = new Finanzplaner.RechnerOnline.OnlineRechnerPersoenlicheDaten();
            var results = krankenversicherung.Berechnen(Case3P);
            return RenderBoxSection("Zwischenergebnis Einkommen", results.Liste, draw);
        }
        /// <summary>
        /// Adds a health insurance entry for the customer, the partner if any and every child, with
        /// null names shown as empty strings.
        /// </summary>
        private double RenderHealthInsuranceSection()
        {
            var entries = new List<(string, List<(string, string)>, double)>();
            entries.Add((currentCase.Kunde.Ergebnisse.VollerName ?? "", HealthInsuranceRows(currentCase.Kunde.Krankenversicherung), 0d));

            if (hasPartner)
            {
                entries.Add((currentCase.Partner.Ergebnisse.VollerName ?? "", HealthInsuranceRows(currentCase.Partner.Krankenversicherung), 0d));
            }
            foreach (var kind in currentCase.Kinder.Liste)
            {
                // Children keep their insurance data on the child record, so it is copied into a
                // new KV object, letting the same HealthInsuranceRows method build their rows.
                var kv1 = new Finanzplaner.Kundenverwaltung.KV();
                kv1.Versicherungstyp = kind.Krankenversicherungstyp;
                kv1.PKV_BeitragBasisleistungen = kind.PKV_BeitragBasisleistungen;
                kv1.PKV_BeitragKomfortleistungen = kind.PKV_BeitragKomfortleistungen;
                kv1.PKV_BeitragPflege = kind.PKV_BeitragPflege;

                entries.Add((kind.Ergebnisse.VollerName ?? "", HealthInsuranceRows(kv1), 0d));

            }
            var title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre Krankenversicherungen" : "Krankenversicherungen";

            return DrawDetailsSection(title, "", entries, "ä", false, false, "Gesamtwert");
        }
        /// <summary>
        /// Shows the supply wish rows as one entry with an empty name and returns the drawn height.
        /// </summary>
        private double RenderSupplyWishSection()
        {
            var entries = new List<(string, List<(string, string)>, double)>();

            entries.Add(("", BuildSupplyWishRows(), 0d));

            var title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihr Versorgungswunsch" : "Versorgungswunsch";
            return DrawDetailsSection(title, "", entries, "ä", true, false, "Gesamtwert");

        }
        /// <summary>
        /// Draws the title, the purchasing-power chart and a three-row text table: a caption, an
        /// empty 5.5-high row and the summary text. It returns a fixed 9.0 whether or not it draws.
        /// </summary>
        private double RenderPensionNeedSection(bool draw)
        {
            var entries = new List<(string, List<(string, string)>, double)>();
            var title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihr Rentenbedarf" : "Rentenbedarf";

            if (draw)
            {
                DrawDetailsSection(title, "", entries, "Ú", false, false, "Gesamtwert");
            }

            // The 0.5 step moves currentY only when drawing, so a measuring call leaves currentY
            // as it was.
            if (draw)
                currentY += 0.5;
            if (draw)
                DrawKaufkraftChart(0);

            var dh = 1.5;

            List<double> table_widths = new List<double>{ PdfConstants.table_width };
            // The text table starts 1.5 below currentY, after the 0.5 step above when drawing.
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), table_widths, new XPoint(PdfConstants.RandLochung, currentY + dh), drawingWrapper.GetGFXLast(), PdfConstants.table_width, "");
            table.add_row();

            table.get_cell(1).Text("Pro Montat - inflationsbereinigt");
            table.add_row();
            table.row_height = 5.5;

            table.add_row();
            table.get_cell(1).Text(retirementPlan.Ergebnisse.FazitRentenbedarfChart);

            table.IsMIRINIA = true;
            table.all.Font(PdfConstants.FontRoboto10Regular);

            if (draw) table.Draw();

            return 9.0;
        }
        /// <summary>
        /// Draws the title and the income chart, then the summary text in the accent colour below
        /// the chart.
        /// </summary>
        private double RenderSupplyGapSection(bool draw)
        {
            var entries = new List<(string, List<(string, string)>, double)>();
            var title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre Versorgungslücke" : "Versorgungslücke";

            if (draw)
            {
                DrawDetailsSection(title, "", entries, "Ú", false, false, "Gesamtwert");
            }

            if (draw)
                DrawEinnahmenChart(0);
            // Like the 0.5 step in the pension section, this 8 is added to currentY only when
            // drawing. The fixed 10.20 is returned whatever the text length.
            if (draw)
                currentY += 8;

            // The text table uses the shared columnWidths, and its single cell is widened to the
            // full table width.
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columnWidths, new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), PdfConstants.table_width, "") { IsMIRINIA = true };
            table.add_row();
            table.get_cell(1).Width(PdfConstants.table_width);
            table.get_cell(1).Text(retirementPlan.Ergebnisse.FazitBedarfVorsorgenChart);
            table.all.Font(PdfConstants.FontRoboto10Regular);
            table.all.FgColor(accentColor);

            if (draw) table.Draw();

            return 10.20;
        }

        /// <summary>
        /// Always draws: the title with no entries, then the net income chart, and returns the
        /// title height plus 5.0.
        /// </summary>
        private double RenderNeedsAndSupplySection()
        {
            List<(string, List<(string, string)>, double)> KV_alle = new List<(string, List<(string, string)>, double)>();

            var TS = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihr Bedarf und Ihre Versorgung" : "Bedarf und Versorgung";
            double nh = DrawDetailsSection(TS, "", KV_alle, "Ú", false, false, "Gesamtwert");

            DrawNettoeinnahmenChart(0);
            return nh + 5.0;
        }

        /// <summary>
        /// Shows the investment wish rows as one entry with an empty name.
        /// </summary>
        private double RenderInvestmentWishSection()
        {
            var entries = new List<(string, List<(string, string)>, double)>();

            entries.Add(("", BuildInvestmentWishRows(), 0d));

            var title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihr Anlagewunsch" : "Anlagewunsch";
            var ys = DrawDetailsSection(title, "", entries, "ä", false, false, "Gesamtwert");


            // This adds currentY to the section height, so the result is a vertical position and
            // not only a height like the other sections return.
            return currentY + ys;

        }

        /// <summary>
        /// Collects the result boxes of four supplementary covers from a new health insurance
        /// calculator and shows them below the hint table, in compact form.
        /// </summary>
        private double RenderHealthInsuranceOverview(bool draw)
        {
            List<Finanzplaner.RechnerOnline.OnlineRechnerBoxErgebnis> gen = new List<Finanzplaner.RechnerOnline.OnlineRechnerBoxErgebnis>();

            Finanzplaner.RechnerOnline.OnlineRechnerKrankenversicherung krankenversicherung = new Finanzplaner.RechnerOnline.OnlineRechnerKrankenversicherung();
            gen.AddRange(krankenversicherung.Zahnzusatzversicherung.Liste);
            gen.AddRange(krankenversicherung.Auslandskrankenversicherung.Liste);
            gen.AddRange(krankenversicherung.Heilpraktiker.Liste);
            gen.AddRange(krankenversicherung.Sehhilfen.Liste);


            return RenderBoxSection("Zwischenergebnis Krankenversicherung", gen, draw, true);
        }

        /// <summary>
        /// The argument must hold a value, since reading Value on an empty nullable throws
        /// InvalidOperationException.
        /// </summary>
        private string PersonNameOf(ePerson3P_VI? person)
        {
            ePerson3P_VI value = person.Value;
            return PersonNamesOf(new List<ePerson3P_VI>() { value });
        }

        /// <summary>
        /// Joins the full names of the given persons with ", " and returns an empty string for a
        /// null list. Kind1 to Kind15 map to child indexes 0 to 14.
        /// </summary>
        private string PersonNamesOf(List<ePerson3P_VI> persons)
        {
            string result = "";
            if (persons == null)
            {
                return result;
            }

            for (int i = 0; i < persons.Count; i++)
            {
                try
                {
                    switch (persons[i])
                    {
                        case ePerson3P_VI.Kunde:
                            result += currentCase.Kunde.Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Partner:
                            result += currentCase.Partner.Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind1:
                            // A missing child index throws ArgumentOutOfRangeException, which the
                            // catch below absorbs, so that person adds no name.
                            result += currentCase.Kinder.Liste[0].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind2:
                            result += currentCase.Kinder.Liste[1].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind3:
                            result += currentCase.Kinder.Liste[2].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind4:
                            result += currentCase.Kinder.Liste[3].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind5:
                            result += currentCase.Kinder.Liste[4].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind6:
                            result += currentCase.Kinder.Liste[5].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind7:
                            result += currentCase.Kinder.Liste[6].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind8:
                            result += currentCase.Kinder.Liste[7].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind9:
                            result += currentCase.Kinder.Liste[8].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind10:
                            result += currentCase.Kinder.Liste[9].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind11:
                            result += currentCase.Kinder.Liste[10].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind12:
                            result += currentCase.Kinder.Liste[11].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind13:
                            result += currentCase.Kinder.Liste[12].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind14:
                            result += currentCase.Kinder.Liste[13].Ergebnisse.VollerName;
                            break;
                        case ePerson3P_VI.Kind15:
                            result += currentCase.Kinder.Liste[14].Ergebnisse.VollerName;
                            break;
                    }
                }
                catch
                {
                    // The exception is swallowed and result keeps what was appended before, so a
                    // missing person is simply left out.
                    result = result ?? "";
                }

                // The separator follows every position except the last, even one that added no
                // name. Example: Kunde and Kind3 with only two children give the customer name
                // followed by ", ".
                if (i != persons.Count - 1)
                {
                    result += ", ";
                }
            }

            return result;
        }
    }
}
