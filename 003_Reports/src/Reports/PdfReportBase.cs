using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.FromInterop.Pdf.Common;
using System;
using PdfSharp;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// Keeps track of the current page orientation and vertical position so that blocks do not run
    /// past the bottom margin.
    /// </summary>
    internal class PdfReportBase
    {
        protected Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdfWrapper;
        protected Einstellungen settings;
        protected Fall customerCase;
        protected double currentY;
        protected bool suppressPageBreak;
        protected PageOrientation? currentOrientation;

        internal PdfReportBase(Daten daten, Einstellungen einstellungen, string path)
        {
            this.settings = einstellungen;
            this.customerCase = daten.Fall;

            this.pdfWrapper = new Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived(settings.Optionen, PrintHelpers.getResourcesAssembly());
            pdfWrapper.PreparePDF("Musterhaus Beratung AG", path);
        }

        /// <summary>
        /// Adds a page only when the orientation changes, or always while page breaks are
        /// suppressed. The new page resets currentY to the top margin.
        /// </summary>
        protected void EnsurePage(PageOrientation orientation = PageOrientation.Portrait)
        {
            if (!suppressPageBreak)
            {
                if (currentOrientation == orientation) return;
            }

            pdfWrapper.AddPage(orientation);
            this.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
            this.currentOrientation = orientation;
        }

        /// <summary>
        /// getHeight(false) is called first to measure the block and getHeight(true) afterwards to
        /// draw it. A block that does not fit starts a new portrait page, and after drawing the
        /// table spacing is added.
        /// </summary>
        protected void AddBlock(bool check, Func<bool, double> getHeight, double extraOffset = 0)
        {
            if (!check) return;

            // The offset is added before the page check, so it counts toward the fit test.
            this.currentY += extraOffset;

            EnsurePage();

            if (this.currentY + getHeight(false) > Finanzplaner.PDFGenerator.PdfConstants.page_height - Finanzplaner.PDFGenerator.PdfConstants.distance_border_bottom)
            {
                pdfWrapper.AddPage(PageOrientation.Portrait);
                this.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
            }

            this.currentY += getHeight(true) + PdfConstants.distance_between_tables;
        }

        protected void BeginTable(Func<Finanzplaner.PdfSharp.TableNeu_NEU> getTable)
        {
            EnsurePage();
        }
    }
}
