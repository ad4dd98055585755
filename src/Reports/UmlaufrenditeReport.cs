/*
 * When the "Umlaufrendite Grafik" option is set, this renders one landscape PDF page charting the
 * Umlaufrendite series from 1970 on, with optional inflation, Höchstrechnungszins and
 * guarantee-level lines, a headline, step annotations, a legend and a source line. In every case
 * it then adds the header, footer and optional cover through the shared PDF wrapper. A caller
 * constructs the report from Daten and Einstellungen, either letting it create and prepare its own
 * cPDFWrapper_NEU_Derived or passing one in, and then calls Build with a print object. Build
 * copies option flags and input switches into fields, adds the page and calls AddUmlaufrendite,
 * which draws onto the wrapper's last graphics context. AddUmlaufrendite therefore depends on
 * Build having just added that page. Build returns the wrapper's DWrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;

namespace Reports
{
    /// <summary>
    /// Holds one report's inputs and drawing state: the constructors fill the case, inputs,
    /// settings and wrapper, Build fills the rest, and AddUmlaufrendite reads them all.
    /// </summary>
    internal sealed class UmlaufrenditeReport
    {
        /// <summary>
        /// Set by Build from its argument; supplies the option names tested there and the filename
        /// that may be defaulted.
        /// </summary>
        private Finanzplaner.PDFGenerator.umlaufrendite_print_object m_o_Umlaufrendite_print_object;
        /// <summary>
        /// Owns the PDF pages; every table, chart and legend here draws on its most recent page
        /// through GetGFXLast.
        /// </summary>
        private Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived g_cPDFWrapper;
        private Finanzplaner.Kundenverwaltung.Fall fall;
        private UmlaufRenditeEingaben umlaufrenditeeingaben;
        /// <summary>
        /// These three flags are copied from umlaufrenditeeingaben in Build before AddUmlaufrendite
        /// runs, and decide which optional lines and texts are drawn.
        /// </summary>
        private bool garantie_zeigen;
        private bool inflationsrate_zeigen;
        private bool hoeruf_zeigen;
        /// <summary>
        /// Build resets this to the top border before drawing; the chart table is placed one unit
        /// below it.
        /// </summary>
        private double y_pos;
        private Einstellungen einstellungen;
        /// <summary>
        /// Creates and prepares a wrapper of its own with the report's author and title strings, so
        /// nothing else is needed before Build.
        /// </summary>
        internal UmlaufrenditeReport(Daten daten, Einstellungen einst)
        {
            fall = daten.Fall;
            umlaufrenditeeingaben = daten.UmlaufRenditeEingaben;
            einstellungen = einst;
            g_cPDFWrapper = new Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived(einstellungen.Optionen, Finanzplaner.PDFGenerator.PrintHelpers.getResourcesAssembly());
            g_cPDFWrapper.PreparePDF("Musterberatung AG", "Umlaufrendite");
        }
        /// <summary>
        /// Uses the caller's wrapper as is and does not call PreparePDF on it, so the page is added
        /// to whatever document that wrapper already holds.
        /// </summary>
        internal UmlaufrenditeReport(Daten daten, Einstellungen einst, Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived PDF_WRAPPER)
        {
            fall = daten.Fall;
            umlaufrenditeeingaben = daten.UmlaufRenditeEingaben;
            einstellungen = einst;
            g_cPDFWrapper = PDF_WRAPPER;
        }
        internal DWrapper Build(umlaufrendite_print_object umlaufrendite)
        {
            this.m_o_Umlaufrendite_print_object = umlaufrendite;
            // Options are matched by these exact strings: "Deckblatt" is passed on to the cover
            // setup, "Umlaufrendite Grafik" decides whether the chart page is drawn.
            bool b_Deckblatt = m_o_Umlaufrendite_print_object.is_option_set("Deckblatt");
            bool b_grafik = m_o_Umlaufrendite_print_object.is_option_set("Umlaufrendite Grafik");
            // The default filename is applied only when Filename is null, in which case the inner
            // whitespace test always holds; an empty or whitespace name already set passes through
            // unchanged.
            if (m_o_Umlaufrendite_print_object.Filename == null)
            {
                if (String.IsNullOrWhiteSpace(m_o_Umlaufrendite_print_object.Filename))
                {
                    m_o_Umlaufrendite_print_object.Filename = m_o_Umlaufrendite_print_object.DefaultFilename;
                }
            }
   
            // AddUmlaufrendite takes no parameters, so these switches must be stored in fields
            // here first.
            hoeruf_zeigen = umlaufrenditeeingaben.EntwicklungHoechstrechnungszins;
            inflationsrate_zeigen = umlaufrenditeeingaben.InflationsrateZeigen;
            // Any GarantieNiveau other than keins counts as a guarantee level to draw.
            garantie_zeigen = umlaufrenditeeingaben.GarantieNiveau != eGarantieNiveau.keins;
            // Must be set before AddUmlaufrendite, which places the chart table at y_pos + 1.
            y_pos = PdfConstants.distance_border_top;
            // Without the graphic option no page is added and nothing is drawn, but the header,
            // footer and cover call below still runs.
            if (b_grafik)
            {
                // AddPage has to come before AddUmlaufrendite, because all of its drawing goes to
                // GetGFXLast, which is this new landscape page.
                g_cPDFWrapper.AddPage(PdfSharp.PageOrientation.Landscape);
                AddUmlaufrendite();
            }
            HeaderFooterCoverInfo o_info = new HeaderFooterCoverInfo(b_Deckblatt, "Umlaufrendite");
            // A case with exactly two persons maps to Assignment.Beide; any other count maps to
            // keine.
            g_cPDFWrapper.CreateHeaderFooterCoverpage(einstellungen, fall, o_info, fall.AnzahlPersonen == 2 ? Assignment.Beide : Assignment.keine, false);
            return g_cPDFWrapper.getDrawingWrapper();
        }
        private void AddUmlaufrendite()
        {
            // One-column table spanning the landscape width; its single row becomes the chart
            // area.
            Finanzplaner.PdfSharp.TableNeu_NEU table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left, Y = y_pos + 1 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);
            Finanzplaner.UmlaufRendite o_UmlaufRendite = new Finanzplaner.UmlaufRendite();
            // The series is fetched whole, including points before 1970; only those from 1970 on
            // are plotted below.
            List<DatenPunkt> liste = o_UmlaufRendite.GetWerte();

            OutlineContainer root_outline = g_cPDFWrapper.add_outline("Umlaufrendite Grafik");
            table.add_row();
            // Row height comes from the portrait table width constant minus 2 and sets the chart's
            // height on the landscape page.
            table.row_height = PdfConstants.table_width - 2;

            table.set_chart_row();
            XRect _charts_rect = table.get_chart_row_rect();
            // The chart rectangle is the row rectangle inset by 1.2 on the left, 0.8 on the right
            // and 2 at the bottom, with the top unchanged.
            XRect _rect = new XRect(new XPoint(_charts_rect.Left + 1.2, _charts_rect.Top), new XPoint(_charts_rect.Right - 0.8, _charts_rect.Bottom - 2));

            Finanzplaner.PdfSharp.ChartData chartData = new Finanzplaner.PdfSharp.ChartData();
            // Four lines are built, but only the Umlaufrendite line is always added to the chart;
            // the other three are added by flag after the loops.
            Finanzplaner.PdfSharp.Line line = new Finanzplaner.PdfSharp.Line(XColors.Red, "Umlaufrendite");
            Finanzplaner.PdfSharp.Line line_inflation = new Finanzplaner.PdfSharp.Line(XColors.LightBlue, "inflationsrate");
            Finanzplaner.PdfSharp.Line line2 = new Finanzplaner.PdfSharp.Line(XColors.Blue, "Höchstrechnungszins");
            // The label embeds the level from the converter, formatted by double.ToString in the
            // current culture.
            Finanzplaner.PdfSharp.Line lineGarantie = new Finanzplaner.PdfSharp.Line(XColors.SeaGreen, "Garantieniveau " + Finanzplaner.GarantieNiveauConverter.Convert2Double(umlaufrenditeeingaben.GarantieNiveau).ToString() + " %");

            DateTime firstdate = new DateTime();
            // The first and last elements are read here, so an empty series throws at this point.
            firstdate = liste[0].Date;
            DateTime lastdate = liste[liste.Count - 1].Date;
            List<int> fillemptyarea = new List<int>();
            // Inflation values come from a separate monthly series and are filtered on their own,
            // so their count is not tied to liste.
            List<DatenPunktCompact> liste_inflationsrate = new Finanzplaner.Verbraucherpreisindex().GetWerte(eInflationswerteTyp.Monatswerte);
            DateTime garantieStartDate = Finanzplaner.GarantieNiveauConverter.GetStartDate(umlaufrenditeeingaben.GarantieNiveau);
            double garantieWert = Finanzplaner.GarantieNiveauConverter.Convert2Double(umlaufrenditeeingaben.GarantieNiveau);
            // Start dates before 1 May 1956 are raised to that date. Because only points from 1970
            // on are plotted, any start date before 1970, clamped or not, gives the full level at
            // every plotted point.
            if(garantieStartDate < new DateTime(1956,5,1))
            {
                garantieStartDate = new DateTime(1956, 5, 1);
            }
            foreach (DatenPunkt a in liste)
            {
                // Keeps one chart position per point from January 1970 on; each pass adds one
                // value to each built line and exactly one X label, keeping labels and values
                // index-aligned.
                if (a.Date.Year >= 1970)
                {
                    line.Add(a.Wert);
                    // Step1 of each point feeds the Höchstrechnungszins line.
                    line2.Add(a.Step1);
                    if (garantie_zeigen)
                    {
                        // Points before the guarantee start plot 0 and later ones plot the level;
                        // with a 2015 start, every month from 1970 to 2014 plots 0.
                        double wert = a.Date < garantieStartDate ? 0:garantieWert;
                        lineGarantie.Add(wert);
                    }
                    // The else below binds, across the blank lines, to the Month == 1 test, so the
                    // last point always gets an empty label, even when it falls in January of an
                    // odd year.
                    if(a.Date == liste[liste.Count-1].Date) chartData.AddXLabel("");
                    else
                    

                    if (a.Date.Month == 1)
                    {
                        // Only January of odd years is labelled: January 1971 gives "01.1971",
                        // January 1972 an empty label, so year labels appear every two years.
                        if (a.Date.Year % 2 != 0)
                        {
                            chartData.AddXLabel("01." + Convert.ToString(a.Date.Year));
                            
                        }
                        else
                        {
                            chartData.AddXLabel("");
                        }
                    }
                    else
                    {
                        chartData.AddXLabel("");
                    }
                }
            }
            foreach (var a in liste_inflationsrate)
            {
                var b = a;
                // Same 1970 cutoff as above, tested on the full date; negative monthly rates are
                // plotted as 0 by Math.Max.
                if (b.Date >= new DateTime(1970, 01, 01))
                {
                    // wir müssen die inflationsrate hier aber auch darstellen!
                    line_inflation.Add(Math.Max(b.Wert, 0));
                }
            }
            // Two indices, the first and last of the whole liste, passed with the fill colour to
            // SetFillArea.
            fillemptyarea.Add(0);
            fillemptyarea.Add(liste.Count - 1);
            // Lines are handed over in this order, with the Umlaufrendite line always first.
            chartData.AddLine(line);
            if (inflationsrate_zeigen) chartData.AddLine(line_inflation);
            if (hoeruf_zeigen) chartData.AddLine(line2);
            if (garantie_zeigen) chartData.AddLine(lineGarantie);
            // These switches are set on chartData before the chart object is built from it below.
            chartData.force_drawing_every_label = true;
            chartData.draw_lines_for_empty_labels = false;
            chartData.draw_x_labels_direct_under_small_lines = true;
            chartData.pen_thickness = 0.05;
            chartData.draw_line_points_left_of_bar = false;
            chartData.smooth_mode_percentage = 0.01;
            chartData.transparent_background = false;
            chartData.draw_small_lines = true;
            chartData.ignore_first_points_in_line_if_zero = true;


            // The chart draws into the inset rectangle on the current page.
            Finanzplaner.PdfSharp.BarChart_ALT chart = new Finanzplaner.PdfSharp.BarChart_ALT(einstellungen, g_cPDFWrapper.GetGFXLast(), _rect, chartData);
            XColor farbe = new XColor();
            // The fill colour works out to R 251, G 155, B 155, a light red.
            farbe.R = 251;
            farbe.G = 255 - 100;
            farbe.B = 255 - 100;
            chart.SetFillArea(fillemptyarea, farbe);
            chart.Draw();
            // The chart's table is drawn borderless after the chart, over the same row.
            table._draw_border = false;
            table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

            // The variable table is reused for each text block: this one sits half a unit above
            // the top border and carries the two-line centred headline.
            table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
             new List<double>() { PdfConstants.table_width_quer },
               new XPoint() { X = PdfConstants.distance_border_left, Y = PdfConstants.distance_border_top - 0.5 },
               g_cPDFWrapper.GetGFXLast(),
               PdfConstants.table_width_quer);

            table.add_row();
            var textCell = table.get_cell(1).Text("Entwicklung der Umlaufrenditen inländischer Inhaberschuldverschreibungen\r\nund des Höchstrechnungszinses seit 1970").HAlign(HAlignment.Center).Font(PdfConstants.headline_font);

            table._draw_border = false;
            table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

            // Each annotation is a borderless one-row table at a fixed offset from the left border
            // and the landscape page height. Positions and rates are literal text, not derived
            // from Step1 or the chart rectangle, so they must be moved or rewritten by hand if the
            // data or chart area changes.
            if (hoeruf_zeigen)
            {
                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 1, Y = PdfConstants.page_height_quer - 5.8 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);

                table.add_row();
                // Blue, like line2, which carries the Höchstrechnungszins values.
                table.get_cell(1).Text("Entwicklung des Höchstrechnungszinses in Deutschland").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);



                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 8.6, Y = PdfConstants.page_height_quer - 6.4 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);

                table.add_row();
                // Placed at left border + 8.6 and page height - 6.4; the following labels step
                // further right at their own fixed offsets.
                table.get_cell(1).Text("vor Juli 1986 3,00 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 12.1, Y = PdfConstants.page_height_quer - 7.0 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);

                table.add_row();
                table.get_cell(1).Text("ab Juli 1986 3,50 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                    new List<double>() { PdfConstants.table_width_quer },
                      new XPoint() { X = PdfConstants.distance_border_left + 15, Y = PdfConstants.page_height_quer - 7.5 },
                      g_cPDFWrapper.GetGFXLast(),
                      PdfConstants.table_width_quer);

                table.add_row();
                table.get_cell(1).Text("ab Juli 1994 4,00 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 16.1, Y = PdfConstants.page_height_quer - 6.15 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);

                table.add_row();
                // Same pattern as the other labels, here at left border + 16.1 and page height -
                // 6.15.
                table.get_cell(1).Text("ab Juli 2000 3,25 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 16.9, Y = PdfConstants.page_height_quer - 5.6 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);

                table.add_row();
                table.get_cell(1).Text("ab Januar 2004 2,75 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 19.4, Y = PdfConstants.page_height_quer - 5.1 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);

                table.add_row();
                table.get_cell(1).Text("ab Juli 2007 2,25 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 20.7, Y = PdfConstants.page_height_quer - 4.55 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);

                table.add_row();
                table.get_cell(1).Text("ab Jan 2012 1,75 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);




                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 21.6, Y = PdfConstants.page_height_quer - 4 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);
                table.add_row();
                table.get_cell(1).Text("ab Jan 2015 1,25 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

                table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                 new List<double>() { PdfConstants.table_width_quer },
                   new XPoint() { X = PdfConstants.distance_border_left + 22.2, Y = PdfConstants.page_height_quer - 3.6 },
                   g_cPDFWrapper.GetGFXLast(),
                   PdfConstants.table_width_quer);

                table.add_row();
                // Last annotation, at left border + 22.2 and page height - 3.6.
                table.get_cell(1).Text("ab Jan 2017 0.9 %").FgColor(XColors.Blue);
                table._draw_border = false;
                table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            }
            // The legend rectangle uses absolute page coordinates, (3,19) to (18,20), not
            // PdfConstants.
            XRect legende_rect = new XRect(new XPoint(3, 19), new XPoint(18, 20));

            // Built from the same chartData, so it covers only the lines added above.
            new Finanzplaner.PdfSharp.Legend_NEU(einstellungen, g_cPDFWrapper.GetGFXLast(), legende_rect, chartData, 3, Finanzplaner.PdfSharp.Legend_NEU.legend_style.normal).Draw();

            // The source line sits 8.5 units left of the landscape page's right edge and 2.05
            // above its bottom.
            table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                new List<double>() { PdfConstants.table_width_quer },
                  new XPoint() { X = PdfConstants.page_width_quer - 8.5, Y = PdfConstants.page_height_quer - 2.05 },
                  g_cPDFWrapper.GetGFXLast(),
                  PdfConstants.table_width_quer);
            // Only this table sets isQuerformat.
            table.isQuerformat = true;

            table.add_row();
            table.get_cell(1).Text("Quelle: Deutsche Bundesbank, GDV");
            table._draw_border = false;
            table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

        }
    }
}
