/*
 * Builds a PDF report of social-insurance calculation values from a case's data. The constructor
 * computes all results once through SVRechengroessen and prepares a single PDF producer.
 * CreateReport reads option flags from the print object, adds portrait pages and draws the
 * selected sections in a fixed order. Each section goes through DrawBbgChart, the GKV table
 * helpers or the income-distribution chart, and all of them share the vertical cursor curr_y,
 * reading it as their top edge and advancing it by what they drew. Header, footer and cover page
 * are added last, and the drawing wrapper is returned.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;

namespace Reports
{
    internal sealed partial class SvReportBuilder
    {
        /// <summary>
        /// The single PDF being built; every section draws onto the graphics returned by its
        /// GetGFXLast and asks it for new pages.
        /// </summary>
        private cPDFWrapper_NEU_Derived _pdfProducer;
        private Einstellungen _Einstellungen;
        private Fall _Fall;
        /// <summary>
        /// Vertical drawing cursor shared by all sections: each one starts at curr_y and advances
        /// it, and every AddPage in this class resets it to PdfConstants.distance_border_top.
        /// </summary>
        private double curr_y;
        /// <summary>
        /// Created empty here; the constructor fills Eingaben and runs Berechnen, so Ergebnisse is
        /// ready before any print method reads it.
        /// </summary>
        private SVRechengroessen _svr = new SVRechengroessen();

        /// <summary>
        /// Copies the case and settings, computes the results and opens the PDF, so one instance
        /// produces one report through one CreateReport call.
        /// </summary>
        internal SvReportBuilder(Daten TheData, Einstellungen TheEinstellungen)
        {
            _Fall = TheData.Fall;
            _Einstellungen = TheEinstellungen;
            _svr.Eingaben = TheData.SVRechengroessen;
            // Must run before CreateReport, since every section reads _svr.Ergebnisse and none of
            // them recalculates it.
            _svr.Berechnen();
            _pdfProducer = new cPDFWrapper_NEU_Derived(_Einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            // The document is prepared with its title strings here, before CreateReport adds the
            // first page.
            _pdfProducer.PreparePDF("Beispielhaus AG", "SV-Rechengrößen");
        }

        /// <summary>
        /// Each flag is looked up by an exact option name, including umlauts, so a renamed option
        /// on the print object silently turns its section off. Sections are drawn in the order of
        /// the if-blocks below, not in the order the flags are read; for example, Entwicklung GKV
        /// comes before Verteilung der Bruttoverdienste.
        /// </summary>
        internal DWrapper CreateReport(svrechengrössen_print_object ThePrintObject)
        {
            // The cast to print_object is what makes is_option_set available on the print object.
            bool print_deckblatt = ((print_object)ThePrintObject).is_option_set("Deckblatt");
            bool print_inhaltsverzeichnis = ((print_object)ThePrintObject).is_option_set("Inhaltsverzeichnis");
            bool print_svrg = ((print_object)ThePrintObject).is_option_set("SV-Rechengrößen");
            bool print_bbg = ((print_object)ThePrintObject).is_option_set("Beitragsbemessungsgrenzen");
            bool print_bbg_kns = ((print_object)ThePrintObject).is_option_set("BBG Knappschaft");
            bool print_bbg_kv = ((print_object)ThePrintObject).is_option_set("BBG Krankenversicherung");
            bool print_bzg = ((print_object)ThePrintObject).is_option_set("Bezugsgrößen");
            bool print_b_ver = ((print_object)ThePrintObject).is_option_set("Verteilung der Bruttoverdienste");
            bool print_durch_eink = ((print_object)ThePrintObject).is_option_set("Durchschnittliches Einkommen");
            bool print_svg_entw = ((print_object)ThePrintObject).is_option_set("Entwicklung GKV");
            // The SV-Rechengrößen section always begins on its own portrait page, with the cursor
            // back at the top margin.
            if (print_svrg)
            {
                var selection = _pdfProducer;
                PageOrientation portrait = PageOrientation.Portrait;
                selection.AddPage(portrait);
                curr_y = PdfConstants.distance_border_top;
                this.print_Rechengroessen();
            }
            // All remaining sections share one new page started here, so they never continue on
            // the page of the SV-Rechengrößen section. If none of them is selected, no extra page
            // is added.
            if (print_bbg | print_bbg_kns | print_bbg_kv | print_bzg | print_b_ver | print_durch_eink | print_svg_entw)
            {
                var selection = _pdfProducer;
                PageOrientation portrait = PageOrientation.Portrait;
                selection.AddPage(portrait);
                curr_y = PdfConstants.distance_border_top;
            }

            // Reused by each chart section below; it is reassigned right before each DrawBbgChart
            // call.
            SVRechengroessenErgebnisVerlauf ergebnisVerlauf;

            if (print_bbg)
            {
                ergebnisVerlauf = _svr.Ergebnisse.BBG_SV;
                OutlineContainer outlineContainer = _pdfProducer.add_outline("Beitragsbemessungsgrenzen");
                // The flag arguments after the colors map to isWithBar, isWithInflation,
                // isBBGModus, isBundeslaenderVerlauf and isknappschaft; here isBBGModus selects
                // the BBG_SV hint under the chart.
                DrawBbgChart("BBG West", "BBG Ost", "Durchschnittliche Steigerung West", "Durchschnittliche Steigerung Ost", false, ergebnisVerlauf, XColors.HotPink, XColors.Blue, true, false, true, false, false);
            }

            if (print_bbg_kns)
            {
                // Page-break check: a new page starts only when the cursor already lies within 8
                // units of the bottom margin. Only the starting position is tested, not the height
                // the chart will need.
                if (curr_y >=
                    PdfConstants.page_height - PdfConstants.distance_border_bottom - 8)
                {
                    var selection = _pdfProducer;
                    PageOrientation portrait = PageOrientation.Portrait;
                    selection.AddPage(portrait);
                    curr_y = PdfConstants.distance_border_top;
                }
                ergebnisVerlauf = _svr.Ergebnisse.BBG_Knappschaft;
                OutlineContainer outlineContainer = _pdfProducer.add_outline("BBG Knappschaft");
                // Only the last flag, isknappschaft, is set, so the hint under this chart comes
                // from BBG_Knappschaft.
                DrawBbgChart("BBG West", "BBG Ost", "Durchschnittliche Steigerung West", "Durchschnittliche Steigerung Ost", false, ergebnisVerlauf, XColors.HotPink, XColors.Blue, true, false, false, false, true);
            }

            if (print_bbg_kv)
            {
                if (curr_y >=
                    PdfConstants.page_height - PdfConstants.distance_border_bottom - 8)
                {
                    var selection = _pdfProducer;
                    PageOrientation portrait = PageOrientation.Portrait;
                    selection.AddPage(portrait);
                    curr_y = PdfConstants.distance_border_top;
                }
                ergebnisVerlauf = _svr.Ergebnisse.BBG_KV;
                OutlineContainer outlineContainer = _pdfProducer.add_outline("BBG Krankenversicherung");
                // The second series label is empty, so DrawBbgChart sets has_second_value to false
                // and prints only the first block of growth rows.
                DrawBbgChart("BBG KV", "", "Durchschnittliche Steigerung", "", false, ergebnisVerlauf, XColors.HotPink, XColors.Blue, true, false, false, false, true);
            }

            if (print_bzg)
            {
                if (curr_y >=
                    PdfConstants.page_height - PdfConstants.distance_border_bottom - 8)
                {
                    var selection = _pdfProducer;
                    PageOrientation portrait = PageOrientation.Portrait;
                    selection.AddPage(portrait);
                    curr_y = PdfConstants.distance_border_top;
                }
                ergebnisVerlauf = _svr.Ergebnisse.Bezugsgroesse;
                OutlineContainer outlineContainer = _pdfProducer.add_outline("Bezugsgrößen");
                // isBundeslaenderVerlauf is the only hint flag set, so the hint text comes from
                // Bezugsgroesse.
                DrawBbgChart("Bezugsgröße West", "Bezugsgröße Ost", "Durchschnittliche Steigerung West", "Durchschnittliche Steigerung Ost", false, ergebnisVerlauf, XColors.HotPink, XColors.Blue, true, false, false, true, false);
            }

            if (print_durch_eink)
            {
                if (curr_y >=
                    PdfConstants.page_height - PdfConstants.distance_border_bottom - 8)
                {
                    var selection = _pdfProducer;
                    PageOrientation portrait = PageOrientation.Portrait;
                    selection.AddPage(portrait);
                    curr_y = PdfConstants.distance_border_top;
                }
                ergebnisVerlauf = _svr.Ergebnisse.Durchschnittseinkommen;
                OutlineContainer outlineContainer = _pdfProducer.add_outline("Durchschnittliches Einkommen");
                // This is the only call with isBDUmschalterInfoRequired set to true, which lets
                // the 30-year row also appear for the second, inflation-adjusted series.
                // isWithInflation selects the Durchschnittseinkommen hint.
                DrawBbgChart("Durchschnittliches Einkommen", "Inflationsbereinigtes Einkommen", "Durchschnittliche Steigerung", "Durchschnittliche Steigerung (Inflationsbereinigt)", true, ergebnisVerlauf, XColors.HotPink, XColors.Blue, true, true, false, false, false);
            }

            if (print_svg_entw)
            {
                // The yearly GKV table is drawn with its own page breaks, and the y position it
                // returns replaces the cursor. Moving it up by 0.7 pulls the summary table closer
                // to the yearly table.
                curr_y = calcCurr_Y_Ergebnisse_GKV();
                curr_y -= 0.7;
                // First pass with print false only builds the summary table to measure its height.
                // If cursor plus that height would pass the bottom margin, a fresh page is started
                // so the table is never split.
                if (curr_y + print_Ergebnis_GKV(false) >
                    PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    var selection = _pdfProducer;
                    PageOrientation portrait = PageOrientation.Portrait;
                    selection.AddPage(portrait);
                    curr_y = PdfConstants.distance_border_top;
                }
                OutlineContainer outlineContainer = _pdfProducer.add_outline("Entwicklung GKV");
                // Second pass actually draws the summary; the cursor moves past it plus the
                // standard gap between tables.
                curr_y += print_Ergebnis_GKV() + PdfConstants.distance_between_tables;
            }

            if (print_b_ver)
            {
                if (curr_y >=
                    PdfConstants.page_height - PdfConstants.distance_border_bottom - 8)
                {
                    var selection = _pdfProducer;
                    PageOrientation portrait = PageOrientation.Portrait;
                    selection.AddPage(portrait);
                    curr_y = PdfConstants.distance_border_top;
                }
                OutlineContainer outlineContainer = _pdfProducer.add_outline("Verteilung der Bruttoverdienste");
                // This section has no fixed height check beyond the 8-unit test above; the chart
                // itself advances the cursor by a constant 8.5.
                print_Chart_Einkommensverteilung();
            }

            // Runs after all content has been drawn; the cover and table-of-contents flags read at
            // the top are passed on here.
            HeaderFooterCoverInfo headerFooterCoverInfo = new
                               HeaderFooterCoverInfo(print_deckblatt, print_inhaltsverzeichnis, "SV-Rechengrößen");
            _pdfProducer.CreateHeaderFooterCoverpage(_Einstellungen, _Fall, headerFooterCoverInfo, Assignment.keine, false);

            return _pdfProducer.getDrawingWrapper();
        }

        /// <summary>
        /// Converts the precomputed bar description into ChartData: each sequence becomes a BarLine
        /// with its converted color and legend text, each entry becomes a Bar with value and in-bar
        /// text, and the x-axis entries become labels.
        /// </summary>
        private void print_Chart_Einkommensverteilung()
        {
            BarChartDescription chart = _svr.Ergebnisse.EinkommensverteilungChart;

            ChartData data = new ChartData(chart);
            foreach (BarSequence sequence in chart.BarSequences)
            {
                BarLine barline =
                    new BarLine(BrushFactory.Convert(sequence.DefaultBackgroundColorVerlauf), sequence.BeschriftungLegende);
                foreach (BarEntry entry in sequence.EntriesList)
                {
                    barline.Add(new Bar(entry.Value, entry.TextinBalken));
                }
                data.AddBarLine(barline);
            }
            foreach (XAxisTextEntry entry in chart.XAxisSequence.EntriesList)
            {
                data.AddXLabel(entry.Value);
            }
            // The chart occupies x 3.8 to 18.5 and the band from 0.5 to 7.5 below the cursor, so
            // it is 7 units tall.
            XRect rectangle = new XRect(new XPoint(3.8, curr_y + 0.5), new XPoint(18.5, curr_y + 7.5));
            BarChart_ALT bar_0 = new
                                     BarChart_ALT(_Einstellungen, _pdfProducer.GetGFXLast(), rectangle, data, chart.Headline.Title, false);
            bar_0.Draw();

            TableNeu_NEU info = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), new List<double> { PdfConstants.table_width }
                                      , new XPoint(PdfConstants.distance_border_left, curr_y)
                                      , _pdfProducer.GetGFXLast(), PdfConstants.table_width);
            info.add_row();
            info.get_cell(1).text = chart.Quelle;
            info.get_cell(1).HAlign(HAlignment.Right);
            // The cursor moves by a fixed 8.5, which is the chart's lower edge at 7.5 plus 1 unit
            // of spacing, whatever the chart contains.
            curr_y += 8.5;
        }

        /// <summary>
        /// Builds the two-column GKV summary (13 and 2.1 wide) of average yearly increases since
        /// 1970 and over the last 20, 10 and 5 years. This is done for the maximum contribution and
        /// for the employee contribution rate. The height is returned whether or not print is set,
        /// which lets CreateReport measure the table before drawing it.
        /// </summary>
        private double print_Ergebnis_GKV(bool print = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), new List<double> { 13, 2.1 }
                                     , new XPoint(PdfConstants.distance_border_left, curr_y)
                                     , _pdfProducer.GetGFXLast(), PdfConstants.table_width);
            // An empty row serves as top spacing; the same trick separates the two groups further
            // down.
            table.add_row(); // Abstand
            table.add_row();
            table.get_cell(1).text = "Durchschnittliche Steigerung des Höchstbeitrages zur GKV seit 1970 p. a.:";
            table.get_cell(2).text = _svr.Ergebnisse.GKVDurchschnittlicheSteigerung.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = "Durchschnittliche Steigerung des Höchstbeitrages zur GKV der letzten 20 Jahre p. a.:";
            table.get_cell(2).text = _svr.Ergebnisse.GKVDurchschnittlicheSteigerung20.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = "Durchschnittliche Steigerung des Höchstbeitrages zur GKV der letzten 10 Jahre p. a.:";
            table.get_cell(2).text = _svr.Ergebnisse.GKVDurchschnittlicheSteigerung10.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = "Durchschnittliche Steigerung des Höchstbeitrages zur GKV der letzten 5 Jahre p. a.:";
            table.get_cell(2).text = _svr.Ergebnisse.GKVDurchschnittlicheSteigerung5.toProzentString(true);
            table.add_row(); // Abstand
            table.add_row();
            table.get_cell(1).text = _svr.Ergebnisse.GKVHinweis;
            // The note row is widened to 17.1 so its text can run past the 13-wide first column.
            table.get_cell(1).Width(17.1);
            table.add_row();
            table.get_cell(1).text = "Durchschnittliche Steigerung des AN-Beitragssatzes zur GKV seit 1970 p. a.:";
            table.get_cell(2).text = _svr.Ergebnisse.GKVANDurchschnittlicheSteigerung.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = "Durchschnittliche Steigerung des AN-Beitragssatzes zur GKV der letzten 20 Jahre p. a.:";
            table.get_cell(2).text = _svr.Ergebnisse.GKVANDurchschnittlicheSteigerung20.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = "Durchschnittliche Steigerung des AN-Beitragssatzes zur GKV der letzten 10 Jahre p. a.:";
            table.get_cell(2).text = _svr.Ergebnisse.GKVANDurchschnittlicheSteigerung10.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = "Durchschnittliche Steigerung des AN-Beitragssatzes zur GKV der letzten 5 Jahre p. a.:";
            table.get_cell(2).text = _svr.Ergebnisse.GKVANDurchschnittlicheSteigerung5.toProzentString(true);

            // RedIfNeg is applied to every cell, and the value column is then right-aligned and
            // set in bold.
            _pdfProducer.RedIfNeg(table.all);
            table.get_column(2).HAlign(HAlignment.Right).Font(PdfConstants.bold_font);
            if (print) table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen),
                                 true);

            // The height is taken from the built table after all rows exist, so the measuring pass
            // and the drawing pass return the same value.
            return table.GetHeight(-1);
        }

        /// <summary>
        /// Builds the eight-column yearly GKV table (widths 1, 2.2, 2.2, 2.2, 2.2, 2.3, 2.2, 2,
        /// summing to 16.3) from GKVJahre. It hands the row construction to draw_with_pagebreak as
        /// callbacks, and the y value that call returns becomes CreateReport's new cursor.
        /// </summary>
        private double calcCurr_Y_Ergebnisse_GKV()
        {
            TableNeu_NEU table =
                new
                  TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), new List<double> { 1, 2.2, 2.2, 2.2, 2.2, 2.3, 2.2, 2 }
                             , new XPoint(PdfConstants.distance_border_left, curr_y)
                             , _pdfProducer.GetGFXLast(), PdfConstants.table_width
                             , "Entwicklung GKV");

            // Headline callback: the spaces after hyphens give the renderer wrap points in narrow
            // columns, while the \r\n forces a line break. The row gets a medium bold font, bottom
            // and center alignment, and top and bottom borders.
            Action add_row_headline = delegate ()
                                    {
                                        table.add_row();
                                        table.get_cell(1).text = "Jahr";
                                        table.get_cell(2).text =
                                "mtl. Beitrags- bemessungs- grenze";
                                        table.get_cell(3).text = "durchschnittl. allgemeiner Beitragssatz";
                                        table.get_cell(4).text = "Höchstbeitrag zur KV";
                                        table.get_cell(5).text = "Beitragssatz Pflege- versicherung";
                                        table.get_cell(6).text = "Höchstbeitrags zur Pflege- versicherung";
                                        table.get_cell(7).text = "Gesamt-\r\nbeitrag";
                                        table.get_cell(8).text = "Steigerung\r\np. a.";
                                        table.row.Font(PdfConstants.medium_bold_font).VAlign(VAlignment.Bottom).
                            HAlign(HAlignment.Center).Set_Border_TB();
                                    };
            // Row callback for index i into GKVJahre. PVSatz is already text, while the other
            // numbers are formatted as euro or percent.
            Action<int> add_row = delegate (int i)
                                  {
                                      SVRechengroessenGKVJahr current =
                                _svr.Ergebnisse.GKVJahre[i];
                                      table.add_row();
                                      table.get_cell(1).text = current.Jahr.ToString();
                                      table.get_cell(2).text = current.BBG.toEuroString();
                                      table.get_cell(3).text = current.KVSatz.toProzentString(true);
                                      table.get_cell(4).text = current.KVBeitrag.toEuroString();
                                      table.get_cell(5).text = current.PVSatz;
                                      // A PVBeitrag of 0 leaves the long-term care cell empty
                                      // instead of showing a zero amount.
                                      if (current.PVBeitrag != 0)
                                          table.get_cell(6).text = current.PVBeitrag.toEuroString();
                                      table.get_cell(7).text = current.Summe.toEuroString();
                                      table.get_cell(8).text = current.Steigerung.toProzentString(true);
                                      // Even indices are shaded: rows 0, 2 and 4 get the theme's
                                      // odd-row color, while rows 1 and 3 keep the default
                                      // background. The blue or standard color follows
                                      // UseBlueTheme.
                                      if (i % 2 == 0)
                                      {
                                          foreach (Cell dummy in table.row)
                                              dummy.bg_color = _Einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor;
                                      }
                                      table.row.HAlign(HAlignment.Right);
                                  };
            // No footer row is added for this table.
            Action add_footer = delegate ()
                                {
                                };
            // Finalization callback: RedIfNeg over all cells, then the year column is centered
            // after the rows were right-aligned one by one.
            Action table_finalization = delegate ()
                                        {
                                            _pdfProducer.
                                RedIfNeg(table.all);
                                            table.get_column(1).HAlign(HAlignment.Center);
                                        };
            return table.draw_with_pagebreak(add_row_headline, add_row, add_footer, table_finalization
                                           , _svr.Ergebnisse.GKVJahre.Count, _pdfProducer, curr_y
                                           , cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), 1, false, true, 50, null);
        }

        /// <summary>
        /// Draws one section as a 3D bar chart on the left, with an optional legend under it and a
        /// growth-rate table on the right. A full-width hint is placed below, and curr_y is
        /// advanced past all of it. The bars come from ein_SVR_Verlauf.DiagrammDaten, and the table
        /// shows 30-, 20-, 10-, 5- and 3-year rates for one or two series.
        /// </summary>
        internal void DrawBbgChart(string label_wert1
                                 , string label_wert2
                                 , string label_steigerung_text_1
                                 , string label_steigerung_text_2
                                 , bool isBDUmschalterInfoRequired
                                 , SVRechengroessenErgebnisVerlauf ein_SVR_Verlauf
                                 , XColor TheColorWert1
                                 , XColor TheColorWert2
                                 , bool isWithBar
                                 , bool isWithInflation
                                 , bool isBBGModus
                                 , bool isBundeslaenderVerlauf
                                 , bool isknappschaft)
        {
            bool has_second_value = true;
            // Only an exact empty string marks a single-series chart; a null label would still
            // count as having a second series.
            if (label_wert2 == "")
                has_second_value =
                    false;
            BarChartDescription desc = ein_SVR_Verlauf.DiagrammDaten;
            ChartData data = new ChartData(desc);
            foreach (BarSequence sequence in desc.BarSequences)
            {
                BarLine barline = new
                                      BarLine(BrushFactory.Convert(sequence.DefaultBackgroundColorVerlauf), sequence.BeschriftungLegende);
                foreach (BarEntry entry in sequence.EntriesList)
                {
                    barline.Add(new Bar(entry.Value, entry.TextinBalken));
                }
                data.AddBarLine(barline);
            }
            foreach (XAxisTextEntry entry in desc.XAxisSequence.EntriesList)
            {
                data.AddXLabel(entry.Value);
            }

            data.headline_font = PdfConstants.bold_font;

            // Chart
            XRect rectangle = new XRect(new XPoint(3.0, curr_y + 1.0), new XPoint(13, curr_y + 6.5));
            XRect rectangle_for_legend = new XRect(new XPoint(rectangle.Left + 0.0, rectangle.Bottom + 0.9), new
                                               XPoint(rectangle.Right + 7.0, rectangle.Bottom + 3.1));
            DreiDBarChartAlt dreiD_bar_0 = new DreiDBarChartAlt(_Einstellungen, _pdfProducer.GetGFXLast(), rectangle, data, ein_SVR_Verlauf.Titel, 1.2);
            Legend_NEU legend_0 = new Legend_NEU(_Einstellungen, _pdfProducer.GetGFXLast(), rectangle_for_legend
                                               , data, 3, Legend_NEU.legend_style.normal, 1);
            dreiD_bar_0.Draw();
            // The legend is built in every case but drawn only when isWithBar is true, which every
            // call in CreateReport passes.
            if (isWithBar)
                legend_0.Draw();

            // Wertetabelle
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), new List<double> { 4.5, 1.5 }
                                     , new XPoint(13.5, curr_y)
                                     , _pdfProducer.GetGFXLast(), PdfConstants.table_width);
            table.add_row();
            table.get_cell(1).text = label_steigerung_text_1;
            table.get_cell(1).Font(PdfConstants.bold_font).Width(6);
            // A 30-year growth of exactly 0 is treated as absent, so that row is left out rather
            // than showing 0 %.
            if (ein_SVR_Verlauf.WertSteigerung30 != 0)
            {
                table.add_row();
                table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung30;
                table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung30.toProzentString(true);
            }
            table.add_row();
            table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung20;
            table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung20.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung10;
            table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung10.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung5;
            table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung5.toProzentString(true);
            table.add_row();
            table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung3;
            table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung3.toProzentString(true);

            // The second block reuses the first series' row labels but takes the values with the
            // _2 suffix, after one empty spacer row.
            if (has_second_value) // für BBG, Bezugsgöße
            {
                table.add_row();// Abstand
                table.add_row();
                Cell cdummy6 = table.get_cell(1);
                cdummy6.text = label_steigerung_text_2;
                cdummy6.Font(PdfConstants.bold_font).Width(6);

                // The second series' 30-year row needs both the flag and a nonzero value; only the
                // Durchschnittliches Einkommen call sets the flag.
                if (isBDUmschalterInfoRequired && ein_SVR_Verlauf.WertSteigerung30_2 != 0)
                {
                    table.add_row();
                    table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung30;
                    table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung30_2.toProzentString(true);
                }
                table.add_row();
                table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung20;
                table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung20_2.toProzentString(true);
                table.add_row();
                table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung10;
                table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung10_2.toProzentString(true);
                table.add_row();
                table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung5;
                table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung5_2.toProzentString(true);
                table.add_row();
                table.get_cell(1).text = ein_SVR_Verlauf.BeschriftungSteigerung3;
                table.get_cell(2).text = ein_SVR_Verlauf.WertSteigerung3_2.toProzentString(true);
            }

            _pdfProducer.RedIfNeg(table.all);
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), true);

            // Advances past the chart: 5.5 for the box height plus 3, so the cursor moves 8.5
            // whether or not the second block made the value table taller.
            curr_y += (rectangle.Height + 3);

            // The hint flags are checked in order and a later true flag overrides an earlier one;
            // with none set, the hint stays empty and an empty row is drawn.
            string hint = "";
            if (isBBGModus)
                hint = _svr.Ergebnisse.BBG_SV.Hinweis;
            if (isBundeslaenderVerlauf)
                hint = _svr.Ergebnisse.Bezugsgroesse.Hinweis;
            if (isWithInflation)
                hint = _svr.Ergebnisse.Durchschnittseinkommen.Hinweis;
            if (isknappschaft)
                hint = _svr.Ergebnisse.BBG_Knappschaft.Hinweis;

            // Hinweis unter der ersten Tabelle
            table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), new List<double> {
                             PdfConstants.table_width
                          }
                                      , new XPoint(PdfConstants.distance_border_left, curr_y - 0.5)
                                      , _pdfProducer.GetGFXLast(), PdfConstants.table_width);
            table.add_row();
            table.get_cell(1).text = hint;
            table.get_cell(1).Font(PdfConstants.not_so_small_font);
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen),
                      true);

            // The hint's drawn height is added, so the next section starts right below the hint.
            curr_y += table.GetHeight(-1);
        }

        /// <summary>
        /// Builds a five-column comparison table (7.5 plus four of 2.4, 17.1 in total) for the
        /// years RG and RG2 and draws it with page breaks. The y value from draw_with_pagebreak is
        /// returned.
        /// </summary>
        private double print_Rechengroessen_Tabelle(string headline
                                                  , List<SVRechengroeßenZeile> rows
                                                  , OutlineContainer outline
                                                  , bool showDisclaimer = false)
        {
            TableNeu_NEU table =
                new
                  TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), new List<double> { 7.5, 2.4, 2.4, 2.4, 2.4 }
                             , new XPoint(PdfConstants.distance_border_left, curr_y)
                             , _pdfProducer.GetGFXLast(), PdfConstants.table_width
                             , headline);
            // When an outline container is given, the table's headline is registered under the
            // current page number before drawing, so the entry points to the page where the table
            // starts.
            if (outline != null)
                outline.Add(table.headline, _pdfProducer.CurrPageNumber);
            table.sv_rechengroessen_modus = true;

            // Headline callback: column 1 stays empty, columns 2 and 3 carry the two calculation
            // years, and the row uses the configured heading color in bold.
            Action add_row_headline = delegate ()
                                    {
                                        table.add_row();
                                        table.get_cell(2).text = _svr.Ergebnisse.RG.Jahr.ToString();
                                        table.get_cell(3).text = _svr.Ergebnisse.RG2.Jahr.ToString();
                                        table.get_cell(4).text = "Differenz";
                                        table.get_cell(5).text = "Ø Steige-\r\nrung p. a.";
                                        table.row.FgColor(XColorConverter.ConvertColor(_Einstellungen.Optionen.DruckUeberschriftFarbe));
                                        table.row.Font(PdfConstants.bold_font);
                                    };
            // Row callback for rows[i]: the description is bold when IsBold is set, and the
            // difference cell turns red when Differenz is below zero, alongside the general
            // RedIfNeg pass in finalization.
            Action<int> add_row = delegate (int i)
                                  {
                                      SVRechengroeßenZeile current = rows[i];
                                      table.add_row();
                                      table.get_cell(1).Text(current.Beschreibung);
                                      if (current.IsBold)
                                          table.get_cell(1).Font(PdfConstants.bold_font);
                                      table.get_cell(2).text = current.Wert1String();
                                      table.get_cell(3).text = current.Wert2String();
                                      table.get_cell(4).text = current.WertDiffString();
                                      if (current.Differenz < 0)
                                          table.get_cell(4).fg_color = XColors.Red;
                                      table.get_cell(5).text = current.Steigerung.toProzentString(true);
                                  };
            // The disclaimer row is added only when showDisclaimer is true, widened to the full
            // table width.
            Action add_footer = delegate ()
                                {
                                    if (showDisclaimer)
                                    {
                                        table.add_row();
                                        table.get_cell(1).Font(PdfConstants.bold_font).Width(PdfConstants.table_width).text = "Alle Angaben erfolgen trotz größter Sorgfalt ohne Gewähr.";
                                    }
                                };
            // Finalization callback: all cells are bottom-aligned so wrapped descriptions line up
            // with their values, and the four numeric columns are right-aligned before RedIfNeg.
            Action table_finalization = delegate ()
                                        {
                                            table.all.VAlign(VAlignment.Bottom);
                                            table.get_column(2).HAlign(HAlignment.Right);
                                            table.get_column(3).HAlign(HAlignment.Right);
                                            table.get_column(4).HAlign(HAlignment.Right);
                                            table.get_column(5).HAlign(HAlignment.Right);
                                            _pdfProducer.RedIfNeg(table.all);
                                        };
            return table.draw_with_pagebreak(add_row_headline, add_row, add_footer, table_finalization
                                           , rows.Count, _pdfProducer, curr_y
                                           , cPDFWrapper_NEU_Derived.GetDWrapperOptions(_Einstellungen.Optionen), 1, false, true, 50, null);
        }
    }
}
