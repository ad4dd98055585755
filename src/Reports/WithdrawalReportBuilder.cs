/*
 * Builds a PDF report for an interest-withdrawal plan that compares up to five variants side by
 * side. The constructor gives the plan's inputs to a Zinsentnahme calculator and runs it once,
 * keeping both the inputs and the results. BuildDocument then starts a new PDF wrapper and draws a
 * heading, an optional comparison table and an optional notice. The three table methods all start
 * at the shared cursor currentY, and BuildDocument moves the cursor down using what each one
 * returns. Header, footer and cover are created after the content, and the drawing wrapper is
 * returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.TabellenRechner;
using PdfSharp.Drawing;
using static Finanzplaner.PDFGenerator.PdfConstants;

namespace Reports
{
    /// <summary>
    /// Holds one calculator run and one PDF wrapper at a time. BuildDocument can be called more
    /// than once: each call starts a fresh PDF but reuses the results computed in the constructor.
    /// </summary>
    internal sealed class WithdrawalReportBuilder
    {
        /// <summary>
        /// Created with the builder and run once in the constructor. Nothing later calls Berechnen
        /// again, so inputs changed after construction do not reach the report.
        /// </summary>
        private readonly Zinsentnahme rechner = new Zinsentnahme();
        /// <summary>
        /// Inputs of the plan, read by getTable2 for the initial capital, payment mode, cost rows,
        /// tax types and returns of Details1 to Details5.
        /// </summary>
        private TabellenRechnerEingaben eingaben;
        /// <summary>
        /// Results of the single calculator run, read by getTable2 for the variant names,
        /// withdrawal values and descriptions, and by getTable3 for the notice text.
        /// </summary>
        private TabellenRechnerErgebnisse ergebnisse;
        /// <summary>
        /// Replaced at the start of every BuildDocument. The table methods draw on the graphics
        /// returned by pdf.GetGFXLast() at the moment they build their table.
        /// </summary>
        private cPDFWrapper_NEU_Derived pdf;
        private Einstellungen opts;
        private Fall fall;
        /// <summary>
        /// Shared between BuildDocument and the get-table methods. Each table method reads it while
        /// constructing its table, so it must be set before that method is called.
        /// </summary>
        double currentY;
        /// <summary>
        /// Assigns the plan's inputs to the calculator and runs it before any table is built,
        /// because the tables read both the inputs (eingaben) and the results (ergebnisse). The PDF made here is
        /// replaced in BuildDocument.
        /// </summary>
        internal WithdrawalReportBuilder(Daten _d, Einstellungen _opt)
        {
            this.fall = _d.Fall;
            opts = _opt;
            // In a chained assignment, eingaben receives the value that was assigned,
            // _d.Zinsentnahme, and not a value read back from the Eingaben getter.
            eingaben = rechner.Eingaben = _d.Zinsentnahme;
            // Ergebnisse is read only after Berechnen has run on these inputs.
            rechner.Berechnen();
            ergebnisse = rechner.Ergebnisse;

            pdf = new cPDFWrapper_NEU_Derived(this.opts.Optionen, PrintHelpers.getResourcesAssembly());

            pdf.PreparePDF("Musterberatung AG", "Zinsentnahme");

        }
        /// <summary>
        /// Maps the two named options of the print object to the table and notice flags. When
        /// Filename is null it is set to DefaultFilename, so the caller's object is changed; the
        /// filename is not used further in this builder.
        /// </summary>
        internal DrawingWrapper.DWrapper BuildFromPrintObject(zinsentnahme_print_object _param)
        {
            bool bTable = _param.is_option_set("Tabelle");
            bool bHint = _param.is_option_set("Wichtiger Hinsweis");
            if (_param.Filename == null) _param.Filename = _param.DefaultFilename;
            return this.BuildDocument(bTable, bHint);
        }
        /// <summary>
        /// Both flags default to true, which gives a document with heading, comparison table and
        /// notice.
        /// </summary>
        internal DrawingWrapper.DWrapper BuildDocument(bool _table = true, bool _hint = true)
        {
            // currentY is the vertical drawing cursor on the current page, in the same units as the
            // PdfConstants margins. The get-table methods read it as their start position.
            currentY = PdfConstants.distance_border_top;
            // A new wrapper for each call, so a second call does not append pages to the output of
            // the first.
            pdf = new cPDFWrapper_NEU_Derived(this.opts.Optionen, PrintHelpers.getResourcesAssembly());

            pdf.PreparePDF("Musterberatung AG", "Zinsentnahme");

            {
          
                // The first page has to exist before any table is built, because each table takes
                // its graphics from pdf.GetGFXLast() in its constructor.
                pdf.AddPage();
                {
                    currentY = PdfConstants.distance_border_top;
                    // The cursor becomes top − 0.6 + heading height + table gap − 1.2. For
                    // example, with a heading height of 1.0 and a gap of 0.5 it ends 0.3 above
                    // distance_border_top.
                    currentY -= .6;
                    currentY += getTable1() + PdfConstants.distance_between_tables;
                    currentY -= 1.2;
                    if (_table)
                    {
                        // The return value of getTable2 is assigned, not added, so it is used as
                        // the new cursor position. If the table is skipped, the cursor stays just
                        // below the heading.
                        currentY = getTable2();
                    }
                    if (_hint)
                    {
                        // Measuring pass with _draw false: no outline entry and no drawing, only
                        // the height. For example, with page_height 28 and a bottom margin of 2
                        // the limit is 26, so a cursor of 24 plus a notice of height 3 (27) forces
                        // a new page.
                        if (currentY + getTable3(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            // getTable3 reads pdf.GetGFXLast() when it builds its table, so the
                            // new page must be added before the drawing call below.
                            pdf.AddPage();
                            currentY = PdfConstants.distance_border_top;
                        }
                        // The notice is drawn here at the cursor position checked above. Measuring
                        // and drawing must use the same currentY, or the page-fit check is wrong.
                        currentY += getTable3() + PdfConstants.distance_between_tables;
                    }
                }

            }

            var ho = new DrawingWrapper.HeaderFooterCoverInfo();
            // Called only after every content page has been added. It receives the settings, the
            // case and an empty HeaderFooterCoverInfo, with Assignment.keine and false passed
            // unchanged.
            pdf.CreateHeaderFooterCoverpage(opts, fall, ho, Assignment.keine, false);

            return pdf.getDrawingWrapper();
        }
        /// <summary>
        /// Single borderless row with a headline-font title in one column of width 16.5, placed at
        /// the left margin and at currentY. With _draw false the method only measures.
        /// </summary>
        double getTable1(bool _draw = true)
        {
            TableNeu_NEU tn = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.opts.Optionen),
                new List<double>() { 16.5 }, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY),
                pdf.GetGFXLast(),
                table_width,
                "", false);


            tn.add_row();
            tn.get_cell(1).text = "Zinsentnahme";
            tn.get_cell(1).font = headline_font;

            tn._draw_border = false;


            if (_draw) tn.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.opts.Optionen));
            // The height is returned whether or not the table was drawn, and BuildDocument adds it
            // to the cursor.
            return tn.GetHeight();
        }

        /// <summary>
        /// Returns true as soon as one element differs from zero, and false for an empty list or a
        /// list of zeros. A NaN element also counts, because NaN != 0 is true.
        /// </summary>
        bool exists(List<double> _d)
        {
            foreach (var item in _d)
            {
                if (item != 0) return true;
            }
            return false;
        }
        
        /// <summary>
        /// Builds the comparison table through draw_with_pagebreak using four callbacks. The first
        /// builds the header block, the second adds the withdrawal row, the third adds the
        /// description rows and the fourth runs RedIfNeg over all cells. The value returned by
        /// draw_with_pagebreak is passed on as the new cursor position.
        /// </summary>
        double getTable2()
        {
            PdfSharp.Drawing.XPdfFontOptions fontOptions = new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode);
            PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Arial", 8, PdfSharp.Drawing.XFontStyleEx.Bold, fontOptions);

            // The initial widths are 1.5 plus seven columns of 2.24, in total 1.5 + 15.68 = 17.18.
            // Columns 4 to 8 carry the five variants.
            var columnWidth = 2.24;

            TableNeu_NEU tn3 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.opts.Optionen),
                 new List<double>() { 1.5, columnWidth, columnWidth, columnWidth, columnWidth, columnWidth, columnWidth, columnWidth }, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY),
                 pdf.GetGFXLast(),
                 table_width,
                 "", false);

            // Captured by the page-start callback. It is true only until the first full header has
            // been built, so later calls of that callback add only the short label row.
            bool drawHeader = true;
            return tn3.draw_with_pagebreak(
                   () => // on page start
                   {
                       // First call: the complete block with inputs, cost sections, variant names,
                       // tax types and return rates.
                       if (drawHeader)
                       {
                           this.pdf.add_outline( "Tabelle");
                           tn3.add_row();
                           tn3.get_cell(1).text = "Anfangskapital";
                           // Row 1 pairs the initial capital with the payment mode, which is
                           // converted to text by ZahlungsweiseConverter.
                           tn3.get_cell(2).text = eingaben.Anfangkapital.toEuroString(eStringFormatZero.zeropoint, false);

                           tn3.get_cell(3).text = "Zahlweise";
                           tn3.get_cell(4).text = ZahlungsweiseConverter.Convert(eingaben.Zahlungsweise);

                           // Columns 1 to 4 are set to width 5, with the labels in columns 1 and 3
                           // bold and right-aligned and the values in columns 2 and 4
                           // left-aligned. The returned objects are not used afterwards.
                           var c11 = tn3.get_column(1).Width(5).borders(4).HVAlign(HAlignment.Right,VAlignment.Center).Font(bold_font);
                           var c21 = tn3.get_column(2).Width(5).HVAlign(HAlignment.Left, VAlignment.Center);

                           var c31 = tn3.get_column(3).Width(5).HVAlign(HAlignment.Right, VAlignment.Center).Font(bold_font);
                           var c41 = tn3.get_column(4).Width(5).HVAlign(HAlignment.Left, VAlignment.Center);

                           // The loop variable v is a table cell; the page cursor is the field currentY.
                           foreach (var v in tn3.get_column(2)) v.XOffset(1);
                           foreach (var v in tn3.get_column(3)) v.XOffset(6);
                           foreach (var v in tn3.get_column(4)) v.XOffset(6);

                           var c31a = tn3.get_column(8).borders(6);

                           // Only the cells of row 1 get a top border here.
                           foreach (var v in tn3.get_row(1)) v.b_top = true;

                           // Adds one section row. Its right and left borders between columns 1, 2
                           // and 3 are switched off so these columns read as one label area. Cell
                           // 3 is widened and shifted left. Its placeholder text "Anlageform:" is
                           // overwritten by every cost section and is kept only by the
                           // variant-name row further down.
                           Action nextSectionAction = () =>
                           {
                               tn3.add_row();
                               tn3.row.borders(5);
                               tn3.row.HVAlign(HAlignment.Center, VAlignment.Center);
                               tn3.get_cell(3).Text("Anlageform:").Width(5).b_right = false;
                               tn3.get_cell(3).x_offset = -2.8;
                               tn3.get_cell(3).HAlign(HAlignment.Left);
                               tn3.get_cell(1).b_right = false;
                               tn3.get_cell(2).b_left = false;
                               tn3.get_cell(2).b_right = false;
                               tn3.get_cell(3).b_left = false;
                               tn3.get_cell(3).Width(6).XOffset(-3.8).b_right = false;
                           };

                           // Each cost section follows the same pattern. It collects one value per
                           // variant in the order Details1 to Details5, and it adds a row only if
                           // at least one of them is non-zero.
                           List<double> values = new List<double>() { eingaben.Details1.Kosten.AbschlusskostenEuro, eingaben.Details2.Kosten.AbschlusskostenEuro, eingaben.Details3.Kosten.AbschlusskostenEuro, eingaben.Details4.Kosten.AbschlusskostenEuro, eingaben.Details5.Kosten.AbschlusskostenEuro };
                           List<double> values2;
                           if (exists(values))
                           {
                               List<int> years = new List<int>() { eingaben.Details1.Kosten.AbschkusskostenEuroDauer, eingaben.Details2.Kosten.AbschkusskostenEuroDauer, eingaben.Details3.Kosten.AbschkusskostenEuroDauer, eingaben.Details4.Kosten.AbschkusskostenEuroDauer, eingaben.Details5.Kosten.AbschkusskostenEuroDauer };
                               nextSectionAction();
                               tn3.get_cell(3).text = "Abschlusskosten in Euro / Verteilung auf:";
                               // index 0 to 4 maps to columns 4 to 8. For example, values[0] from
                               // Details1 goes to column 4 and values[4] from Details5 to column
                               // 8.
                               for (int index = 0, col = 4; col <= 8; col++, index++)
                               {
                                   if (values[index] != 0)
                                       tn3.get_cell(col).text = values[index].toEuroString(eStringFormatZero.empty, false) + " / " + years[index].ToString() + " Jahre";
                               }
                           }

                           // values is reused for each section, so each section must fill both
                           // lists before calling exists.
                           values = new List<double>() { eingaben.Details1.Kosten.Abschlusskosten, eingaben.Details2.Kosten.Abschlusskosten, eingaben.Details3.Kosten.Abschlusskosten, eingaben.Details4.Kosten.Abschlusskosten, eingaben.Details5.Kosten.Abschlusskosten };
                           if (exists(values))
                           {
                               List<int> years = new List<int>() { eingaben.Details1.Kosten.AbschkusskostenDauer, eingaben.Details2.Kosten.AbschkusskostenDauer, eingaben.Details3.Kosten.AbschkusskostenDauer, eingaben.Details4.Kosten.AbschkusskostenDauer, eingaben.Details5.Kosten.AbschkusskostenDauer };
                               nextSectionAction();
                               tn3.get_cell(3).text = "Abschlusskosten Beitragssumme (alpha-Kosten) / Verteilung auf:";
                               for (int index = 0, col = 4; col <= 8; col++, index++)
                               {
                                   if (values[index] != 0)
                                       tn3.get_cell(col).text = values[index].toProzentString(true) + " / " + years[index].ToString() + " Jahre";
                               }
                           }

                           values = new List<double>() { eingaben.Details1.Kosten.VerwaltungskostenAnfangskapital, eingaben.Details2.Kosten.VerwaltungskostenAnfangskapital, eingaben.Details3.Kosten.VerwaltungskostenAnfangskapital, eingaben.Details4.Kosten.VerwaltungskostenAnfangskapital, eingaben.Details5.Kosten.VerwaltungskostenAnfangskapital };
                           values2 = new List<double>() { eingaben.Details1.Kosten.VerwaltungskostenSparrate, eingaben.Details2.Kosten.VerwaltungskostenSparrate, eingaben.Details3.Kosten.VerwaltungskostenSparrate, eingaben.Details4.Kosten.VerwaltungskostenSparrate, eingaben.Details5.Kosten.VerwaltungskostenSparrate };
                           // The section appears if either list has a non-zero value. Within it, a
                           // variant shows both percentages as soon as one of them is non-zero, so
                           // a pair of 1.5 and 0 is printed as two percentages.
                           if (exists(values) || exists(values2))
                           {
                               nextSectionAction();
                               tn3.get_cell(3).text = "Verwaltungskosten Anfangskapital / Sparrate (beta-Kosten):";
                               for (int index = 0, col = 4; col <= 8; col++, index++)
                               {
                                   if (values[index] != 0 || values2[index] != 0)
                                       tn3.get_cell(col).text = values[index].toProzentString(true) + " / " + values2[index].toProzentString(true);
                               }
                           }

                           values = new List<double>() { eingaben.Details1.Kosten.KostenAufGebildetesKapital, eingaben.Details2.Kosten.KostenAufGebildetesKapital, eingaben.Details3.Kosten.KostenAufGebildetesKapital, eingaben.Details4.Kosten.KostenAufGebildetesKapital, eingaben.Details5.Kosten.KostenAufGebildetesKapital };
                           if (exists(values))
                           {
                               nextSectionAction();
                               tn3.get_cell(3).text = "Kosten vom gebildeten Kapital (gamma-Kosten) p. a.:";
                               for (int index = 0, col = 4; col <= 8; col++, index++)
                               {
                                   if (values[index] != 0)
                                       tn3.get_cell(col).text = values[index].toProzentString(true);
                               }
                           }

                           // Fixed costs are the only cost section apart from the first that is
                           // formatted as euros. The other sections use percentages.
                           values = new List<double>() { eingaben.Details1.Kosten.Fixkosten, eingaben.Details2.Kosten.Fixkosten, eingaben.Details3.Kosten.Fixkosten, eingaben.Details4.Kosten.Fixkosten, eingaben.Details5.Kosten.Fixkosten };
                           if (exists(values))
                           {
                               nextSectionAction();
                               tn3.get_cell(3).text = "Fixkosten / Stückkosten pro Jahr (K-Kosten):";
                               for (int index = 0, col = 4; col <= 8; col++, index++)
                               {
                                   if (values[index] != 0)
                                       tn3.get_cell(col).text = values[index].toEuroString(eStringFormatZero.zeropoint, false);
                               }
                           }

                           values = new List<double>() { eingaben.Details1.Kosten.AusgabekostenEinmal, eingaben.Details2.Kosten.AusgabekostenEinmal, eingaben.Details3.Kosten.AusgabekostenEinmal, eingaben.Details4.Kosten.AusgabekostenEinmal, eingaben.Details5.Kosten.AusgabekostenEinmal };
                           values2 = new List<double>() { eingaben.Details1.Kosten.AusgabekostenSpar, eingaben.Details2.Kosten.AusgabekostenSpar, eingaben.Details3.Kosten.AusgabekostenSpar, eingaben.Details4.Kosten.AusgabekostenSpar, eingaben.Details5.Kosten.AusgabekostenSpar };
                           if (exists(values) || exists(values2))
                           {
                               nextSectionAction();
                               tn3.get_cell(3).text = "Ausgabeaufschlag (Agio) auf Einmalanlage / Sparrate:";
                               for (int index = 0, col = 4; col <= 8; col++, index++)
                               {
                                   if (values[index] != 0 || values2[index] != 0)
                                       tn3.get_cell(col).text = values[index].toProzentString(true) + " / " + values2[index].toProzentString(true);
                               }
                           }

                           values = new List<double>() { eingaben.Details1.Kosten.TER, eingaben.Details2.Kosten.TER, eingaben.Details3.Kosten.TER, eingaben.Details4.Kosten.TER, eingaben.Details5.Kosten.TER };
                           if (exists(values))
                           {
                               nextSectionAction();
                               tn3.get_cell(3).text = "TER (Management- und Depotgebühren) p. a.:";
                               for (int index = 0, col = 4; col <= 8; col++, index++)
                               {
                                   if (values[index] != 0)
                                       tn3.get_cell(col).text = values[index].toProzentString(true);
                               }
                           }

                           values = new List<double>() { eingaben.Details1.Kosten.SonstigeKosten, eingaben.Details2.Kosten.SonstigeKosten, eingaben.Details3.Kosten.SonstigeKosten, eingaben.Details4.Kosten.SonstigeKosten, eingaben.Details5.Kosten.SonstigeKosten };
                           if (exists(values))
                           {
                               nextSectionAction();
                               tn3.get_cell(3).text = "Sonstige Kosten (Transaktionskosten, Market Impact Kosten, Performancegebühren) p. a.:";
                               for (int index = 0, col = 4; col <= 8; col++, index++)
                               {
                                   if (values[index] != 0)
                                       tn3.get_cell(col).text = values[index].toProzentString(true);
                               }
                           }

                           // Runs over the rows that exist at this point, from row 3 up to
                           // row_count. The label in column 3 gets the smaller bold font and
                           // columns 4 to 8 the smaller regular font. Rows added after this loop
                           // set their own fonts.
                           for (int row = 3; row <= tn3.row_count; row++)
                           {
                               for (int col = 3; col <= 8; col++)
                               {
                                   if (col == 3) tn3.get_cell(col, row).Font(not_so_small_font_bold);
                                   else tn3.get_cell(col, row).Font(not_so_small_font);
                               }
                           }

                           // Variant-name row: cell 3 keeps "Anlageform:", and cells 4 to 8 take
                           // the Bezeichnung of each result detail in bold.
                           nextSectionAction();
                           tn3.get_cell(4).text = ergebnisse.Details1.Bezeichnung;
                           tn3.get_cell(5).text = ergebnisse.Details2.Bezeichnung;
                           tn3.get_cell(6).text = ergebnisse.Details3.Bezeichnung;
                           tn3.get_cell(7).text = ergebnisse.Details4.Bezeichnung;
                           tn3.get_cell(8).text = ergebnisse.Details5.Bezeichnung;
                           tn3.row.Font(bold_font);

                           // Tax row built like a section row, without the second width and offset
                           // step. Each variant cell shows the short name of its tax type from
                           // SteuerartConverter, in the medium bold font.
                           tn3.add_row();
                           tn3.row.borders(5);
                           tn3.row.HVAlign(HAlignment.Center, VAlignment.Center);
                           tn3.get_cell(3).Text("Steuerberechnung nach:").Width(5).b_right = false;
                           tn3.get_cell(3).x_offset = -2.8;
                           tn3.get_cell(3).HAlign(HAlignment.Left);
                           tn3.get_cell(1).b_right = false;
                           tn3.get_cell(2).b_left = false;
                           tn3.get_cell(2).b_right = false;
                           tn3.get_cell(3).b_left = false;
                           tn3.get_cell(4).text = SteuerartConverter.ConvertToShort(eingaben.Details1.Steuern.Steuern);
                           tn3.get_cell(5).text = SteuerartConverter.ConvertToShort(eingaben.Details2.Steuern.Steuern);
                           tn3.get_cell(6).text = SteuerartConverter.ConvertToShort(eingaben.Details3.Steuern.Steuern);
                           tn3.get_cell(7).text = SteuerartConverter.ConvertToShort(eingaben.Details4.Steuern.Steuern);
                           tn3.get_cell(8).text = SteuerartConverter.ConvertToShort(eingaben.Details5.Steuern.Steuern);
                           tn3.row.Font(bold_font);
                           tn3.get_cell(4).Font(medium_bold_font);
                           tn3.get_cell(5).Font(medium_bold_font);
                           tn3.get_cell(6).Font(medium_bold_font);
                           tn3.get_cell(7).Font(medium_bold_font);
                           tn3.get_cell(8).Font(medium_bold_font);

                           // Label row for the return rates. Cell 4 is widened to 4 × 2.24 = 8.96
                           // and the borders between cells 4 and 7 are removed, so the label spans
                           // four variant columns. Cell 8 gets its own label.
                           tn3.add_row();
                           tn3.row.borders(5);
                           tn3.row.HVAlign(HAlignment.Center, VAlignment.Center);
                           tn3.get_cell(3).x_offset = -2.8;
                           tn3.get_cell(3).HAlign(HAlignment.Left);
                           // The bottom borders of cells 1 to 3 are removed here and their top
                           // borders in the next row, so the left area runs on without a line
                           // across both rows.
                           tn3.get_cell(1).b_bottom = false;
                           tn3.get_cell(2).b_bottom = false;
                           tn3.get_cell(3).b_bottom = false;
                           tn3.get_cell(4).Text("jährliche Rendite (Effektivzins der Nettoanlage) in %").Width(4 * columnWidth);
                           tn3.get_cell(1).b_right = false;
                           tn3.get_cell(2).b_right = false;
                           tn3.get_cell(2).b_left = false;
                           tn3.get_cell(3).b_left = false;
                           tn3.get_cell(4).b_right = false;
                           tn3.get_cell(5).b_left = false;
                           tn3.get_cell(5).b_right = false;
                           tn3.get_cell(6).b_left = false;
                           tn3.get_cell(6).b_right = false;
                           tn3.get_cell(7).b_left = false;
                           tn3.get_cell(8).text = "Ihr Wert";
                           tn3.row.Font(bold_font);

                           // The return rate of each variant from the inputs, as a percentage.
                           // Cells 1 to 3 get a text offset of −0.3.
                           tn3.add_row();
                           tn3.row.borders(5);
                           tn3.get_cell(1).Y_TextOffset(-0.3);
                           tn3.get_cell(2).Y_TextOffset(-0.3);
                           tn3.get_cell(3).Y_TextOffset(-0.3);
                           tn3.get_cell(1).b_top = false;
                           tn3.get_cell(2).b_top = false;
                           tn3.get_cell(3).b_top = false;
                           tn3.row.HVAlign(HAlignment.Center, VAlignment.Center);
                           tn3.get_cell(1).b_right = false;
                           tn3.get_cell(2).b_right = false;
                           tn3.get_cell(2).b_left = false;
                           tn3.get_cell(3).b_left = false;
                           tn3.get_cell(4).text = eingaben.Details1.Rendite.toProzentString(true);
                           tn3.get_cell(5).text = eingaben.Details2.Rendite.toProzentString(true);
                           tn3.get_cell(6).text = eingaben.Details3.Rendite.toProzentString(true);
                           tn3.get_cell(7).text = eingaben.Details4.Rendite.toProzentString(true);
                           tn3.get_cell(8).text = eingaben.Details5.Rendite.toProzentString(true);
                           tn3.row.Font(bold_font);
                           // Set at the end of the full header, so any later page-start call takes
                           // the else branch.
                           drawHeader = false;
                       }
                       else
                       {
                           // Later pages repeat only the variant-name row, with the same borders
                           // and bold font, so the columns stay labelled after a page break.
                           tn3.add_row();
                           tn3.row.borders(5);
                           tn3.row.HVAlign(HAlignment.Center, VAlignment.Center);
                           tn3.get_cell(1).b_right = false;
                           tn3.get_cell(2).b_right = false;
                           tn3.get_cell(2).b_left = false;
                           tn3.get_cell(3).b_left = false;
                           tn3.get_cell(4).text = ergebnisse.Details1.Bezeichnung;
                           tn3.get_cell(5).text = ergebnisse.Details2.Bezeichnung;
                           tn3.get_cell(6).text = ergebnisse.Details3.Bezeichnung;
                           tn3.get_cell(7).text = ergebnisse.Details4.Bezeichnung;
                           tn3.get_cell(8).text = ergebnisse.Details5.Bezeichnung;
                           tn3.row.Font(bold_font);
                       }
                   },
                   (_i) => // on row
                   {
                       // The row index _i is not read, so each call adds the same row with Wert1
                       // to Wert5 as euro amounts in columns 4 to 8.
                       tn3.add_row();
                       tn3.row.borders(5);
                       tn3.row.HVAlign(HAlignment.Center, VAlignment.Center);
                       tn3.get_cell(3).Text("mögliche Entnamhme:").Width(5);
                       tn3.get_cell(3).x_offset = -2.8;
                       tn3.get_cell(3).HAlign(HAlignment.Left);
                       tn3.get_cell(1).b_right = false;
                       tn3.get_cell(2).b_right = false;
                       tn3.get_cell(2).b_left = false;
                       tn3.get_cell(3).b_left = false;
                       tn3.get_cell(4).text = ergebnisse.Wert1.toEuroString(eStringFormatZero.zeropoint, false);
                       tn3.get_cell(5).text = ergebnisse.Wert2.toEuroString(eStringFormatZero.zeropoint, false);
                       tn3.get_cell(6).text = ergebnisse.Wert3.toEuroString(eStringFormatZero.zeropoint, false);
                       tn3.get_cell(7).text = ergebnisse.Wert4.toEuroString(eStringFormatZero.zeropoint, false);
                       tn3.get_cell(8).text = ergebnisse.Wert5.toEuroString(eStringFormatZero.zeropoint, false);
                       tn3.row.Font(bold_font);
                   },
                   () => // page end
                   {
                       // Page-end block of three title and text pairs: the example, the tax
                       // assumption and the costs, each taken from the results. Every row sets the
                       // left border of cell 1 and the right border of cell 8.
                       tn3.add_row();
                       // Cell 1 is set to 17.25, just over the 17.18 of the initial column widths,
                       // so the text can run across the whole row.
                       tn3.get_cell(1).Width(17.25);
                       tn3.get_cell(1).b_left = true;
                       tn3.get_cell(8).b_right = true;
                       tn3.get_cell(1).Text("Beispiel").Font(bold_font);

                       tn3.add_row();
                       tn3.get_cell(1).b_left = true;
                       tn3.get_cell(8).b_right = true;
                       tn3.get_cell(1).Width(17.25);
                       tn3.get_cell(1).text = ergebnisse.Beschreibung;

                       tn3.add_row();
                       tn3.get_cell(1).Width(17.25);
                       tn3.get_cell(1).b_left = true;
                       tn3.get_cell(8).b_right = true;
                       tn3.get_cell(1).Text("Steuerliche Annahme").Font(bold_font);

                       tn3.add_row();
                       tn3.get_cell(1).b_left = true;
                       tn3.get_cell(8).b_right = true;
                       tn3.get_cell(1).Width(17.25);
                       tn3.get_cell(1).text = ergebnisse.BeschreibungSteuern;

                       tn3.add_row();
                       tn3.get_cell(1).Width(17.25);
                       tn3.get_cell(1).b_left = true;
                       tn3.get_cell(8).b_right = true;
                       tn3.get_cell(1).Text("Kosten").Font(bold_font);

                       tn3.add_row();
                       // Only this last row of the block gets borders(2) before its outer borders
                       // are set.
                       tn3.row.borders(2);
                       tn3.get_cell(1).b_left = true;
                       tn3.get_cell(8).b_right = true;
                       tn3.get_cell(1).Width(17.25);
                       tn3.get_cell(1).text = ergebnisse.BechreibungKosten;
                   },
                   () =>
                   {
                       // Receives every cell of the table through tn3.all and runs after the other
                       // callbacks have filled the rows.
                       this.pdf.RedIfNeg(tn3.all);
                       
                   },
                   1 // number of rows per page 
                , this.pdf, currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.opts.Optionen), 1, false, true, 50d);
        }
        /// <summary>
        /// One full-width table titled "Wichtiger Hinweis" that holds the notice text from the
        /// results. It is called twice by BuildDocument: once to measure and once to draw.
        /// </summary>
        double getTable3(bool _draw = true)
        {
            TableNeu_NEU tn = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.opts.Optionen),
                new List<double>() { table_width }, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY),
                pdf.GetGFXLast(),
                table_width,
                "Wichtiger Hinweis", false);
            // The outline entry is added only when drawing, so the measuring call does not create
            // a second entry.
            if (_draw)
            {
                OutlineContainer o = this.pdf.add_outline( tn.headline);
            }

            tn.add_row();
            tn.get_cell(1).text = ergebnisse.WichtigerHinweis;

            if (_draw) tn.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.opts.Optionen));
            // Returns the height in both modes. The page-fit check in BuildDocument depends on the
            // measured and the drawn heights being the same.
            return tn.GetHeight();
        }
    }
}
