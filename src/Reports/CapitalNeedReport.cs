/*
 * Builds the printable capital-need report. The constructor runs the Kapitalbedarf calculation
 * once on the case's inputs and keeps the results. BuildDocumentPages then places a headline, the
 * sensitivity table, a bar chart and an important-notice box on portrait pages through a PDF
 * wrapper. The offset field is the shared vertical cursor: each add_ method places its content at
 * the current offset, and the caller folds the returned height (or, for the table, the returned
 * position) back into offset. The chart and the notice are first built with draw set to false to
 * measure them; a new page is started if they would cross the bottom margin, and only then are
 * they drawn. Header, footer and cover page are added after all content, and the finished drawing
 * wrapper is returned.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;

namespace Reports
{
    /// <summary>
    /// Holds one calculated result set per instance: the calculation runs only in the constructor,
    /// and every later build reuses those results.
    /// </summary>
    internal sealed class CapitalNeedReport
    {
        /// <summary>
        /// Used only when the header, footer and cover page are created at the end of
        /// BuildDocumentPages.
        /// </summary>
        private Finanzplaner.Kundenverwaltung.Fall fall;
        /// <summary>
        /// Shared with kapital_bedarf.Eingaben; every input value printed in the table header rows
        /// is read from here.
        /// </summary>
        private TabellenRechnerEingaben eigaben;
        /// <summary>
        /// Per-product labels, yearly values and description texts that fill the chart, the table
        /// body and the table footer.
        /// </summary>
        private TabellenRechnerErgebnisse ergebnisse;
        private Kapitalbedarf kapital_bedarf = new Kapitalbedarf();
        /// <summary>
        /// Replaced by a fresh instance at the start of each BuildDocumentPages call; every add_
        /// method draws onto its last graphics page through GetGFXLast.
        /// </summary>
        private cPDFWrapper_NEU_Derived _cPDFWrapper;
        private Einstellungen einstellungen;
        /// <summary>
        /// Running top position for the next block, in the same units as the PdfConstants page
        /// distances; each add_ method reads it as its top edge, so it must be set before the
        /// method is called.
        /// </summary>
        double offset;

        internal CapitalNeedReport(Daten daten, Einstellungen einstellungen)
        {
            fall = daten.Fall;
            this.einstellungen = einstellungen;
            // The inputs go both into the field and into the calculator before Berechnen, because
            // Berechnen works on kapital_bedarf.Eingaben.
            eigaben = kapital_bedarf.Eingaben = daten.KapitalbedarfEingaben;
            kapital_bedarf.Berechnen();
            // Read only after Berechnen has run; reading it earlier would give results that do not
            // match eigaben.
            ergebnisse = kapital_bedarf.Ergebnisse;
            
            //PDF einrichten

            _cPDFWrapper = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            // This wrapper is replaced by a new one as soon as BuildDocumentPages runs, so its
            // setup here matters only until a build starts.
            _cPDFWrapper.PreparePDF("Beispielberatung AG", "Kapitalbedarf");
        }

        /// <summary>
        /// Maps the print object's option flags to the four build switches and produces the
        /// document; the option labels are matched exactly as written here.
        /// </summary>
        internal DWrapper BuildFromPrintObject(kapitalbedarf_print_object pop)
        {
          
            bool inc_t = pop.is_option_set("Tabelle");
            bool inc_selected = pop.is_option_set("Nur Bereich um Auswahl drucken");
            bool inc_diag = pop.is_option_set("Diagramm");
            bool inc_watch = pop.is_option_set("Wichtiger Hinsweis");

            // Fills in the default file name on the print object itself when none was chosen; the
            // name is not otherwise used in this method.
            if (pop.Filename == null)
            {
                pop.Filename = pop.DefaultFilename;
            }

            return BuildDocumentPages(inc_t, inc_selected, inc_diag, inc_watch);
        }

        /// <summary>
        /// All four parts are included by default; inc_selected limits the table to the years
        /// around the selected row.
        /// </summary>
        internal DWrapper BuildDocumentPages(bool inc_t = true,bool inc_selected=true,bool inc_diag=true,bool inc_watch=true)
        {
            // Printing only the selected range concerns the table, so asking for it forces the
            // table on.
            if (inc_selected)
            {
                inc_t = true;
            }
            //vorbereiten

       
            offset = PdfConstants.distance_border_top;
            // A new wrapper per call means pages from an earlier build are not carried into the
            // document returned by this one.
            _cPDFWrapper = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            _cPDFWrapper.PreparePDF("Beispielberatung AG", "Kapitalbedarf");


            //Seite hinzufügen
            _cPDFWrapper.AddPage(PdfSharp.PageOrientation.Portrait);

            //Tabelle und Diagramm drucken
            offset = PdfConstants.distance_border_top;
            offset = offset - 0.6; //Überschrift (in add_table) ist etwa 0,8 cm hoch und wird einfach nach oben rausgezogen, damit die Tabelle etwas tiefer gedruckt wird.
            // Traced with top border T, headline height H and gap G: offset goes T, T - 0.6, T -
            // 0.6 + H + G, then T - 1.8 + H + G on the next line.
            offset = offset + add_table(true) + PdfConstants.distance_between_tables;
            offset = offset - 1.2; //Überschrift (in add_table) ist etwa 0,8 cm hoch und wird einfach nach oben rausgezogen, damit die Tabelle etwas tiefer gedruckt wird.
            // The sheet's return value replaces offset instead of being added to it; without the
            // table, offset stays just below the headline.
            if (inc_t) offset = add_sensitive_sheet(inc_selected);
            // add_chart(false) only measures, returning its fixed height, so a page break is taken
            // before anything is drawn.
            if (inc_diag) {
                //nächste Seite wenn kein platz mehr ist.
                if (offset + add_chart(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    _cPDFWrapper.AddPage(PdfSharp.PageOrientation.Portrait);
                    offset = PdfConstants.distance_border_top;
                }
                // The chart is built a second time for drawing; if a page was just added, it now
                // sits at the top border of the new page.
                offset = offset + add_chart(true) + PdfConstants.distance_between_tables;
            }

            //Wichtiger Hinweis
            if (inc_watch) {            
                //nächste Seite wenn kein platz mehr ist.
                if (offset + add_watch(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    _cPDFWrapper.AddPage(PdfSharp.PageOrientation.Portrait);
                    offset = PdfConstants.distance_border_top;
                }
                // As with the chart, the notice table is rebuilt at the possibly reset offset, and
                // its real height advances the cursor.
                offset = offset + add_watch(true) + PdfConstants.distance_between_tables;
            }
            // Header, footer and cover page come after all content pages exist, using an empty
            // info object and the customer assignment.
            HeaderFooterCoverInfo header_infos = new DrawingWrapper.HeaderFooterCoverInfo();
            _cPDFWrapper.CreateHeaderFooterCoverpage(einstellungen, fall, header_infos,
                              Assignment.Kunde,
                              false);

            return _cPDFWrapper.getDrawingWrapper();
        }


        /// <summary>
        /// Builds a borderless one-row headline table at the current offset and returns its height;
        /// with draw false it serves only as a measurement.
        /// </summary>
        private double add_table(bool draw = true)
        {
            // A single 16.5-wide column; the empty last argument leaves the table without its own
            // headline row.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { 16.5 }, new XPoint(PdfConstants.distance_border_left, offset), _cPDFWrapper.GetGFXLast(), PdfConstants.table_width, "");
        
            t.add_row();
            t.get_cell(1).text = "Kapitalbedarf";
            t.get_cell(1).font = PdfConstants.headline_font;
            t._draw_border = false;


            if (draw) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),true);
            return t.GetHeight();
        }

        /// <summary>
        /// Builds a bar chart of the five product results per year with a vertical legend to its
        /// right, and draws both only when draw is true.
        /// </summary>
        private double add_chart(bool draw = true)
        {
            ChartData cd = new ChartData();
            Line l1 = new Line(PdfSharp.Drawing.XColors.Blue, "Rate");
            // Series colours are fixed by product position: Details1 black, Details2 gray,
            // Details3 yellow, Details4 pink and Details5 orange.
            Line l2 = new Line(PdfSharp.Drawing.XColors.Black, ergebnisse.Details1.Bezeichnung);
            Line l3 = new Line(PdfSharp.Drawing.XColors.Gray, ergebnisse.Details2.Bezeichnung);
            Line l4 = new Line(PdfSharp.Drawing.XColors.Yellow, ergebnisse.Details3.Bezeichnung);
            Line l5 = new Line(PdfSharp.Drawing.XColors.Pink, ergebnisse.Details4.Bezeichnung);
            Line l6 = new Line(PdfSharp.Drawing.XColors.Orange, ergebnisse.Details5.Bezeichnung);

            // Each year adds one value to every series and one x-axis label, so labels and values
            // stay aligned by index.
            foreach (TabellenRechnerErgebnisseJahr row in ergebnisse.Jahre)
            {
                l1.Add(row.Rate);
                l2.Add(row.Ergebnis1);
                l3.Add(row.Ergebnis2);
                l4.Add(row.Ergebnis3);
                l5.Add(row.Ergebnis4);
                l6.Add(row.Ergebnis5);
                cd.AddXLabel(row.Jahr.ToString());
            }
            cd.AddLine(l2);
            cd.AddLine(l3);
            cd.AddLine(l4);
            cd.AddLine(l5);
            cd.AddLine(l6);


            // The chart spans x from 3 to 17 and is 6 units tall, starting at the current offset.
            XRect xrect = new XRect(new XPoint(3, offset), new XPoint(17, offset+6));
            BarChart_ALT chart = new BarChart_ALT(einstellungen, _cPDFWrapper.GetGFXLast(), xrect, cd, "Diagramm",false,0);
            // The legend starts 0.5 to the right of the chart's right edge, level with its top,
            // and is 4.4 wide.
            VLegend legend = new VLegend(_cPDFWrapper.GetGFXLast(), new XPoint(xrect.Right + 0.5, xrect.Top), 4.4, cd, einstellungen);

            // The outline entry is added only in the drawing pass, so the measuring pass leaves no
            // bookmark behind.
            if (draw)
            {
                _cPDFWrapper.add_outline("Diagramm");
                chart.Draw();
                legend.Draw();
            }
            // Always 7 (the 6-unit chart plus 1), whether or not anything was drawn.
            return 7;
        }

        /// <summary>
        /// True as soon as any value is non-zero; an empty list or an all-zero list gives false,
        /// and the cost row is then left out.
        /// </summary>
        private bool include_line(List<double> list)
        {
            foreach (double d in list)
            {
                if (d != 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the yearly results table for the five products, with a header block of inputs and
        /// costs, one row per year and a footer of explanations, and returns the value produced by
        /// draw_with_pagebreak.
        /// </summary>
        private double add_sensitive_sheet(bool inc_selected)
        {
            TableNeu_NEU sens_t;
            // AuswahlZeile is a zero-based row index, so selectedYear is one-based; selectedYear
            // is 0 only when AuswahlZeile is -1.
            int selectedYear = eigaben.AuswahlZeile + 1;
            PdfSharp.Drawing.XPdfFontOptions xFontOptions = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode);
            XFont myFont = new XFont("Arial", 8, XFontStyle.Bold, xFontOptions);
            double w = 2.24;

            // One 1.5 year column plus seven columns of width w, which is 1.5 + 7 × 2.24 = 17.18
            // in total.
            sens_t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { 1.5, w, w, w, w, w, w, w }, new XPoint(PdfConstants.distance_border_left, offset), _cPDFWrapper.GetGFXLast(), PdfConstants.table_width);
            List<TabellenRechnerErgebnisseJahr> jahre = ergebnisse.Jahre;

            // Keeps at most three years on each side of the selected row. For example,
            // AuswahlZeile 10 with 30 years keeps indices 7 to 13 (seven rows).
            if (inc_selected && selectedYear != 0)
            {
                jahre = new List<TabellenRechnerErgebnisseJahr>();
                int start = selectedYear - 1 - 3;
                int stop = selectedYear - 1 + 3;
                // Clamped at both ends. AuswahlZeile 1 gives start -2, which becomes 0, and stop
                // 4; with no years at all, stop becomes -1 and the list stays empty.
                if (start < 0) start = 0;
                if (stop > ergebnisse.Jahre.Count-1) stop = ergebnisse.Jahre.Count-1;
                for (int i = start; i <= stop; i++)
                {
                    jahre.Add(ergebnisse.Jahre[i]);
                }

            }
            //Überschrift_Schritte
            bool first = true;
            // Four callbacks follow: a header builder, a row builder taking an index into jahre, a
            // footer builder, and a last step over all cells; the row count passed is jahre.Count,
            // so the index always refers to the possibly shortened list.
            return sens_t.draw_with_pagebreak(delegate() {
                // The first call builds the full header block; any later call adds only the short
                // column-caption row further down.
                if (first)
                {
                    _cPDFWrapper.add_outline("Tabelle");

                    // Rows 1 and 2 hold the withdrawal inputs and the remaining capital; the font
                    // loop further down starts at row 3 so that these two rows are skipped.
                    sens_t.add_row();
                    sens_t.get_cell(1).text = "Entnahme mlt.";
                    sens_t.get_cell(2).text = eigaben.Entnahme.toEuroString();
                    sens_t.get_cell(3).text = "Entnahmeerhöhung";
                    sens_t.get_cell(4).text = eigaben.Entnahmeerhoehung.toProzentString();


                    sens_t.add_row();
                    sens_t.get_cell(1).text = "Restkapital";
                    sens_t.get_cell(2).text = eigaben.Restkapital.toEuroString();

                    // Columns 1 to 4 are widened to 5 so the label/value pairs can span the narrow
                    // product columns beneath them.
                    sens_t.get_column(1).Width(5).borders(4).HVAlign().Font(PdfConstants.bold_font);
                    sens_t.get_column(2).Width(5).HVAlign(HAlignment.Right);
                    sens_t.get_column(3).Width(5).HVAlign().Font(PdfConstants.bold_font);
                    sens_t.get_column(4).Width(5).HVAlign(HAlignment.Right);

                    // Horizontal shifts move the value and second-label columns to the right of
                    // the widened label columns.
                    foreach (Cell c in sens_t.get_column(2))
                    {
                        c.XOffset(1);
                    }
                    foreach (Cell c in sens_t.get_column(3))
                    {
                        c.XOffset(6);
                    }

                    foreach (Cell c in sens_t.get_column(4))
                    {
                        c.XOffset(6);
                    }
                    sens_t.get_column(8).borders(6);
                    // Gives the first input row a top edge, closing the header frame from above.
                    foreach (Cell c in sens_t.get_row(1))
                    {
                        c.b_top = true;
                    }
                    
                    // Starts an input row: the label sits in cell 3 and values go in cells 4 to 8.
                    // Callers overwrite the "Anlageform:" text, except for the product-name row,
                    // which keeps it.
                    Action neueZeile = new Action(    
                                () =>
                    {
                        sens_t.add_row();
                        sens_t.row.borders(5);
                        sens_t.row.HVAlign(HAlignment.Center);
                        // Width 5 and offset -2.8 are set first; the later Width(6) and
                        // XOffset(-3.8) on the same cell follow them.
                        sens_t.get_cell(3).Text("Anlageform:").Width(5).b_right = false;
                        sens_t.get_cell(3).x_offset = -2.8;
                        sens_t.get_cell(3).HAlign(HAlignment.Right);

                        // Removes the inner borders between cells 1 to 3, so the label area reads
                        // as one block.
                        sens_t.get_cell(1).b_right = false;
                        sens_t.get_cell(2).b_left = false;
                        sens_t.get_cell(2).b_right = false;
                        sens_t.get_cell(3).b_left = false;
                        sens_t.get_cell(3).Width(6).XOffset(-3.8).b_right = false;
                    });

                    #region Zeile_nur_wenn_gutht
                    // Each cost row below appears only if at least one of the five products has a
                    // non-zero value for it, so products without that cost leave their cell blank.
                    List<double> list_abschlusskosten = new List<double>() { eigaben.Details1.Kosten.AbschlusskostenEuro, eigaben.Details2.Kosten.AbschlusskostenEuro, eigaben.Details3.Kosten.AbschlusskostenEuro, eigaben.Details4.Kosten.AbschlusskostenEuro, eigaben.Details5.Kosten.AbschlusskostenEuro };
                    List<double> list_abschlusskosten2 = new List<double>();
                    if (include_line(list_abschlusskosten))
                    {
                        List<int> list_abschlusskosten_verteilung = new List<int>() { eigaben.Details1.Kosten.AbschkusskostenEuroDauer, eigaben.Details2.Kosten.AbschkusskostenEuroDauer, eigaben.Details3.Kosten.AbschkusskostenEuroDauer, eigaben.Details4.Kosten.AbschkusskostenEuroDauer, eigaben.Details5.Kosten.AbschkusskostenEuroDauer };
                        neueZeile();
                        sens_t.get_cell(3).text = "Abschlusskosten in Euro / Verteilung auf:";
                        // i walks the five products and j their columns 4 to 8, so Details1 lands
                        // in column 4 and Details5 in column 8.
                        for (int i = 0, j = 4; j <= 8; j++, i++)
                        {
                            if (list_abschlusskosten[i] != 0)
                            {
                                // For 1200 spread over 5 years, the cell reads the euro text of
                                // 1200 followed by " / 5 Jahre".
                                sens_t.get_cell(j).text = list_abschlusskosten[i].toEuroString(eStringFormatZero.Dash) + " / " + list_abschlusskosten_verteilung[i].ToString() + " Jahre";

                            }
                        }
                    }

                    list_abschlusskosten = new List<double>() { eigaben.Details1.Kosten.Abschlusskosten, eigaben.Details2.Kosten.Abschlusskosten, eigaben.Details3.Kosten.Abschlusskosten, eigaben.Details4.Kosten.Abschlusskosten, eigaben.Details5.Kosten.Abschlusskosten };
                    if (include_line(list_abschlusskosten))
                    {
                        List<int> list_abschlusskosten_verteilung = new List<int>() { eigaben.Details1.Kosten.AbschkusskostenDauer, eigaben.Details2.Kosten.AbschkusskostenDauer, eigaben.Details3.Kosten.AbschkusskostenDauer, eigaben.Details4.Kosten.AbschkusskostenDauer, eigaben.Details5.Kosten.AbschkusskostenDauer };
                        neueZeile();
                        sens_t.get_cell(3).text = "Abschlusskosten Beitragssumme (alpha-Kosten) / Verteilung auf:";
                        for (int i = 0, j = 4; j <= 8; j++, i++)
                        {
                            if (list_abschlusskosten[i] != 0)
                            {
                                sens_t.get_cell(j).text = list_abschlusskosten[i].toProzentString() + " / " + list_abschlusskosten_verteilung[i].ToString() + " Jahre";
                            }
                        }
                    }

                    list_abschlusskosten = new List<double>() { eigaben.Details1.Kosten.VerwaltungskostenAnfangskapital, eigaben.Details2.Kosten.VerwaltungskostenAnfangskapital, eigaben.Details3.Kosten.VerwaltungskostenAnfangskapital, eigaben.Details4.Kosten.VerwaltungskostenAnfangskapital, eigaben.Details5.Kosten.VerwaltungskostenAnfangskapital };
                    list_abschlusskosten2 = new List<double>() { eigaben.Details1.Kosten.VerwaltungskostenSparrate, eigaben.Details2.Kosten.VerwaltungskostenSparrate, eigaben.Details3.Kosten.VerwaltungskostenSparrate, eigaben.Details4.Kosten.VerwaltungskostenSparrate, eigaben.Details5.Kosten.VerwaltungskostenSparrate };
                    // Rows that pair two values are shown when either list has a non-zero entry.
                    if (include_line(list_abschlusskosten) || include_line(list_abschlusskosten2))
                    {
                        neueZeile();
                        sens_t.get_cell(3).text = "Verwaltungskosten Anfangskapital / Sparrate (beta-Kosten):";
                        for (int i = 0, j = 4; j <= 8; j++, i++)
                        {
                            // A product's cell is left blank only when both of its values are
                            // zero; if just one is zero, that zero is still printed.
                            if (list_abschlusskosten[i] == 0 && list_abschlusskosten2[i] == 0) continue;
                            sens_t.get_cell(j).text = list_abschlusskosten[i].toProzentString() + " / " + list_abschlusskosten2[i].toProzentString();
                        }
                    }

                    list_abschlusskosten = new List<double>() { eigaben.Details1.Kosten.KostenAufGebildetesKapital, eigaben.Details2.Kosten.KostenAufGebildetesKapital, eigaben.Details3.Kosten.KostenAufGebildetesKapital, eigaben.Details4.Kosten.KostenAufGebildetesKapital, eigaben.Details5.Kosten.KostenAufGebildetesKapital };
                    if (include_line(list_abschlusskosten))
                    {
                        neueZeile();
                        sens_t.get_cell(3).text = "Kosten vom gebildeten Kapital (gamma-Kosten) p. a.:";
                        for (int i = 0, j = 4; j <= 8; j++, i++)
                        {
                            if (list_abschlusskosten[i] != 0)
                            {
                                sens_t.get_cell(j).text = list_abschlusskosten[i].toProzentString();
                            }
                        }
                    }

                    list_abschlusskosten = new List<double>() { eigaben.Details1.Kosten.Fixkosten, eigaben.Details2.Kosten.Fixkosten, eigaben.Details3.Kosten.Fixkosten, eigaben.Details4.Kosten.Fixkosten, eigaben.Details5.Kosten.Fixkosten };
                    if (include_line(list_abschlusskosten))
                    {
                        neueZeile();
                        sens_t.get_cell(3).text = "Fixkosten / Stückkosten pro Jahr (K-Kosten):";
                        for (int i = 0, j = 4; j <= 8; j++, i++)
                        {
                            if (list_abschlusskosten[i] != 0)
                            {
                                sens_t.get_cell(j).text = list_abschlusskosten[i].toEuroString();
                            }
                        }
                    }

                    list_abschlusskosten = new List<double>() { eigaben.Details1.Kosten.AusgabekostenEinmal, eigaben.Details2.Kosten.AusgabekostenEinmal, eigaben.Details3.Kosten.AusgabekostenEinmal, eigaben.Details4.Kosten.AusgabekostenEinmal, eigaben.Details5.Kosten.AusgabekostenEinmal };
                    list_abschlusskosten2 = new List<double>() { eigaben.Details1.Kosten.AusgabekostenSpar, eigaben.Details2.Kosten.AusgabekostenSpar, eigaben.Details3.Kosten.AusgabekostenSpar, eigaben.Details4.Kosten.AusgabekostenSpar, eigaben.Details5.Kosten.AusgabekostenSpar };
                    if (include_line(list_abschlusskosten) || include_line(list_abschlusskosten2))
                    {
                        neueZeile();
                        sens_t.get_cell(3).text = "Ausgabeaufschlag (Agio) auf Einmalanlage / Sparrate:";
                        for (int i = 0, j = 4; j <= 8; j++, i++)
                        {
                            if (list_abschlusskosten[i] == 0 && list_abschlusskosten2[i] == 0) continue;
                            sens_t.get_cell(j).text = list_abschlusskosten[i].toProzentString() + " / " + list_abschlusskosten2[i].toProzentString();
                        }
                    }

                    list_abschlusskosten = new List<double>() { eigaben.Details1.Kosten.TER, eigaben.Details2.Kosten.TER, eigaben.Details3.Kosten.TER, eigaben.Details4.Kosten.TER, eigaben.Details5.Kosten.TER };
                    if (include_line(list_abschlusskosten))
                    {
                        neueZeile();
                        sens_t.get_cell(3).text = "TER (Management- und Depotgebühren) p. a.:";
                        for (int i = 0, j = 4; j <= 8; j++, i++)
                        {
                            if (list_abschlusskosten[i] != 0)
                            {
                                sens_t.get_cell(j).text = list_abschlusskosten[i].toProzentString();
                            }
                        }
                    }

                    list_abschlusskosten = new List<double>() { eigaben.Details1.Kosten.SonstigeKosten, eigaben.Details2.Kosten.SonstigeKosten, eigaben.Details3.Kosten.SonstigeKosten, eigaben.Details4.Kosten.SonstigeKosten, eigaben.Details5.Kosten.SonstigeKosten };
                    if (include_line(list_abschlusskosten))
                    {
                        neueZeile();
                        sens_t.get_cell(3).text = "Sonstige Kosten (Transaktionskosten, Market Impact Kosten, Performancegebühren) p. a.:";
                        for (int i = 0, j = 4; j <= 8; j++, i++)
                        {
                            if (list_abschlusskosten[i] != 0)
                            {
                                sens_t.get_cell(j).text = list_abschlusskosten[i].toProzentString();
                            }
                        }
                    }

                    #endregion

                    // Runs before the product-name row is added, so only the cost rows from row 3
                    // to the current row_count get the smaller fonts; if there are no cost rows,
                    // row_count is 2 and nothing changes.
                    for (int i = 3; i <= sens_t.row_count; i++)
                    {
                        for (int j = 3; j <= 8; j++)
                        {
                            if (j == 3)
                            {
                                Cell c = sens_t.get_cell(j, i);
                                c = c.Font(PdfConstants.not_so_small_font_bold);
                            }
                            else
                            {
                                Cell c = sens_t.get_cell(j, i);
                                c = c.Font(PdfConstants.not_so_small_font);
                            }
                        }
                    }

                    // This row keeps the "Anlageform:" label from neueZeile and shows the product
                    // names beneath it.
                    neueZeile();

                    sens_t.get_cell(4).text = ergebnisse.Details1.Bezeichnung;
                    sens_t.get_cell(5).text = ergebnisse.Details2.Bezeichnung;
                    sens_t.get_cell(6).text = ergebnisse.Details3.Bezeichnung;
                    sens_t.get_cell(7).text = ergebnisse.Details4.Bezeichnung;
                    sens_t.get_cell(8).text = ergebnisse.Details5.Bezeichnung;



                    sens_t.row.Font(PdfConstants.bold_font);

                    // The tax row repeats neueZeile's layout by hand, without the later width 6
                    // and offset -3.8 on cell 3.
                    sens_t.add_row();
                    sens_t.row.borders(5);
                    sens_t.row.HVAlign(HAlignment.Center);
                    sens_t.get_cell(3).Text("Steuerberechnung nach:").Width(5).b_right = false;
                    sens_t.get_cell(3).x_offset = -2.8;
                    sens_t.get_cell(3).HAlign(HAlignment.Right);

                    sens_t.get_cell(1).b_right = false;
                    sens_t.get_cell(2).b_left = false;
                    sens_t.get_cell(2).b_right = false;
                    sens_t.get_cell(3).b_left = false;
                    sens_t.get_cell(4).text = eigaben.Details1.Steuern.Steuern.ConvertToShort();
                    sens_t.get_cell(5).text = eigaben.Details2.Steuern.Steuern.ConvertToShort();
                    sens_t.get_cell(6).text = eigaben.Details3.Steuern.Steuern.ConvertToShort();
                    sens_t.get_cell(7).text = eigaben.Details4.Steuern.Steuern.ConvertToShort();
                    sens_t.get_cell(8).text = eigaben.Details5.Steuern.Steuern.ConvertToShort();
                    
                    // The whole row is set bold first, and then cells 4 to 8 are switched to the
                    // medium bold font; reversing the order would undo that override.
                    sens_t.row.Font(PdfConstants.bold_font);
                    sens_t.get_cell(4).Font(PdfConstants.medium_bold_font);
                    sens_t.get_cell(5).Font(PdfConstants.medium_bold_font);
                    sens_t.get_cell(6).Font(PdfConstants.medium_bold_font);
                    sens_t.get_cell(7).Font(PdfConstants.medium_bold_font);
                    sens_t.get_cell(8).Font(PdfConstants.medium_bold_font);

                    // Cells 1 to 3 have no bottom edge here and no top edge in the next row, so
                    // the two rows form one block where "Jahr" is shown.
                    sens_t.add_row();
                    sens_t.row.borders(5);
                    sens_t.row.HVAlign(HAlignment.Center);
                    sens_t.get_cell(3).x_offset = -2.8;
                    sens_t.get_cell(3).HAlign(HAlignment.Right);
                    sens_t.get_cell(1).b_bottom = false;
                    sens_t.get_cell(2).b_bottom = false;
                    sens_t.get_cell(3).b_bottom = false;
                    // Cell 4 is widened to four product columns (4 × 2.24 = 8.96) for the caption,
                    // and the inner borders up to cell 7 are removed; cell 8 keeps its own
                    // caption.
                    sens_t.get_cell(4).Text("jährliche Rendite (Effektivzins der Nettoanlage) in %").Width(4 * w);
                    sens_t.get_cell(4).b_right = false;
                    sens_t.get_cell(5).b_left = false;
                    sens_t.get_cell(5).b_right = false;
                    sens_t.get_cell(6).b_left = false;
                    sens_t.get_cell(6).b_right = false;
                    sens_t.get_cell(7).b_left = false;
                    sens_t.get_cell(8).text = "Ihr Wert";
                    sens_t.row.Font(PdfConstants.bold_font);
                    sens_t.get_cell(2).b_right = false;
                    sens_t.get_cell(3).b_left = false;


                    sens_t.add_row();
                    sens_t.row.borders(5);
                    // Moves the texts up by 0.3 so "Jahr" sits across the merged block with the
                    // row above.
                    sens_t.get_cell(1).Y_TextOffset(-0.3);
                    sens_t.get_cell(2).Y_TextOffset(-0.3);
                    sens_t.get_cell(3).Y_TextOffset(-0.3);
                    sens_t.get_cell(1).b_top = false;
                    sens_t.get_cell(2).b_top = false;
                    sens_t.get_cell(3).b_top = false;
                    sens_t.row.HVAlign(HAlignment.Center);
                    sens_t.get_cell(1).text = "Jahr";
                    sens_t.get_cell(2).b_right = false;
                    sens_t.get_cell(3).b_left = false;

                    sens_t.get_cell(4).text = eigaben.Details1.Rendite.toProzentString();
                    sens_t.get_cell(5).text = eigaben.Details2.Rendite.toProzentString();
                    sens_t.get_cell(6).text = eigaben.Details3.Rendite.toProzentString();
                    sens_t.get_cell(7).text = eigaben.Details4.Rendite.toProzentString();
                    sens_t.get_cell(8).text = eigaben.Details5.Rendite.toProzentString();
                    sens_t.row.Font(PdfConstants.bold_font);
                    // From now on, header calls take the short branch below.
                    first = false;
                    return;
                }
                    
                // The short header repeats the year caption and the product names.
                sens_t.add_row();
                sens_t.row.borders(5);
                sens_t.row.HVAlign(HAlignment.Center);
                sens_t.get_cell(1).text = "Jahr";
                sens_t.get_cell(2).b_right = false;
                sens_t.get_cell(3).b_left = false;

                sens_t.get_cell(4).text = ergebnisse.Details1.Bezeichnung;
                sens_t.get_cell(5).text = ergebnisse.Details2.Bezeichnung;
                sens_t.get_cell(6).text = ergebnisse.Details3.Bezeichnung;
                sens_t.get_cell(7).text = ergebnisse.Details4.Bezeichnung;
                sens_t.get_cell(8).text = ergebnisse.Details5.Bezeichnung;
                sens_t.row.Font(PdfConstants.bold_font);

            },
                    delegate(int i)
            {
                // i indexes jahre, which may be only the window around the selection, not the full
                // year list.
                TabellenRechnerErgebnisseJahr row = jahre[i];

                sens_t.add_row();
                sens_t.row.borders(5);

                sens_t.get_cell(1).Text(row.Jahr.ToString()).Font(PdfConstants.bold_font);
                sens_t.get_cell(2).b_right = false;
                sens_t.get_cell(3).b_left = false;
                sens_t.get_cell(4).text = row.Ergebnis1.toEuroStringOhneCents();
                sens_t.get_cell(5).text = row.Ergebnis2.toEuroStringOhneCents();
                sens_t.get_cell(6).text = row.Ergebnis3.toEuroStringOhneCents();
                sens_t.get_cell(7).text = row.Ergebnis4.toEuroStringOhneCents();
                sens_t.get_cell(8).text = row.Ergebnis5.toEuroStringOhneCents();
                // Even indices are shaded (the 1st, 3rd and 5th printed rows); the shade depends
                // on the blue theme setting.
                if (i % 2 == 0)
                {
                    foreach (Cell c in sens_t.row)
                    {
                        c.bg_color = (einstellungen.Optionen.UseBlueTheme == true) ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor;
                    }
                }
                sens_t.row.HAlign(HAlignment.Center);
                // Matches when the row's Jahr equals AuswahlZeile + 1, and AuswahlSpalte is used
                // directly as the cell column. For AuswahlZeile 4 and AuswahlSpalte 6, the row
                // with Jahr 5 gets a light cyan background and cell 6 turns bold blue, replacing
                // any stripe colour because it is applied afterwards.
                if (selectedYear == jahre[i].Jahr && eigaben.AuswahlSpalte != 0)
                {
                    sens_t.get_cell(eigaben.AuswahlSpalte).Font(PdfConstants.bold_font).FgColor(XColors.Blue);
                    sens_t.row.BgColor(XColors.LightCyan);
                }
            }, delegate()
            {
                // The footer adds four full-width rows (cell 1 widened to 17.25): the example
                // label, its description, the tax caption and the tax description. Left and right
                // edges are set on each row to frame the block.
                sens_t.add_row();
                Cell c = sens_t.get_cell(1).Width(17.25);
                c.b_left = true;
                sens_t.get_cell(8).b_right = true;

                sens_t.get_cell(1).Text("Beispiel: " + ergebnisse.BeschriftungBeispiel).Font(PdfConstants.bold_font);
                

                sens_t.add_row();
                sens_t.get_cell(1).b_left = true;
                sens_t.get_cell(8).b_right = true;
                sens_t.get_cell(1).Width(17.25);
                sens_t.get_cell(1).text = ergebnisse.Beschreibung;
                

                sens_t.add_row();
                Cell c2 = sens_t.get_cell(1).Width(17.25);
                c2.b_left = true;
                sens_t.get_cell(8).b_right = true;

                sens_t.get_cell(1).Text("Steuerliche Annahme").Font(PdfConstants.bold_font);

                sens_t.add_row();
                // Only the last footer row gets borders(2), which sets the closing edge of the
                // table.
                sens_t.row.borders(2);
                sens_t.get_cell(1).b_left = true;
                sens_t.get_cell(8).b_right = true;
                sens_t.get_cell(1).Width(17.25);
                sens_t.get_cell(1).text = ergebnisse.BeschreibungSteuern;
            }, delegate()
            {
                // Hands every cell of the finished table to the wrapper's RedIfNeg.
                _cPDFWrapper.RedIfNeg(sens_t.all);
            },jahre.Count,_cPDFWrapper,offset,cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen));
        }

        /// <summary>
        /// Builds the one-cell "Wichtiger Hinweis" table at the current offset and returns its
        /// height; with draw false it is only measured.
        /// </summary>
        private double add_watch(bool draw = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, offset), _cPDFWrapper.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis");
            // The outline entry uses the table's headline and is added only in the drawing pass.
            if (draw) _cPDFWrapper.add_outline(t.headline);

           
            t.add_row();
            t.get_cell(1).text = ergebnisse.WichtigerHinweis;
             
            if (draw) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),true);
            return t.GetHeight();
        }


    }
}
