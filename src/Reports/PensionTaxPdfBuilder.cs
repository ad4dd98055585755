/*
 * Builds a PDF report of German pension-taxation reference tables and returns its drawing wrapper.
 * The constructor sets up the PDF wrapper, a headline renderer and a tax-data object keyed to the
 * case's forecast year. RenderReport then reads the print options and calls one drawing method per
 * selected section, always in the same fixed order, opening a new page for each. All drawing
 * methods share the vertical cursor `top`: each one advances it past its headline and tables, and
 * some add their own page breaks and reset it. Cover page, header, footer and table of contents
 * are added last, after all section pages exist.
 */
using PdfSharp;
using PdfSharp.Drawing;
using System;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.FromInterop.Pdf.Common;
using DrawingWrapper;
using Finanzplaner.PdfSharp;
using System.Collections.Generic;
using Finanzplaner.Rechner;
using System.Linq;

namespace Reports
{
    /// <summary>
    /// Holds one PDF document under construction; every Zeichne… method draws onto the most recent
    /// page through pdf.GetGFXLast().
    /// </summary>
    internal sealed class PensionTaxPdfBuilder
    {
        /// <summary>
        /// The document being built; RenderReport adds pages to it, and every table, chart and
        /// outline entry is drawn onto its last page.
        /// </summary>
        cPDFWrapper_NEU_Derived pdf;
        /// <summary>
        /// Source of every table row and note text; Jahr is set from the forecast year in the
        /// constructor before anything is drawn.
        /// </summary>
        Rentenbesteuerung data_rentenbesteuerung;
        /// <summary>
        /// Shared vertical cursor on the current page. Each section resets it to
        /// PdfConstants.distance_border_top after AddPage and moves it down as headlines and tables
        /// are placed.
        /// </summary>
        double top;
        Einstellungen settings;
        Fall p_fall;
        /// <summary>
        /// Draws section headlines into pdf and returns the height it used, which the callers add
        /// to `top`.
        /// </summary>
        HeadlineRenderer heading_creator;
        /// <summary>
        /// Bold 11-point Arial, used only for the title row above the chart in
        /// ZeichneRentenbesteuerung_vs_Absetzbarkeit.
        /// </summary>
        XFont font_heading = new XFont("Arial", 11, XFontStyle.Bold);

        /// <summary>
        /// The case comes from daten.Fall; its Prognosedatum year selects the tax year for the
        /// tables.
        /// </summary>
        internal PensionTaxPdfBuilder(Daten daten, Einstellungen settings )
        {
            this.settings = settings;
            this.p_fall = daten.Fall;

            this.data_rentenbesteuerung = new Rentenbesteuerung();
            // Only the year of the forecast date is used, so two forecast dates in the same year
            // give the same tables.
            this.data_rentenbesteuerung.Jahr = daten.Fall.Prognosedatum.Year;
            // The wrapper is created from the settings' options and the resources assembly, and it
            // is prepared (document title and metadata) before any page is added.
            this.pdf = new cPDFWrapper_NEU_Derived(this.settings.Optionen, PrintHelpers.getResourcesAssembly());
            this.pdf.PreparePDF("VelsaVik GmbH", "Rentenbesteuerung");
            // Created after PreparePDF so that the renderer draws into the prepared document.
            this.heading_creator = new HeadlineRenderer(this.pdf, this.settings );
        }

        /// <summary>
        /// Each option name is looked up as a plain string. The sections always appear in the order
        /// below, whatever order the options were chosen in. If no section option is set, no
        /// content page is added, and only what CreateHeaderFooterCoverpage produces remains.
        /// </summary>
        internal DWrapper RenderReport( rentenbesteuerung_print_object ro )
        {
            // These four flags are read up front. The two Rentenbesteuerung options are tested
            // inline, and Deckblatt and Inhaltsverzeichnis are read after the content pages.
            var altersentlastung = ro.is_option_set("Altersentlastungsbetrag");
            var ertragsanteil = ro.is_option_set("Ertragsanteilsbesteuerung");
            var versorgungsfreibetrag = ro.is_option_set("Versorgungsfreibetrag");
            var abgekuerzte_leibrenten = ro.is_option_set("abgekürzte Leibrenten");

            // Each enabled section starts on a fresh page, and `top` must be reset to the top
            // border. Otherwise it would carry over the previous section's end position onto the
            // new page.
            if (ro.is_option_set("Rentenbesteuerung"))
            {
                pdf.AddPage();
                this.top = PdfConstants.distance_border_top;
                ZeichneRentenbesteuerung( );
            }

            if (ro.is_option_set("Rentenbesteuerung vs. Absetzbarkeit"))
            {
                pdf.AddPage();
                this.top = PdfConstants.distance_border_top;
                ZeichneRentenbesteuerung_vs_Absetzbarkeit();
            }

            if (ertragsanteil)
            {
                pdf.AddPage();
                this.top = PdfConstants.distance_border_top;
                ZeichneErtrageanteilbesteuerung();
            }

            if (abgekuerzte_leibrenten)
            {
                pdf.AddPage();
                this.top = PdfConstants.distance_border_top;
                // The returned heights are discarded here; only the shared `top` field and the
                // pages added to pdf matter to the caller.
                var height1 = ZeichneLeibrentenerklaerungTabelle2();
            }

            if (altersentlastung)
            {
                pdf.AddPage();
                this.top = PdfConstants.distance_border_top;
                double height2 = ZeichneAltersentlastungstabelle();
            }

            if (versorgungsfreibetrag)
            {
                pdf.AddPage();
                this.top = PdfConstants.distance_border_top;
                var height3 = ZeichneVersorgungsfreibetragstabelle();
            }

            // Cover and table-of-contents flags are applied only after all content pages exist.
            var deckblatt = ro.is_option_set("Deckblatt");
            var toc = ro.is_option_set("Inhaltsverzeichnis");

            // "Rentenbesteuerung" is passed as the title for the cover and header/footer
            // information.
            var hfci = new HeaderFooterCoverInfo(deckblatt, toc, "Rentenbesteuerung" );
            // Runs once after all sections, so header, footer, cover and table of contents cover
            // every content page added above.
            pdf.CreateHeaderFooterCoverpage(this.settings, this.p_fall, hfci, Assignment.keine, false);

            // The caller receives the finished drawing wrapper rather than the cPDFWrapper itself.
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Draws the taxable-share table as two side-by-side tables at the same `top`, with rows
        /// 0–26 on the left and the rest on the right, followed by a notes table. When add_outline
        /// is false, both tables are built and measured but not drawn, and no outline entry is
        /// added; the notes table is still drawn. Returns the cursor position after the notes. This
        /// equals the updated `top`, because hoehe4 takes the value of `top` after the right-hand
        /// table is added.
        /// </summary>
        double ZeichneRentenbesteuerung( bool add_outline = true )
        {
            // DrawHeadline returns the headline height, and `top` is advanced by it so that the
            // table starts below the heading.
            top += heading_creator.DrawHeadline("Rentenbesteuerung nach dem AltEinkG ab 2005", top, true);
            // Moves the table start 0.8 back up from the position the headline height alone would
            // give; every section does the same after its first headline.
            top -= 0.8;

            // Three equal columns of 2.66; the table is anchored at the left border at the current
            // `top`.
            var table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2.66, 2.66, 2.66 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            // The outline entry is added once per section, and only when add_outline is true.
            if (add_outline)
            {
                pdf.add_outline("Rentenbesteuerung nach dem AltEinkG ab 2005");
            }

            table1.add_row();
            // The "\r\n" splits the header text over two lines so that it fits the narrow column.
            table1.get_cell(1).text = "Rentenbeginn-\r\njahr";
            table1.get_cell(2).text = "Besteuerungs-\r\nanteil";
            table1.get_cell(3).text = "Absetzbar";
            // Only the header row gets the bold font and vertical centring; `row` refers to the
            // row added last.
            table1.row.Font(PdfConstants.bold_font).VAlign(VAlignment.center);

            // The left table always takes exactly the first 27 entries (indices 0–26), so
            // Besteurungsanteil must hold at least 27 items or the indexer fails.
            for (var i = 0; i < 27; i++)
            {
                table1.add_row();
                table1.get_cell(1).text = data_rentenbesteuerung.Besteurungsanteil[i].Spalte1;
                table1.get_cell(2).text = data_rentenbesteuerung.Besteurungsanteil[i].Spalte2;
                table1.get_cell(3).text = data_rentenbesteuerung.Besteurungsanteil[i].Spalte3;
            }

            // Centring and border style are applied to all rows, including the header, after the
            // rows are filled.
            var temp1 = table1.all.HAlign(HAlignment.center).borders(5);
            // Rows alternate between white and the theme's odd-row colour; the blue variant is
            // chosen when UseBlueTheme is set.
            pdf.AlternateTableColors(table1, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            // The outer border is switched off, so only the per-cell border style set above is
            // drawn.
            table1._draw_border = false;
            // Drawing is tied to add_outline, so a caller that passes false gets layout without
            // output for this table.
            if (add_outline)
            {
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }


            // Same column widths, but shifted 8.5 right of the left border and at the same `top`,
            // so it sits beside the first table instead of below it.
            var table2 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2.66, 2.66, 2.66 }, new XPoint(PdfConstants.distance_border_left + 8.5, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            table2.add_row();
            table2.get_cell(1).text = "Rentenbeginn-\r\njahr";
            table2.get_cell(2).text = "Besteuerungs-\r\nanteil";
            table2.get_cell(3).text = "Absetzbar";
            table2.row.Font(PdfConstants.bold_font).VAlign(VAlignment.center);

            // Takes every remaining entry from index 27 to the end. For example, with 54 entries
            // the right table gets indices 27–53, which is 27 rows, the same as the left.
            for (var i = 27; i < data_rentenbesteuerung.Besteurungsanteil.Count; i++)
            {
                table2.add_row();
                table2.get_cell(1).text = data_rentenbesteuerung.Besteurungsanteil[i].Spalte1;
                table2.get_cell(2).text = data_rentenbesteuerung.Besteurungsanteil[i].Spalte2;
                table2.get_cell(3).text = data_rentenbesteuerung.Besteurungsanteil[i].Spalte3;
            }

            pdf.AlternateTableColors(table2, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, 1);

            var temp2 = table2.all.HAlign(HAlignment.center).borders(5);
            table2._draw_border = false;

            if (add_outline)
            {
                table2.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // The cursor advances by the right-hand table's height only; the notes are placed from
            // there.
            double hoehe4 = top += table2.GetHeight();

            // A single full-width column; the first cell's width is then set explicitly to 16.5.
            var hinweis_tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, hoehe4), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            hinweis_tabelle.add_row();
            // Width is set on the first cell, and that cell holds the general note text.
            hinweis_tabelle.get_cell(1).Width(16.5).text = data_rentenbesteuerung.HinweisRentenbesteuerung;

            // The second add_row leaves an empty spacer row, and WichtigerHinweis goes into the
            // third row.
            hinweis_tabelle.add_row();
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = data_rentenbesteuerung.WichtigerHinweis;
            hinweis_tabelle._draw_border = false;
            // The notes table is drawn regardless of add_outline.
            hinweis_tabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            hoehe4 += hinweis_tabelle.GetHeight();

            return hoehe4;
        }

        /// <summary>
        /// Draws a line chart of the deductible and taxable percentages for start years 2005–2058
        /// inside a one-column-spanning table cell, then a notes table below it. It uses fixed
        /// geometry scaled by faktor_höhe and returns nothing; `top` is advanced past the chart
        /// table.
        /// </summary>
        void ZeichneRentenbesteuerung_vs_Absetzbarkeit( )
        {
            this.top += heading_creator.DrawHeadline("Rentenbesteuerung vs. Absetzbarkeit", this.top, true);
            this.top -= 0.8;

            // Two columns of 8 and 8.5; the first row carries a title and the second row reserves
            // space for the chart.
            var table_ = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 8, 8.5 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            // Outline zum Graph
            OutlineContainer graph_outline = pdf.add_outline("Rentenbesteuerung vs. Absetzbarkeit");

            // Vertical scale for the chart area. It is applied to the row height and, in sequence,
            // to the row rectangle and the chart rectangle.
            double faktor_höhe = 0.85;

            table_.add_row();
            table_.get_cell(1).Font(font_heading).text = "Rentenbesteuerung vs. Absetzbarkeit";

            table_.add_row();
            // Applies to the chart row just added: 10 × 0.85 gives a row height of 8.5.
            table_.row_height = 10 * faktor_höhe;
            // Marks the current row as a chart row so that get_chart_row_rect(0) can return its
            // rectangle later.
            table_.set_chart_row();

            var cd = new ChartData();

            var line2 = new Line(XColors.Green, "Absetzbar in %", false); 
            var line3 = new Line( XColors.Blue, "Zu besteuern in %", false );
            
            // The loop covers 54 start years, 2005 to 2058 inclusive, so Besteurungsanteil must
            // hold at least 54 entries (indices 0–53).
            for ( int i = 2005; i <= 2058; i++ )
            {
                // Maps the year to a list index; 2005 gives index 0 and 2058 gives index 53.
                int index = i - 2005;
                var et = data_rentenbesteuerung.Besteurungsanteil[index];

                // Only years divisible by 5 get a visible label, for example 2005, 2010 and 2015.
                // All other years get an empty label, so there is still one x-position per year.
                if (0 == (i % 5))
                {
                    cd.AddXLabel(i.ToString());
                }
                else
                {
                    cd.AddXLabel("");
                }

                // Wert1 feeds the green "Absetzbar" line and Wert2 the blue "Zu besteuern" line,
                // one point per year, aligned with the labels above.
                line2.Add(et.Wert1, false);
                line3.Add(et.Wert2, false);
            }

            // The blue line is added before the green one; the legend is built from the same
            // ChartData.
            cd.AddLine(line3);
            cd.AddLine(line2);

            // Forces all labels to be drawn; the empty strings leave the gaps, so only every fifth
            // year shows.
            cd.force_drawing_every_label = true;
            // Sets the highest-value factor to 1.1, so the chart's top value is scaled by that
            // factor.
            cd.adjust_highest_value_factor = 1.1;

            // The rectangle of the first chart row, which is the only one set by set_chart_row
            // above.
            var chartrow_rect = table_.get_chart_row_rect(0);

            // Scales the row rectangle by 0.85 before the chart rectangle is derived from it.
            chartrow_rect.Height *= faktor_höhe;

            // Insets the chart by 1.5 on the left and right and by 1 at the top, keeping the
            // scaled row's bottom.
            var chartrect = new XRect(new XPoint(chartrow_rect.Left + 1.5, chartrow_rect.Top + 1), new XPoint(chartrow_rect.Right - 1.5, chartrow_rect.Bottom));
            // The legend box starts 3 from the chart's left edge and is 4 wide and 1 high, just
            // below the chart. It is taken from the chart bottom before the next lines shrink the
            // chart.
            var legendshiiießrect = new XRect(new XPoint(chartrect.Left + 3, chartrect.Bottom), new XPoint(chartrect.Left + 7, chartrect.Bottom + 1));

            // Reverses the label order; it is set on the ChartData before the chart and legend
            // objects are created from it.
            cd.reverse_label_order = true;
            // A second 0.85 scaling, now on the chart itself, so the chart height is about 0.85 ×
            // 0.85 of the original row rectangle minus the top inset.
            chartrect.Height *= faktor_höhe;
            legendshiiießrect.Height *= faktor_höhe;

            // Chart and legend share the same ChartData, so their lines and colours match.
            var chart = new LineChartAlt(this.settings, pdf.GetGFXLast(), chartrect, cd, "", false, 50);
            var temp_legend99 = new Legend_NEU(this.settings, pdf.GetGFXLast(), legendshiiießrect, cd, 1, Legend_NEU.legend_style.normal, 9999);

            // The table is drawn first, then the chart and legend, which are painted over the
            // table cell on the same page graphics.
            table_.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            chart.Draw();
            temp_legend99.Draw();


            // Advances by the whole table height, which still uses the unscaled row height set
            // earlier.
            this.top += table_.GetHeight();


            // One 16.5-wide column for the note below the chart.
            var hinweis_tabelle2 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 16.5 }, new XPoint(PdfConstants.distance_border_left, this.top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            hinweis_tabelle2.add_row();
            hinweis_tabelle2.get_cell(1).text = this.data_rentenbesteuerung.HinweisRentenbesteuerngvsAbsetzbarkeit;

            hinweis_tabelle2.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
        }

        /// <summary>
        /// Draws the shortened life-annuity table over two pages, each with two side-by-side
        /// tables: rows 0–32 and 33–65 on the first page, then 66–72 and 73–78 plus a closing "ab
        /// 80" row on the second. The page break is hard-coded, so ZeitrentenBesteuerung needs at
        /// least 79 entries. Returns the cursor after the notes table; the notes and all four
        /// tables are drawn only when add_outline is true.
        /// </summary>
        double ZeichneLeibrentenerklaerungTabelle2(bool add_outline = true)
        {
            // The headline is drawn here and again after the page break below, so both pages carry
            // it.
            top += heading_creator.DrawHeadline("abgekürzte Leibrenten (§ 55 Abs. 2 EstDV)", top, true);
            top -= 0.8;

            // Four columns of 2 each; the long header texts wrap within them.
            var table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2, 2, 2, 2 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            if (add_outline)
            {
                pdf.add_outline("abgekürzte Leibrenten (§ 55 Abs. 2 EstDV)");
            }

            table1.add_row();
            // The same four header texts repeat in all four tables, so each table has its own
            // header row.
            table1.get_cell(1).text = "Beschränkung der Laufzeit auf ... Jahre ab Beginn des Rentenbezugs";
            table1.get_cell(2).text = "Ertragsanteil in % vorbehaltlich Spalte 3";
            table1.get_cell(3).text = "Vollendetes Lebensalter, ab dem der Ertragsanteil gem. Tabelle § 212 EStG anzuwenden ist";
            table1.get_cell(4).text = "Ertrgsanteil in % wenn Alter größer Spalte 3";
            // The smaller bold font keeps the long header texts within the narrow columns.
            table1.row.Font(PdfConstants.not_so_small_font_bold).VAlign(VAlignment.center);

            // The first block is fixed at 33 entries (indices 0–32).
            for (var i = 0; i < 33; i++)
            {
                table1.add_row();
                table1.get_cell(1).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte1;
                table1.get_cell(2).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte2;
                table1.get_cell(3).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte3;
                table1.get_cell(4).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte4;
            }

            var temp1 = table1.all.HAlign(HAlignment.center).borders(5);
            table1._draw_border = false;

            pdf.AlternateTableColors(table1, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            if (add_outline)
            {
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // Shifted 8.3 right of the left border and drawn at the same `top`, beside table1.
            var table2 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2, 2, 2, 2 }, new XPoint(PdfConstants.distance_border_left + 8.3, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            table2.add_row();
            table2.get_cell(1).text = "Beschränkung der Laufzeit auf ... Jahre ab Beginn des Rentenbezugs";
            table2.get_cell(2).text = "Ertragsanteil in % vorbehaltlich Spalte 3";
            table2.get_cell(3).text = "Vollendetes Lebensalter, ab dem der Ertragsanteil gem. Tabelle § 212 EStG anzuwenden ist";
            table2.get_cell(4).text = "Ertrgsanteil in % wenn Alter größer Spalte 3";
            table2.row.Font(PdfConstants.not_so_small_font_bold).VAlign(VAlignment.center);

            // The second block covers indices 33–65, also 33 rows.
            for (var i = 33; i < 66; i++)
            {
                table2.add_row();
                table2.get_cell(1).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte1;
                table2.get_cell(2).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte2;
                table2.get_cell(3).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte3;
                table2.get_cell(4).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte4;
            }

            var temp02 = table2.all.HAlign(HAlignment.center).borders(5);
            table2._draw_border = false;
            pdf.AlternateTableColors(table2, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            if (add_outline)
            {
                table2.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            #region Seitenumbruch
            // The page break is unconditional: a new page is added and `top` is reset before the
            // remaining rows.
            pdf.AddPage();
            this.top = PdfConstants.distance_border_top;
            top += heading_creator.DrawHeadline("abgekürzte Leibrenten (§ 55 Abs. 2 EstDV)", top, true);
            #endregion

            // The first table on the continuation page starts directly below the repeated
            // headline; no 0.8 offset is subtracted here.
            var table3 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2, 2, 2, 2 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            table3.add_row();
            table3.get_cell(1).text = "Beschränkung der Laufzeit auf ... Jahre ab Beginn des Rentenbezugs";
            table3.get_cell(2).text = "Ertragsanteil in % vorbehaltlich Spalte 3";
            table3.get_cell(3).text = "Vollendetes Lebensalter, ab dem der Ertragsanteil gem. Tabelle § 212 EStG anzuwenden ist";
            table3.get_cell(4).text = "Ertrgsanteil in % wenn Alter größer Spalte 3";
            table3.row.Font(PdfConstants.not_so_small_font_bold).VAlign(VAlignment.center);

            // Seven entries, indices 66–72.
            for (var i = 66; i < 73; i++)
            {
                table3.add_row();
                table3.get_cell(1).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte1;
                table3.get_cell(2).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte2;
                table3.get_cell(3).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte3;
                table3.get_cell(4).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte4;
            }

            var temp03 = table3.all.HAlign(HAlignment.center).borders(5);

            table3._draw_border = false;
            pdf.AlternateTableColors(table3, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            if (add_outline)
            {
                table3.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // Right-hand continuation table at the same offset of 8.3.
            var table3b = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2, 2, 2, 2 }, new XPoint(PdfConstants.distance_border_left + 8.3, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            table3b.add_row();
            table3b.get_cell(1).text = "Beschränkung der Laufzeit auf ... Jahre ab Beginn des Rentenbezugs";
            table3b.get_cell(2).text = "Ertragsanteil in % vorbehaltlich Spalte 3";
            table3b.get_cell(3).text = "Vollendetes Lebensalter, ab dem der Ertragsanteil gem. Tabelle § 212 EStG anzuwenden ist";
            table3b.get_cell(4).text = "Ertrgsanteil in % wenn Alter größer Spalte 3";
            table3b.row.Font(PdfConstants.not_so_small_font_bold).VAlign(VAlignment.center);

            // Six entries, indices 73–78; one more row is added by hand below.
            for (var i = 73; i < 79; i++)
            {
                table3b.add_row();
                table3b.get_cell(1).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte1;
                table3b.get_cell(2).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte2;
                table3b.get_cell(3).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte3;
                table3b.get_cell(4).text = data_rentenbesteuerung.ZeitrentenBesteuerung[i].Spalte4;
            }

            var temp04 = table3b.all.HAlign(HAlignment.center).borders(5);

            // Zeile ab 80

            table3b.add_row();
            // The extra row is not taken from the data: its first cell reads "ab 80", and its
            // border and alignment are set directly because the `all` styling above ran before
            // this row existed.
            var Zeile_ab_80 = table3b.get_cell(1).Text("ab 80").borders(5).HAlign(HAlignment.center);
            // Width(6) widens the second cell so that the text "Ertragsanteil gem. § 22 EStG" has
            // room.
            var Ertragsanteil_ab_80 = table3b.get_cell(2).Text("Ertragsanteil gem. § 22 EStG").Width(6).borders(5).HAlign(HAlignment.center);

            table3b._draw_border = false;
            pdf.AlternateTableColors(table3b, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);

            if (add_outline)
            {
                table3b.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // The notes start below the right-hand continuation table, which has one row more than
            // the left one.
            double hoehe4 = top += table3b.GetHeight();

            // The narrow 0.5 column holds the numbers "1." to "3."; the 16 column holds the
            // matching note texts.
            var hinweis_tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 0.5, 16 }, new XPoint(PdfConstants.distance_border_left, hoehe4), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            hinweis_tabelle.add_row();
            // Width(16.5) lets the introductory note span both columns, 0.5 + 16 = 16.5.
            hinweis_tabelle.get_cell(1).Width(16.5).text = data_rentenbesteuerung.HinweisZeitrenten;

            // Each pair of add_row calls leaves one blank spacer row before the next numbered
            // note.
            hinweis_tabelle.add_row();
            hinweis_tabelle.add_row();
            // VAlign() with no argument is applied to the number cell of each numbered note.
            hinweis_tabelle.get_cell(1).VAlign().text = "1.";
            hinweis_tabelle.get_cell(2).text = data_rentenbesteuerung.HinweisZeitrenten2;

            hinweis_tabelle.add_row();
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).VAlign().text = "2.";
            hinweis_tabelle.get_cell(2).text = data_rentenbesteuerung.HinweisZeitrenten3;

            hinweis_tabelle.add_row();
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).VAlign().text = "3.";
            hinweis_tabelle.get_cell(2).text = data_rentenbesteuerung.HinweisZeitrenten4;

            hinweis_tabelle.add_row();
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).Width(16.5).text = data_rentenbesteuerung.HinweisZeitrenten5;
            hinweis_tabelle._draw_border = false;

            if (add_outline)
            {
                hinweis_tabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // Advances the shared cursor past the notes and returns the same value.
            return top += hinweis_tabelle.GetHeight();
        }

        /// <summary>
        /// Draws the income-share table over two pages, two side-by-side tables per page: rows 0–34
        /// and 35–69, then a page break, then 70–83 and 84–97, followed by notes.
        /// Ertragsanteilbesteuerung must hold at least 98 entries. Returns the cursor after the
        /// notes; tables and notes are drawn only when add_outline is true.
        /// </summary>
        double ZeichneErtrageanteilbesteuerung( bool add_outline = true )
        {
            top += heading_creator.DrawHeadline("Ertragsanteilbesteuerung (§ 22 Nr. 1 Satz 3 Buchst. a Doppelbuchst. bb EStG)", top, true);
            top -= 0.8;

            // Three columns of 2.6 each for age at pension start and the share before and from
            // 2005.
            var table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2.6, 2.6, 2.6 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            if (add_outline)
            {
                OutlineContainer outline_container_to_use = pdf.add_outline("Ertragsanteilbesteuerung (§ 22 EStG)");
            }

            table1.add_row();
            table1.get_cell(1).text = "Alter bei Rentenbeginn";
            table1.get_cell(2).text = "Ertragsanteil in % bis 2004";
            table1.get_cell(3).text = "Ertragsanteil in % ab 2005";
            table1.row.Font(PdfConstants.bold_font_10);

            // The inclusive bound gives 35 rows, indices 0–34.
            for (var i = 0; i <= 34; ++i)
            {
                table1.add_row();
                table1.get_cell(1).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte1;
                table1.get_cell(2).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte2;
                table1.get_cell(3).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte3;
            }

            var temp1 = table1.all.HAlign(HAlignment.center).borders(5);
            table1._draw_border = false;
            pdf.AlternateTableColors(table1, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            if (add_outline)
            {
                table1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            var table2 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2.6, 2.6, 2.6 }, new XPoint(PdfConstants.distance_border_left + 8.3, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            table2.add_row();
            table2.get_cell(1).text = "Alter bei Rentenbeginn";
            table2.get_cell(2).text = "Ertragsanteil in % bis 2004";
            table2.get_cell(3).text = "Ertragsanteil in % ab 2005";
            table2.row.Font(PdfConstants.bold_font_10);

            // Again 35 rows, indices 35–69, in the right-hand table.
            for (var i = 35; i <= 69; ++i)
            {
                table2.add_row();
                table2.get_cell(1).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte1;
                table2.get_cell(2).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte2;
                table2.get_cell(3).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte3;
            }

            var temp02 = table2.all.HAlign(HAlignment.center).borders(5);
            table2._draw_border = false;
            pdf.AlternateTableColors(table2, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            if (add_outline)
            {
                table2.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            #region Seitenumbruch
            // The unconditional page break repeats the headline and the 0.8 offset, so the second
            // page starts at the same height as the first.
            pdf.AddPage();
            this.top = PdfConstants.distance_border_top;
            top += heading_creator.DrawHeadline("Ertragsanteilbesteuerung (§ 22 Nr. 1 Satz 3 Buchst. a Doppelbuchst. bb EStG)", top, true);
            top -= 0.8;
            #endregion

            var table3 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2.6, 2.6, 2.6 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            table3.add_row();
            table3.get_cell(1).text = "Alter bei Rentenbeginn";
            table3.get_cell(2).text = "Ertragsanteil in % bis 2004";
            table3.get_cell(3).text = "Ertragsanteil in % ab 2005";
            table3.row.Font(PdfConstants.bold_font_10);

            // The exclusive bound gives 14 rows, indices 70–83.
            for (var i = 70; i < 84; ++i)
            {
                table3.add_row();
                table3.get_cell(1).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte1;
                table3.get_cell(2).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte2;
                table3.get_cell(3).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte3;
            }

            var temp13 = table3.all.HAlign(HAlignment.center).borders(5);
            table3._draw_border = false;
            pdf.AlternateTableColors(table3, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            if (add_outline)
            {
                table3.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            var table3b = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 2.6, 2.6, 2.6 }, new XPoint(PdfConstants.distance_border_left + 8.3, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            table3b.add_row();
            table3b.get_cell(1).text = "Alter bei Rentenbeginn";
            table3b.get_cell(2).text = "Ertragsanteil in % bis 2004";
            table3b.get_cell(3).text = "Ertragsanteil in % ab 2005";
            table3b.row.Font(PdfConstants.bold_font_10);

            // Indices 84–97, another 14 rows, so both continuation tables have the same height.
            for (var i = 84; i < 98; ++i)
            {
                table3b.add_row();
                table3b.get_cell(1).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte1;
                table3b.get_cell(2).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte2;
                table3b.get_cell(3).text = data_rentenbesteuerung.Ertragsanteilbesteuerung[i].Spalte3;
            }

            var temp133 = table3b.all.HAlign(HAlignment.center).borders(5);
            table3b._draw_border = false;
            pdf.AlternateTableColors(table3b, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            if (add_outline)
            {
                table3b.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // The notes are positioned from the updated cursor below the right-hand continuation
            // table.
            double total_height_temp = top += table3b.GetHeight();

            #region und Fortsetzung//Hinweis

            // A single 16.5 column; rows 1 and 3 hold notes, and row 2 is left empty as a spacer.
            var hinweis_tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 16.5 }, new XPoint(PdfConstants.distance_border_left, total_height_temp), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = data_rentenbesteuerung.HinweisErtragsanteil;

            hinweis_tabelle.add_row();
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = data_rentenbesteuerung.WichtigerHinweis;

            hinweis_tabelle._draw_border = false;
            // Unlike the data tables, this call passes 3 as its fourth argument and a positional 1
            // as the last.
            pdf.AlternateTableColors(hinweis_tabelle, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 3, 1);

            if (add_outline)
            {
                hinweis_tabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // Returns the cursor after the notes, and also stores it in `top`.
            return top += hinweis_tabelle.GetHeight();

            #endregion

        }

        /// <summary>
        /// Draws the age-relief table through draw_with_pagebreak, which receives header, row,
        /// empty and styling callbacks plus the row count. Its returned position becomes `top`, and
        /// the numbered notes are placed there. Returns `top`, which the notes table does not
        /// advance.
        /// </summary>
        double ZeichneAltersentlastungstabelle( bool add_outline = true)
        {
            top += heading_creator.DrawHeadline("Altersentlastungsbetrag (§ 24a EStG)", top, true);
            top -= 0.8;

            // Three equal columns of 5.5.
            var table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 5.5, 5.5, 5.5 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            if (add_outline)
            {
                OutlineContainer outline_container_to_use = pdf.add_outline("Altersentlastungsbetrag (§ 24a EStG)");
            }

            // The first callback builds the header row, the second adds data row i, the third is
            // empty, and the fourth applies styling. Rows are taken from the data list's Count.
            top = table1.draw_with_pagebreak(() =>
            {
                table1.add_row();
                table1.row.VAlign();
                table1.get_cell(1).text = "Auf die Vollendung des 64. Lebensjahres folgendes Kalenderjahr";
                table1.get_cell(2).text = "% der Einkünfte";
                table1.get_cell(3).text = "Höchstbetrag";
                table1.row.Font(PdfConstants.bold_font_10);
            }, (Int32 i) =>
            {
                table1.add_row();

                // Called once for each index i in the data list; each call adds one row filled
                // from entry i.
                table1.get_cell(1).text = data_rentenbesteuerung.Altersentlastungsbetrag[i].Spalte1;
                table1.get_cell(2).text = data_rentenbesteuerung.Altersentlastungsbetrag[i].Spalte2;
                table1.get_cell(3).text = data_rentenbesteuerung.Altersentlastungsbetrag[i].Spalte3;
            }, () =>
            {
            }, () => //Einzeichnen
            {
                // Styling runs inside the callback, so it applies to whatever rows the table holds
                // when draw_with_pagebreak invokes it.
                var temp1 = table1.all.HAlign(HAlignment.center).borders(5);
                table1._draw_border = false;
                pdf.AlternateTableColors(table1, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            },
            data_rentenbesteuerung.Altersentlastungsbetrag.Count, pdf, top, cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            // Placed at the cursor returned by draw_with_pagebreak, with a 0.5 number column and a
            // 16 text column.
            var hinweis_tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 0.5, 16 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            hinweis_tabelle.add_row();
            // Spans the full width, 0.5 + 16 = 16.5, for the introductory note.
            hinweis_tabelle.get_cell(1).Width(16.5).text = this.data_rentenbesteuerung.HinweisAltersentlastungsbetrag;

            // Numbered notes "1." to "5." follow directly, with no spacer rows between them.
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = "1.";
            hinweis_tabelle.get_cell(2).text = this.data_rentenbesteuerung.HinweisAltersentlastungsbetrag1;

            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = "2.";
            hinweis_tabelle.get_cell(2).text = this.data_rentenbesteuerung.HinweisAltersentlastungsbetrag2;

            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = "3.";
            hinweis_tabelle.get_cell(2).text = this.data_rentenbesteuerung.HinweisAltersentlastungsbetrag3;

            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = "4.";
            hinweis_tabelle.get_cell(2).text = data_rentenbesteuerung.HinweisAltersentlastungsbetrag4;

            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = "5.";
            hinweis_tabelle.get_cell(2).text = this.data_rentenbesteuerung.HinweisAltersentlastungsbetrag5;

            hinweis_tabelle.add_row();
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).Width(16.5).text = this.data_rentenbesteuerung.WichtigerHinweis;
            hinweis_tabelle._draw_border = false;

            // The notes are drawn only when add_outline is true, and `top` is not advanced by
            // their height.
            if (add_outline)
            {
                hinweis_tabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // Returns the position after the table, before the notes.
            return top;
        }

        /// <summary>
        /// Draws the pension allowance table with four columns through draw_with_pagebreak, then a
        /// notes table with items "a)" and "b)". The row count passed to draw_with_pagebreak is
        /// Altersentlastungsbetrag.Count, while the row callback reads from Versorgungsfreibetrag.
        /// Returns the notes table's own height, not a page position.
        /// </summary>
        double ZeichneVersorgungsfreibetragstabelle(bool add_outline = true)
        {
            top += heading_creator.DrawHeadline("Versorgungsfreibetrag (§ 19 EStG)", top, true);
            top -= 0.8;

            // Four equal columns of 4.125.
            var table1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 4.125, 4.125, 4.125, 4.125 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            if (add_outline)
            {
                pdf.add_outline("Versorgungsfreibetrag (§ 19 EStG)");
            }

            // The returned value replaces `top`, so the notes start where the table ends on
            // whatever page it finished.
            top = table1.draw_with_pagebreak(() =>
            {
                table1.add_row();
                table1.get_cell(1).text ="Jahr des Versorgungsbeginns";
                table1.get_cell(2).text ="in % der Versorgungsbezüge";
                table1.get_cell(3).text ="Höchstbetrag";
                table1.get_cell(4).text ="Zuschlag zum Versorgungsfreibetrag";
                table1.row.Font(PdfConstants.bold_font_10);
            }, (Int32 i) =>
            {
                table1.add_row();

                // Entry i of Versorgungsfreibetrag fills the four cells, so that list must have at
                // least as many entries as the count passed below.
                table1.get_cell(1).text = data_rentenbesteuerung.Versorgungsfreibetrag[i].Spalte1;
                table1.get_cell(2).text = data_rentenbesteuerung.Versorgungsfreibetrag[i].Spalte2;
                table1.get_cell(3).text = data_rentenbesteuerung.Versorgungsfreibetrag[i].Spalte3;
                table1.get_cell(4).text = data_rentenbesteuerung.Versorgungsfreibetrag[i].Spalte4;
            },
            () =>
            {
            },
            () => // Einzeichnen
            {
                // The styling callback sets centring, border style and alternating colours inside
                // draw_with_pagebreak.
                table1.all.HAlign(HAlignment.center).borders(5);
                table1._draw_border = false;
                pdf.AlternateTableColors(table1, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);
            }, data_rentenbesteuerung.Altersentlastungsbetrag.Count, pdf, top, cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            // The same styling is applied once more to table1 after draw_with_pagebreak returns.
            table1.all.HAlign(HAlignment.center).borders(5);
            table1._draw_border = false;
            pdf.AlternateTableColors(table1, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, blockSize: 1);

            // Number column of 0.5 and text column of 16, placed at the cursor returned above.
            var hinweis_tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 0.5, 16 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "", false);

            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).Width(16.5).text = data_rentenbesteuerung.HinweisVersorgungsfreibetrag;
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = "a)";
            hinweis_tabelle.get_cell(2).text = data_rentenbesteuerung.HinweisVErsorgungsfreibetragA;
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).text = "b)";
            hinweis_tabelle.get_cell(2).text = data_rentenbesteuerung.HinweisVErsorgungsfreibetragB;
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).Width(16.5).text = data_rentenbesteuerung.HinweisVersorgungsfreibetrag2;
            hinweis_tabelle.add_row();
            hinweis_tabelle.add_row();
            hinweis_tabelle.get_cell(1).Width(16.5).text = data_rentenbesteuerung.WichtigerHinweis ;
            hinweis_tabelle._draw_border = false;

            if (add_outline)
            {
                hinweis_tabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // Only the height of the notes table is returned; `top` is not advanced by it.
            return hinweis_tabelle.GetHeight();
        }
    }
}
