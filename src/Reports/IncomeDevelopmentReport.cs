/*
 * Builds a PDF report of how tax rates and income develop over the tax years. The constructor
 * stores the case and settings, takes the year results from a new Einkommensentwicklung and opens
 * a portrait document. Render reads four print options, adds a page, has Zeichne draw the body,
 * and then adds header, footer and optional cover and table of contents. Zeichne can also draw
 * into another report's document, because it replaces the pdf field with its target. All draw
 * helpers share the vertical cursor top: each one starts at top and moves it down by the height it
 * used.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;
using DrawingWrapper;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Ressourcen;
using System.Drawing;
using Finanzplaner;
using Finanzplaner.PDFGenerator;
using PdfSharp;


namespace Reports
{
    class IncomeDevelopmentReport
    {
        /// <summary>
        /// Per-year results read by every chart and table helper; set once in the constructor.
        /// </summary>
        EinkommensentwicklungErgebnisse ergebnisse = null;
        Einstellungen optionen;
        Fall fall;
        /// <summary>
        /// Document that the helpers draw into; Zeichne replaces it with its target, and it stays
        /// that way after Zeichne returns.
        /// </summary>
        cPDFWrapper_NEU_Derived pdf;
        /// <summary>
        /// Vertical cursor on the current page, in the same units as the PdfConstants distances and
        /// the column widths.
        /// </summary>
        double top;

        internal IncomeDevelopmentReport(Daten daten, Einstellungen einstellungen) 
        {
            this.optionen = einstellungen;
            this.fall = daten.Fall;

            Einkommensentwicklung e = new Einkommensentwicklung();
            // Ergebnis is read directly from the newly constructed Einkommensentwicklung; no other
            // call is made on it first.
            this.ergebnisse = e.Ergebnis;

            this.pdf = new cPDFWrapper_NEU_Derived(optionen.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("VelsaVik GmbH", "Einkommensentwicklung");
        }

        internal DrawingWrapper.DWrapper Render(einkommensentwicklung_print_object o)
        {
            // Option names are matched as strings against the print object; an unset option skips
            // its section.
            bool with_cover_page = o.is_option_set("Deckblatt");
            bool with_toc = o.is_option_set("Inhaltsverzeichnis");
            bool with_table = o.is_option_set("Steuersätze");
            bool with_chart = o.is_option_set("Grafik");

            // Zeichne draws on the last page of pdf, so a page has to exist before it is called.
            pdf.AddPage(PageOrientation.Portrait);
            Zeichne(pdf, with_chart, with_table);

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(with_cover_page, with_toc, "Einkommensentwicklung");
            // Header, footer and cover are added only after the body has been drawn, when all of
            // its pages exist.
            pdf.CreateHeaderFooterCoverpage(optionen, fall, info, Assignment.keine);

            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// The charts and the tax-rate table from the top of the last page of ziel: this report's
        /// own document, or another report's (the master data's annex). Returns the y below them.
        /// </summary>
        internal double Zeichne(cPDFWrapper_NEU_Derived ziel, bool with_chart, bool with_table)
        {
            // Points every later helper call at ziel, which must already have a page, since the
            // helpers draw through GetGFXLast.
            pdf = ziel;
            // If both flags are false, this top border is the value returned.
            top = PdfConstants.distance_border_top;

            if (with_chart)
            {
                #region draw_chart

                // The chart blocks always start at the top border of the page they start on (the last page of ziel). None of them
                // checks for a page break.
                top = PdfConstants.distance_border_top;

                // The order matters: each block starts at top as the block before it left it, and
                // the last two move their own start up by 1.5 and 2.3.
                draw_eingangssteuersatz_spitzensteuersatz();
                draw_progression();
                draw_kalte_progression();

                top -= 1.9;// weil jetzt kein pagebreak mehr vorkommen kann
                

                #endregion
            }

            if (with_table)
            {
                #region wert_table

                // wert_table breaks pages itself and returns the y below the year table, which may
                // be on a later page; 0.7 is taken off before the footnotes.
                top = wert_table() - 0.7;

                // draw_table(false) only measures the footnote rows at the current top. For
                // example, if top is 25, the rows are 1.2 high and the usable bottom is 26, then
                // 26.2 exceeds 26, so the rows move to the top of a new page.
                if (top + draw_table(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    top = PdfConstants.distance_border_top;
                }

                // This second call draws at the same top that was measured. The added table gap
                // leaves room for anything the caller draws below.
                top += draw_table() + PdfConstants.distance_between_tables;

                #endregion
            }

            return top;
        }

        /// <summary>
        /// Draws a headed one-row table whose row is a chart row, with a line chart of the entry
        /// and top tax rates per year inside it and a legend underneath.
        /// </summary>
        private void draw_eingangssteuersatz_spitzensteuersatz()
        {
            List<double> widths = new List<double>();
            widths.Add(8);
            widths.Add(8.5);

            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen), widths, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "Grafik", false);
            // Only this first chart block has a headline, and that headline becomes an outline
            // entry.
            OutlineContainer outline1 = pdf.add_outline(table.headline);
            // The 0.85 factor scales the row height (9 × 0.85 = 7.65) and, further down, the chart
            // and legend rectangles.
            double height_factor = 0.85;
            table.add_row();
            table.row_height = 9 * height_factor;
            table.set_chart_row();
            ChartData chart_data = new ChartData();

            Line line_green = new Line(XColors.Green, "Eingangssteuersatz",false);
            Line line_blue = new Line(XColors.Blue, "Spitzensteuersatz",false);

            // Each year in Steuerjahre gets one x label. Only years divisible by five get text, so
            // 2000 and 2005 are labelled and 2001 to 2004 get empty labels, which keeps labels and
            // data points equal in number.
            for (int i = 0; i < ergebnisse.Steuerjahre.Count; i++)
            {
                int jahr = ergebnisse.Steuerjahre[i].Jahr;

                if (jahr % 5 == 0)
                    chart_data.AddXLabel(jahr.ToString());
                else
                    chart_data.AddXLabel("");


                double steuersatz = 0;


                // The rates come from Rechengroessen for the year, not from the year's result
                // entry.
                steuersatz = Rechengroessen.EingangssteuerSatz(jahr);
                line_green.Add(steuersatz, false);

                steuersatz = Rechengroessen.SpitzenSteuerSatz(jahr, false);
                line_blue.Add(steuersatz, false);
            }

            chart_data.AddLine( line_blue);
            chart_data.AddLine( line_green);
            chart_data.force_drawing_every_label = true;
            chart_data.adjust_highest_value_factor = 1.1;

            // For a row rectangle of height h, the chart height becomes (0.85h − 1) × 0.85; h = 10
            // gives (8.5 − 1) × 0.85 = 6.375. The chart is also inset 1.5 on the left and right.
            XRect r = table.get_chart_row_rect(0);
            r.Height = r.Height * height_factor;

            XRect rect_chart = new XRect(new XPoint(r.Left + 1.5, r.Top + 1), new XPoint(r.Right - 1.5, r.Bottom));
            // The legend is placed from the chart's bottom before the chart's height is reduced,
            // so it sits at the scaled row bottom rather than right under the drawn lines.
            XRect rect_legend = new XRect(new XPoint(rect_chart.Left + 3, rect_chart.Bottom), new XPoint(rect_chart.Left + 7, rect_chart.Bottom + 1));

            chart_data.reverse_label_order = true;


            rect_chart.Height *= height_factor;
            rect_legend.Height = rect_legend.Height * height_factor;

            LineChartAlt chart = new LineChartAlt(optionen, pdf.GetGFXLast(), rect_chart, chart_data, this.ergebnisse.DiagrammTitel, false);
            Legend_NEU L1 = new Legend_NEU(optionen, pdf.GetGFXLast(), rect_legend, chart_data, 1, Legend_NEU.legend_style.normal);

            // The table is drawn first, so the chart and legend are painted over its row.
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen));
            chart.Draw();
            L1.Draw();

            // Adds the table height plus the table gap to the cursor.
            top += table.GetHeight() + PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// Same layout as the rate chart, but with no headline or outline entry; it plots average
        /// income and the progression zone per year, with a 6-wide legend.
        /// </summary>
        private void draw_progression()
        {
            List<double> widths = new List<double>();
            widths.Add(8);
            widths.Add(8.5);

            // Starts 1.5 above the cursor to pull this block closer to the rate chart.
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen), widths, new XPoint(PdfConstants.distance_border_left, top - 1.5), pdf.GetGFXLast(), PdfConstants.table_width, "", false);


            double height_factor = 0.85;

            table.add_row();
            table.row_height = 9 * height_factor;
            table.set_chart_row();
            ChartData chart_data = new ChartData();

            Line line_black = new Line(XColors.Green, "Durchschnittseinkommen", false);
            Line line_blue = new Line(XColors.Blue, "Progressionszone für Spitzensteuersatz", false);

            for (int i = 0; i < ergebnisse.Steuerjahre.Count; i++)
            {
                int jahr = ergebnisse.Steuerjahre[i].Jahr;

                if (jahr % 5 == 0)
                    chart_data.AddXLabel(jahr.ToString());
                else
                    chart_data.AddXLabel("");

                double durchschnittseinkommen = 0;

                // Average income is always fetched for Hessen, with 0 as the third argument.
                durchschnittseinkommen = Rechengroessen.Durchschnittseinkommen(jahr, eBundesland.Hessen, 0);
                line_black.Add(durchschnittseinkommen, false);

                durchschnittseinkommen = Rechengroessen.Progressionszone(jahr,false);
                line_blue.Add(durchschnittseinkommen, false);
            }

            chart_data.AddLine(line_blue);
            chart_data.AddLine(line_black);
            chart_data.force_drawing_every_label = true;
            chart_data.adjust_highest_value_factor = 1.1;

            XRect r = table.get_chart_row_rect(0);
            r.Height = r.Height * height_factor;

            XRect rect_chart = new XRect(new XPoint(r.Left + 1.5, r.Top + 1), new XPoint(r.Right - 1.5, r.Bottom));
            XRect rect_legend = new XRect(new XPoint(rect_chart.Left + 2, rect_chart.Bottom), new XPoint(rect_chart.Left + 8, rect_chart.Bottom + 1));


            chart_data.reverse_label_order = true;


            rect_chart.Height *= height_factor;
            rect_legend.Height *= height_factor;

            LineChartAlt chart = new LineChartAlt(optionen, pdf.GetGFXLast(), rect_chart, chart_data, this.ergebnisse.TabellenTitel, false);
            Legend_NEU L1 = new Legend_NEU(optionen, pdf.GetGFXLast(), rect_legend, chart_data, 1, Legend_NEU.legend_style.normal);

            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen));
            chart.Draw();
            L1.Draw();

            // No gap is added here; draw_kalte_progression starts 2.3 above the new top.
            top += table.GetHeight();
        }

        /// <summary>
        /// Text-only table with a single 16.5-wide column: a bold heading, the note from the
        /// results, two bold factor lines and a footnote row.
        /// </summary>
        private void draw_kalte_progression()
        {
            List<double> widths = new List<double>();

            widths.Add(16.5);
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen), widths, new XPoint(PdfConstants.distance_border_left, top - 2.3), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            table.add_row();
            table.get_cell(1).Font(PdfConstants.bold_font).text = "Kalte Progression";

            table.add_row();
            table.get_cell(1).text = ergebnisse.HinweisKalteProgression;

            table.add_row();
            table.get_cell(1).Font(PdfConstants.bold_font).text = ergebnisse.FaktorDamals;

            table.add_row();
            table.get_cell(1).Font(PdfConstants.bold_font).text = ergebnisse.FaktorLetztesJahr;

            table.add_row();
            table.get_cell(1).text = "* bis 2001 umgerechnet mit 1,95583 DM / Euro      ** vorläufig geschätzte Annahme";


            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen));
            // The cursor ends below this block, and Zeichne then takes 1.9 off it.
            top += table.GetHeight();
        }

        /// <summary>
        /// Supplies the row callbacks for draw_with_pagebreak. Both table and owner must be set
        /// before its methods are handed over, because every method reads them.
        /// </summary>
        private sealed class TaxRateTableBuilder
        {
            internal TableNeu_NEU table;
            internal IncomeDevelopmentReport owner;

            public TaxRateTableBuilder()
            {
            }

            /// <summary>
            /// Fills the eight heading cells, using \r\n to split long headings over as many as
            /// four lines, and then formats the whole row at once.
            /// </summary>
            internal void AddHeaderRow()
            {
                table.add_row();
                table.get_cell(1).text = "Zeit-\r\nraum";
                table.get_cell(2).text = "*Grundfreibetrag für\r\nLedige. Für\r\nVerheiratete gelten die\r\ndoppelten Beträge";
                table.get_cell(3).text = "Eingangssteuersatz\r\nmit Beginn der\r\nProgressionszone";
                table.get_cell(4).text = "*Spitzensteuersatz\r\nab Ende der\r\nProgressionszone";
                table.get_cell(5).text = "Spitzen-\r\nsteuersatz";
                table.get_cell(6).text = "Solidaritäts-\r\nzuschlag";
                table.get_cell(7).text = "*Durchschnittl.\r\nJahresbrutto-\r\nEinkommen";
                table.get_cell(8).text = "x-Faches Durch-\r\nschnittseinkommen für\r\nSpitzensteuersatz";

                table.row.Font(PdfConstants.small_bold_font).HVAlign(5).Set_Border_TB(); 
            }

            /// <summary>
            /// i indexes owner.ergebnisse.Steuerjahre. The cells follow the heading order, and
            /// every value except the year is already a string in the results.
            /// </summary>
            internal void AddYearRow(int i)
            {
                EinkommensentwicklungErgebnisseJahr steuerjahr = owner.ergebnisse.Steuerjahre[i];

                table.add_row();
          
                table.get_cell(1).text = steuerjahr.Jahr.ToString();
                table.get_cell(2).text = steuerjahr.Grundfreibetrag;
                table.get_cell(3).text = steuerjahr.Eingangssteuersatz;
                table.get_cell(4).text = steuerjahr.Progressionszone;
                table.get_cell(5).text = steuerjahr.Spitzensteuersatz;
                table.get_cell(6).text = steuerjahr.Solizuschlag;
                table.get_cell(7).text = steuerjahr.Jahresdurchschnittseinkommen;
                table.get_cell(8).text = steuerjahr.Faktor;


                var z1 = table.row.Font(PdfConstants.medium_normal_font).HVAlign(5);
            }

            /// <summary>
            /// Rows alternate between white and an odd-row color chosen by UseBlueTheme; RedIfNeg
            /// is then applied to all cells.
            /// </summary>
            internal void ApplyAlternatingColors()
            {
                owner.pdf.AlternateTableColors(table, XColors.White, owner.optionen.Optionen.UseBlueTheme ==false ?  PdfConstants.oddRowColor : PdfConstants.oddRowColorBlueTheme , 1, 0, 1);
                owner.pdf.RedIfNeg(table.all);
            }
        }

        /// <summary>
        /// Draws the headed year table with page breaks and returns the y where it ends.
        /// </summary>
        private double wert_table()
        {
            TaxRateTableBuilder sw = new TaxRateTableBuilder();
            sw.owner = this;


            List<double> widths = new List<double>();
            // The eight widths add up to 16.5, the same total as the single-column blocks and the
            // footnote table.
            widths.Add(1);
            widths.Add(2.5);
            widths.Add(2.3);
            widths.Add(2.9);
            widths.Add(1.8);
            widths.Add(1.6);
            widths.Add(1.8);
            widths.Add(2.6);
       

            sw.table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen), widths, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "Steuersätze", false);

            // The outline entry is added before the table is drawn, pointing at its headline.
            OutlineContainer outline0 = pdf.add_outline(sw.table.headline);

            // The arguments are the header, year-row, empty and coloring callbacks, followed by
            // the row count, so one row is drawn per tax year.
            return sw.table.draw_with_pagebreak( sw.AddHeaderRow, sw.AddYearRow, () => { }, sw.ApplyAlternatingColors, ergebnisse.Steuerjahre.Count, pdf, top, cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen));
        }

        /// <summary>
        /// With draw false, builds the same two footnote rows only to learn their height. Zeichne
        /// calls it twice at the same top, once to measure and once to draw.
        /// </summary>
        private double draw_table(bool draw = true)
        {
            List<double> widths = new List<double>();
            widths.Add(1.2);
            widths.Add(2.5);
            widths.Add(2.5);
            widths.Add(2.5);
            widths.Add(1.6);
            widths.Add(1.6);
            widths.Add(1.8);
            widths.Add(2.8);


            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen), widths, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            table.add_row();
            // Each cell is given the full table width so the note runs across all eight columns.
            table.get_cell(1).Width(table.table_width).text = "* bis 2001 umgerechnet mit 1,95583 DM / Euro      ** vorläufig geschätzte Annahme";
            table.add_row();
            table.get_cell(1).Width(table.table_width).text = "Alle Angaben erfolgen trotz größter Sorgfalt ohne Gewähr.";


            table.all.Font(PdfConstants.medium_normal_font);

            if (draw)
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen));

            return table.GetHeight();
        }
    }
}
