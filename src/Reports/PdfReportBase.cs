/*
 * Base for PDF reports on one case: the constructor opens the PDF output at the given path, and
 * subclasses then stack tables and charts downwards on a vertical cursor, currentY. Blocks go
 * through AddBlock, which calls a height callback with false to measure, starts a new page if the
 * block would cross the bottom margin, then calls it again with true to draw and moves the cursor
 * past it. Tabelle creates tables at the cursor, Zeichnen and Diagramm fit the callback shape, and
 * EnsurePage keeps a page of the wanted orientation open.
 */
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.FromInterop.Pdf.Common;
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;
using PdfSharp;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    internal class PdfReportBase
    {
        protected Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdfWrapper;
        protected Einstellungen settings;
        protected Fall customerCase;
        /// <summary>
        /// Vertical cursor for the next block, reset to the top margin on every new page.
        /// </summary>
        protected double currentY;
        protected bool suppressPageBreak;
        /// <summary>
        /// Null until the first page, so the first EnsurePage call always adds one.
        /// </summary>
        protected PageOrientation? currentOrientation;

        internal PdfReportBase(Daten daten, Einstellungen einstellungen, string path)
        {
            this.settings = einstellungen;
            this.customerCase = daten.Fall;

            this.pdfWrapper = new Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived(settings.Optionen, PrintHelpers.getResourcesAssembly());
            pdfWrapper.PreparePDF("Musterhaus Beratung AG", path);
        }

        protected void EnsurePage(PageOrientation orientation = PageOrientation.Portrait)
        {
            // When suppressPageBreak is set every call adds a page, even if the orientation
            // already matches.
            if (!suppressPageBreak)
            {
                if (currentOrientation == orientation) return;
            }

            pdfWrapper.AddPage(orientation);
            this.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
            this.currentOrientation = orientation;
        }

        protected void AddBlock(bool check, Func<bool, double> getHeight, double extraOffset = 0)
        {
            if (!check) return;

            // The offset is added before EnsurePage, so it is discarded when that call opens a
            // page and resets the cursor.
            this.currentY += extraOffset;

            EnsurePage();

            // Example: with currentY 250, a measured height of 40 and a bottom limit of 280, 290
            // exceeds it, so the block moves to a fresh portrait page.
            if (this.currentY + getHeight(false) > Finanzplaner.PDFGenerator.PdfConstants.page_height - Finanzplaner.PDFGenerator.PdfConstants.distance_border_bottom)
            {
                pdfWrapper.AddPage(PageOrientation.Portrait);
                this.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
            }

            // The callback is called a second time to draw, so it must give the same height for
            // false and true; the table gap follows each block.
            this.currentY += getHeight(true) + PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// A table across the page width at currentY under the headline ueberschrift, with the
        /// given column widths.
        /// </summary>
        protected TableNeu_NEU Tabelle(string ueberschrift, params double[] breiten)
        {
            return new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>(breiten),
                new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, ueberschrift);
        }

        /// <summary>
        /// Right-aligns the amount columns from ersteBetragsspalte on and, with draw, draws the
        /// table with its bookmark. Returns the table's height, for AddBlock.
        /// </summary>
        protected double Zeichnen(TableNeu_NEU table, bool draw, int ersteBetragsspalte = 2)
        {
            // Columns count from 1, so with three columns and the default start, columns 2 and 3
            // are right-aligned; this also runs when only measuring.
            for (int spalte = ersteBetragsspalte; spalte <= table._Cells.Count; spalte++)
                table.get_column(spalte).HAlign(HAlignment.Right);
            if (draw)
            {
                pdfWrapper.add_outline(table.headline);
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return table.GetHeight();
        }

        /// <summary>
        /// The bar chart of beschreibung with its legend in a chart row under the headline, laid
        /// out as the pension check lays out its chart; the bar labels are amounts in euros unless
        /// beschriftung says otherwise. Returns the height, for AddBlock.
        /// </summary>
        protected double Diagramm(string ueberschrift, BarChartDescription beschreibung, bool draw, eBarLabelType beschriftung = eBarLabelType.EuroWithAutoTextTop)
        {
            TableNeu_NEU table = Tabelle(ueberschrift, PdfConstants.table_width);
            table.add_row();
            // The chart row is drawn with the table, and the chart is then painted into its
            // rectangle, inset 1.5 on the left, top and right and 2.4 at the bottom.
            table.row_height = 8.2;
            table.set_chart_row();
            double hoehe = Zeichnen(table, draw);
            if (draw)
            {
                ChartData daten = new ChartData(beschreibung, true, beschriftung);
                XRect zeile = table.get_chart_row_rect(0);
                XRect rechteck = new XRect(new XPoint(zeile.Left + 1.5, zeile.Top + 1.5), new XPoint(zeile.Right - 1.5, zeile.Bottom - 2.4));
                new BarChart_ALT(settings, pdfWrapper.GetGFXLast(), rechteck, daten).Draw();
                // The legend fills a band 1.5 to 2.5 below the chart rectangle, ending 7 short of
                // its right edge.
                new Legend_NEU(settings, pdfWrapper.GetGFXLast(), new XRect(new XPoint(rechteck.Left, rechteck.Bottom + 1.5), new XPoint(rechteck.Right - 7, rechteck.Bottom + 2.5)), daten).Draw();
            }
            return hoehe;
        }

        protected void BeginTable(Func<Finanzplaner.PdfSharp.TableNeu_NEU> getTable)
        {
            EnsurePage();
        }
    }
}
