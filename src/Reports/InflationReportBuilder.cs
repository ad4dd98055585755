/*
 * Builds the inflation-adjustment PDF report. The constructor runs the InflationsAusgleich
 * calculation once, and BuildDocument lays out a headline, an optional year table, an optional
 * five-line chart and an optional notice on a new cPDFWrapper_NEU_Derived. The private create_*
 * methods share the wrapper and the vertical cursor y: each places its element at the current y
 * and returns the height it takes, so BuildDocument can move y down after each one. For the chart
 * and the notice, BuildDocument first calls the method with render false to measure it, starts a
 * new page if the element would cross the bottom margin, and then calls it again to draw. The
 * wrapper must exist before any create_* call, because each one draws into its last graphics
 * context.
 */
#region

using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner.TabellenRechner;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

#endregion

namespace Reports
{
    internal sealed class InflationReportBuilder
    {
        /// <summary>
        /// The calculator is created with the builder and given its inputs only in the constructor.
        /// </summary>
        private readonly InflationsAusgleich rechner = new InflationsAusgleich();
        private TabellenRechnerEingaben eingaben;
        private TabellenRechnerErgebnisse ergebnisse;
        private cPDFWrapper_NEU_Derived wrapper;
        private Einstellungen _einstellungen;
        private Finanzplaner.Kundenverwaltung.Fall _fall;
        /// <summary>
        /// Current vertical drawing position on the current page. Every create_* method reads it as
        /// its top edge, and BuildDocument resets it to distance_border_top whenever a page is
        /// added.
        /// </summary>
        private double y;

        #region Initialization and main functions

        /// <summary>
        /// Berechnen runs only here, so every later BuildDocument call renders these same results.
        /// Calling it several times does not recalculate.
        /// </summary>
        internal InflationReportBuilder(Daten daten, Einstellungen einstellungen)
        {
            _fall = daten.Fall;
            _einstellungen = einstellungen;
            this.eingaben = this.rechner.Eingaben = daten.Inflationsausgleich;
            this.rechner.Berechnen();
            this.ergebnisse = this.rechner.Ergebnisse;
        }

        /// <summary>
        /// Option names are looked up by their exact text, including "Wichtiger Hinsweis". If an
        /// option is not set, its section is left out.
        /// </summary>
        internal DWrapper BuildFromPrintObject(inflationsausgleich_print_object print_obj)
        {
            var show_tabelle = print_obj.is_option_set("Tabelle");
            var nur_bereich_druck = print_obj.is_option_set("Nur Bereich um Auswahl drucken");
            var diagramm = print_obj.is_option_set("Diagramm");
            var wichtiger_hinweis = print_obj.is_option_set("Wichtiger Hinsweis");
            // Only the filename is changed here. It gets the default when none was given, and the
            // document itself is built without it.
            if (print_obj.Filename == null) print_obj.Filename = print_obj.DefaultFilename;
            return BuildDocument(show_tabelle, nur_bereich_druck, diagramm, wichtiger_hinweis);
        }

        /// <summary>
        /// Each call starts a new wrapper and resets y, so repeated calls produce separate
        /// documents instead of adding pages to an earlier one.
        /// </summary>
        internal DWrapper BuildDocument(
            bool show_tabelle = true,
            bool nur_bereich_druck = true,
            bool diagramm = true,
            bool wichtiger_hinweis = true)
        {
            // The partial-range print is a form of the table, so asking for it turns the table on
            // even if the table option was off.
            if (nur_bereich_druck) show_tabelle = true;

            this.y = PdfConstants.distance_border_top;
            wrapper = new cPDFWrapper_NEU_Derived(_einstellungen.Optionen, PrintHelpers.getResourcesAssembly());

            wrapper.PreparePDF("Beispielfirma AG", "Inflationsausgleich");
            wrapper.AddPage();
            this.y = PdfConstants.distance_border_top;
            this.y -= 0.6; //Abstand vor der Zeitleiste
            // The headline is drawn at the shifted y, and its height plus the table gap moves the
            // cursor down. The next line then pulls the first section up by 1.2.
            this.y += create_empty_table() + PdfConstants.distance_between_tables;
            this.y -= 1.2;

            if (show_tabelle)
            {
                // The result is assigned, not added. draw_with_pagebreak returns an absolute y,
                // which may be on a later page after page breaks.
                this.y = create_table(nur_bereich_druck);
            }

            if (diagramm)
            {
                // Measuring pass. For example, with y at 20 and a usable limit of 26, 20 + 7 = 27
                // goes past it, so the chart moves to a new page.
                if (this.y + create_diagramm(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    wrapper.AddPage();
                    this.y = PdfConstants.distance_border_top;
                }

                // Drawing pass at the checked y. Its returned height plus the gap becomes the
                // start of the notice.
                this.y += create_diagramm() + PdfConstants.distance_between_tables;
            }

            if (wichtiger_hinweis)
            {
                if (this.y + create_wichtiger_hinweis(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    wrapper.AddPage();
                    this.y = PdfConstants.distance_border_top;
                }

                this.y += create_wichtiger_hinweis() + PdfConstants.distance_between_tables;
            }

            // Header, footer and cover are added last, after all pages exist, using default
            // HeaderFooterCoverInfo.
            var hfci = new HeaderFooterCoverInfo();
            wrapper.CreateHeaderFooterCoverpage(_einstellungen, _fall, hfci, Assignment.keine, false);
            return wrapper.getDrawingWrapper();
        }

        #endregion

        #region creating elements

        /// <summary>
        /// Draws the headline "Inflationsausgleich" as a borderless one-row, one-column table. With
        /// render false the table is still built at y, but only its height is returned.
        /// </summary>
        private double create_empty_table(bool render = true)
        {
            var tbl = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), new List<double> {16.5}, new XPoint(PdfConstants.distance_border_left, this.y), wrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            tbl.add_row();
            tbl.get_cell(1).text = "Inflationsausgleich";
            tbl.get_cell(1).font = PdfConstants.headline_font;
            tbl._draw_border = false;

            if (render)
            {
                tbl.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            }

            return tbl.GetHeight();
        }

        /// <summary>
        /// Plots one line for each of the five inflation rates, Details1 to Details5, with one
        /// point per result year. The chart is 12 wide and 6 high, starting at x 3, and the legend
        /// sits 0.5 to its right.
        /// </summary>
        private double create_diagramm(bool render = true)
        {
            var chart = new ChartData();

            var line0 = new Line(XColors.Black, "Inflationsrate " + eingaben.Details1.Rendite.toProzentString());
            var line1 = new Line(XColors.Gray, "Inflationsrate " + eingaben.Details2.Rendite.toProzentString());
            var line2 = new Line(XColors.Yellow, "Inflationsrate " + eingaben.Details3.Rendite.toProzentString());
            var line3 = new Line(XColors.Pink, "Inflationsrate " + eingaben.Details4.Rendite.toProzentString());
            var line4 = new Line(XColors.Orange, "Inflationsrate " + eingaben.Details5.Rendite.toProzentString());

            // Each year adds one value to every line and one x label, so all five lines have as
            // many points as there are labels.
            foreach (var el in ergebnisse.Jahre)
            {
                line0.Add(el.Ergebnis1, false);
                line1.Add(el.Ergebnis2, false);
                line2.Add(el.Ergebnis3, false);
                line3.Add(el.Ergebnis4, false);
                line4.Add(el.Ergebnis5, false);
                chart.AddXLabel(el.Jahr.ToString());
            }

            chart.AddLine(line0);
            chart.AddLine(line1);
            chart.AddLine(line2);
            chart.AddLine(line3);
            chart.AddLine(line4);

            var rect = new XRect(new XPoint(3, this.y), new XPoint(3 + 12, this.y + 6));

            var charty = new BarChart_ALT(_einstellungen, wrapper.GetGFXLast(), rect, chart, "Diagramm", false, 0);
            var legendy = new VLegend(wrapper.GetGFXLast(), new XPoint(rect.Right + 0.5, rect.Top), 4.4, chart, _einstellungen);

            if (render)
            {
                // The outline entry is added only when drawing, so the measuring pass leaves no
                // bookmark.
                var o = wrapper.add_outline("Diagramm");
                charty.Draw();
                legendy.Draw();
            }

            // A fixed height of the 6-high chart plus 1 spacing, whatever the data.
            // BuildDocument's page check relies on this figure.
            return 7;
        }

        private bool is_blank(List<double> list)
        {
            return list.Any(el => el != 0);
        }

        /// <summary>
        /// Builds the year table with one Jahr column and five result columns, one for each rate.
        /// It is laid out by draw_with_pagebreak through four callbacks: header, one row per year,
        /// closing rows and a final pass. The method returns the y value that call returns.
        /// </summary>
        private double create_table(bool nur_bereich_druck, bool render = true)
        {
            // AuswahlZeile is treated as zero-based, so selectedYear is one-based; below it is
            // compared with Jahr, which assumes the year numbers in ergebnisse.Jahre start at 1.
            var selectedYear = eingaben.AuswahlZeile + 1;
            var font8B = new XFont("Arial", 8, XFontStyle.Bold, new XPdfFontOptions(PdfFontEncoding.Unicode));
            var spaltenbreite = 3.13;
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), new List<double> { 1.5, spaltenbreite, spaltenbreite, spaltenbreite, spaltenbreite, spaltenbreite }, new XPoint(PdfConstants.distance_border_left, this.y), wrapper.GetGFXLast(), PdfConstants.table_width, "", false);

            var years = ergebnisse.Jahre;
            if (nur_bereich_druck)
            {
                // A selectedYear of 0 means AuswahlZeile was -1. In that case the full year list
                // is kept even in range mode.
                if (selectedYear != 0)
                {
                    years = new List<TabellenRechnerErgebnisseJahr>();
                    // The window is the selected index plus or minus 3, clamped to the list. For
                    // example, AuswahlZeile 1 gives selectedYear 2 and index 1, so -2..4 is
                    // clamped to 0..4 and five rows are printed. With 10 years and AuswahlZeile 9,
                    // 6..12 becomes 6..9.
                    var zeilenanfang = selectedYear - 1 - 3;
                    var zeilenende = selectedYear - 1 + 3;
                    if (zeilenanfang < 0) zeilenanfang = 0;

                    if (zeilenende > ergebnisse.Jahre.Count - 1) zeilenende = ergebnisse.Jahre.Count - 1;

                    for (var zeilenindex = zeilenanfang; zeilenindex <= zeilenende; zeilenindex++)
                    {
                        years.Add(ergebnisse.Jahre[zeilenindex]);
                    }
                }
            }

            // The header callback can run more than once. This flag limits the capital row and the
            // "Tabelle" outline to the first run, while the rate title row below is added every
            // time.
            var headerPending = true;

            return table.draw_with_pagebreak(
                () =>
                {
                    if (headerPending)
                    {
                        var o = wrapper.add_outline("Tabelle");
                        table.add_row();
                        table.get_cell(1).text = "Verrentungskapital";
                        table.get_cell(2).text = eingaben.Anfangkapital.toEuroString();

                        var all1 = table.get_column(1).Width(5).borders(4).HVAlign(HAlignment.Left, VAlignment.Center).Font(PdfConstants.bold_font);
                        var all2 = table.get_column(2).Width(5).HVAlign(HAlignment.Right, VAlignment.Center);
                        var all3 = table.row.b_top(true);
                        var e6 = table.get_cell(6).b_right(true);

                        headerPending = false;
                    }

                    table.add_row();
                    table.row.borders(5);
                    table.row.HVAlign(HAlignment.Center, VAlignment.Center);

                    table.get_cell(1).text = "Jahr";
                    table.get_cell(2).text = eingaben.Details1.Rendite.toProzentString();
                    table.get_cell(3).text = eingaben.Details2.Rendite.toProzentString();
                    table.get_cell(4).text = eingaben.Details3.Rendite.toProzentString();
                    table.get_cell(5).text = eingaben.Details4.Rendite.toProzentString();
                    table.get_cell(6).text = eingaben.Details5.Rendite.toProzentString();

                    var all4 = table.row.Font(PdfConstants.bold_font);
                },
                (row) =>
                {
                    // row indexes the possibly shortened years list, which matches the years.Count
                    // passed as the row count.
                    var j = years[row];

                    table.add_row();
                    var all = table.row.borders(5);

                    table.get_cell(1).text = j.Jahr.ToString();
                    table.get_cell(2).text = j.Ergebnis1.toEuroString();
                    table.get_cell(3).text = j.Ergebnis2.toEuroString();
                    table.get_cell(4).text = j.Ergebnis3.toEuroString();
                    table.get_cell(5).text = j.Ergebnis4.toEuroString();
                    table.get_cell(6).text = j.Ergebnis5.toEuroString();

                    // row is zero-based, so the first, third and later rows of the printed list
                    // get the theme's shading.
                    if (row % 2 == 0)
                    {
                        foreach (var el in table.row)
                        {
                            el.bg_color = _einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor;
                        }
                    }


                    table.row.HAlign(HAlignment.Center);

                    // Highlighting compares year numbers, not list positions, so it also works on
                    // the shortened range list.
                    if (selectedYear == years[row].Jahr)
                    {
                        // AuswahlSpalte is used directly as the cell number, where cell 1 is Jahr.
                        // Zero means no column is selected, and then nothing is highlighted. The
                        // cyan row colour is set after the stripe colour and replaces it.
                        if (eingaben.AuswahlSpalte != 0)
                        {
                            table.get_cell(eingaben.AuswahlSpalte).FgColor(XColors.Blue).Font(PdfConstants.bold_font);

                            if (_einstellungen.Optionen.UseBlueTheme)
                            {
                                table.row.BgColor(XColorsBlueTheme.LightCyan);
                            }
                            else
                            {
                                table.row.BgColor(XColors.LightCyan);
                            }
                        }
                    }
                },
                () =>
                {
                    // Each closing row widens cell 1 to 16.75 so the text spans the table. Left
                    // and right borders on cells 1 and 6 close the frame, and the second row adds
                    // the bottom edge.
                    table.add_row();
                    var c1 = table.get_cell(1).Width(16.75);

                    table.get_cell(1).b_left = true;
                    table.get_cell(6).b_right = true;

                    table.get_cell(1).Font(PdfConstants.bold_font).text = "Beispiel:";

                    table.add_row();
                    table.get_cell(1).b_left = true;
                    table.get_cell(6).b_right = true;
                    var c2 = table.get_cell(1).Width(16.75);

                    table.get_cell(1).text = ergebnisse.Beschreibung;
                    table.row.b_bottom(true);
                },
                () => { wrapper.RedIfNeg(table.all); },
                years.Count,
                wrapper,
                this.y,
                cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
                1,
                false,
                true,
                50,
                null);
        }

        /// <summary>
        /// Draws ergebnisse.WichtigerHinweis as a full-width one-cell table headed "Wichtiger
        /// Hinweis". With render false it only measures, and it adds no outline.
        /// </summary>
        private double create_wichtiger_hinweis(bool render = true)
        {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, this.y), wrapper.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis", false);

            if (render)
            {
                wrapper.add_outline(table.headline);
            }

            table.add_row();
            table.get_cell(1).text = ergebnisse.WichtigerHinweis;


            if (render)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            }

            // The height includes the table headline. BuildDocument adds it to y and also uses it
            // for the page-fit check.
            return table.GetHeight();
        }

        #endregion


    }
}
