/*
 * Builds small PDFs through the program's drawing wrappers, writes each one to a temporary file,
 * reads it back with PdfPig and checks the extracted text, the page count and the page order. The
 * checks cover password encryption, text after HTML tags, a table split over two pages, contents
 * pages after a cover page, and the combined printout of the selected calculators with its
 * progress reports. Every test writes to a fresh name from TempPdf and deletes the file in a
 * finally block, so a failing assertion leaves no file behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Exceptions;
using Xunit;

namespace Finanzplaner.Tests
{
    public class PdfEngineTests
    {
        private static string TempPdf()
        {
            // The "N" format gives the GUID as 32 hex digits without hyphens, so tests running
            // side by side get distinct file names.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
        }

        private static string PageText(UglyToad.PdfPig.Content.Page page)
        {
            // The words are joined by single spaces whatever their position on the page, so the
            // assertions match substrings, not layout.
            return string.Join(" ", page.GetWords().Select(w => w.Text));
        }

        [Fact]
        public void EncryptedPdfAsksForItsPassword()
        {
            var pdf = new cPDFWrapper_NEU(false, typeof(DWrapper).Assembly);
            pdf.AddPage();
            // Two columns of width 8 start at point (2, 3) on the graphics of the page just added.
            var table = new TableNeu_NEU(new DWrapperOptions(), new List<double> { 8, 8 }, new XPoint(2, 3), pdf.GetGFXLast(), 16, "Kapital");
            table.add_row("Kapital", "1.234 €");
            table.Draw(new DWrapperOptions());
            string file = TempPdf();
            try
            {
                // The second argument is the password. Opening the file without it must throw
                // PdfDocumentEncryptedException, and the same string in ParsingOptions must unlock
                // the text.
                pdf.GetGFXLast().generate_pdf(file, "geheim");

                Assert.Throws<PdfDocumentEncryptedException>(() => PdfDocument.Open(file).Dispose());
                using (var doc = PdfDocument.Open(file, new ParsingOptions { Password = "geheim" }))
                {
                    Assert.Contains("1.234", PageText(doc.GetPage(1)));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void HtmlTextAfterTheLastTagIsPrinted()
        {
            var pdf = new cPDFWrapper_NEU(false, typeof(DWrapper).Assembly);
            pdf.AddPage();
            // The bold tag closes before the amount, so "1.234" is found only if the text after
            // the last tag is drawn. The second call has no tag at all.
            pdf.GetGFXLast().DrawHtmlTextWrapper("<b>Kapital:</b> 1.234 €", 2, 3, 16);
            pdf.GetGFXLast().DrawHtmlTextWrapper("Rente 567 €", 2, 5, 16);
            string file = TempPdf();
            try
            {
                pdf.GetGFXLast().generate_pdf(file);

                using (var doc = PdfDocument.Open(file))
                {
                    string text = PageText(doc.GetPage(1));
                    Assert.Contains("1.234", text);
                    Assert.Contains("567", text);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TableRunningOverThePageBreaksOntoASecondPage()
        {
            var pdf = new cPDFWrapper_NEU(false, typeof(DWrapper).Assembly);
            pdf.AddPage();
            var options = new DWrapperOptions();
            var table = new TableNeu_NEU(options, new List<double> { 8, 8 }, new XPoint(2, 3), pdf.GetGFXLast(), 16, "Jahre");
            // The row callback gets an index i and labels its row with the year 2000 + i. The
            // assertions expect index 0 on the first page and index 59 only on the second page,
            // which must also carry "Fortsetzung". The other three callbacks are left empty.
            table.draw_with_pagebreak(() => { }, i => table.add_row("Jahr " + (2000 + i), i.ToString()), () => { }, () => { }, 60, pdf, 3, options);
            string file = TempPdf();
            try
            {
                pdf.GetGFXLast().generate_pdf(file);

                using (var doc = PdfDocument.Open(file))
                {
                    Assert.Equal(2, doc.NumberOfPages);
                    Assert.Contains("2000", PageText(doc.GetPage(1)));
                    Assert.DoesNotContain("2059", PageText(doc.GetPage(1)));
                    Assert.Contains("2059", PageText(doc.GetPage(2)));
                    Assert.Contains("Fortsetzung", PageText(doc.GetPage(2)));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// A combined printout with a cover page gets its contents after the cover; 45 rows need a
        /// second contents page, which follows the first.
        /// </summary>
        [Fact]
        public void ContentsPagesOfACombinedPrintoutFollowTheCoverInOrder()
        {
            var dw = new DWrapper(typeof(DWrapper).Assembly);
            dw.add_page();
            dw.DrawTextWrapper("Deckblatt", PdfConstants.default_font_10, new XSolidBrush(XColors.Black), global::PdfSharp.Drawing.Layout.XParagraphAlignment.Left, XStringFormats.TopLeft, 2, 2, 10, 2, 1);
            dw.add_page();
            for (int i = 1; i <= 45; i++)
                dw.RootOutline.Add("Kapitel" + i, 1);
            // This runs after the outline is filled. The assertions expect the cover to stay page
            // 1 and the contents to fill pages 2 and 3.
            dw.CreateHeaderFooterCoverpage(new HeaderFooterCoverInfo(true, true, "Titel"), true, false, false, XColors.Black);
            string file = TempPdf();
            try
            {
                dw.generate_pdf(file);

                using (var doc = PdfDocument.Open(file))
                {
                    Assert.Contains("Deckblatt", PageText(doc.GetPage(1)));
                    // The trailing space keeps Kapitel10 to Kapitel19 from satisfying the check.
                    Assert.Contains("Kapitel1 ", PageText(doc.GetPage(2)));
                    Assert.Contains("Kapitel45", PageText(doc.GetPage(3)));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 123,000 € paid out over 10 years give 1,025 € a month, and 1,025 € a month need
        /// 123,000 € (no return).
        /// </summary>
        [Fact]
        public void CombinedPrintoutJoinsTheCheckedCalculatorsReportsAndRefusesAnEmptySelection()
        {
            var data = new XmlData();
            data.Eingaben.Fall.Kunde.Nachname = "Mustermann";
            data.Eingaben.KapitalVerrentungEingaben.Anfangkapital = 123000;
            data.Eingaben.KapitalbedarfEingaben.Entnahme = 1025;
            combined_print_object combined = data.GetCombinedPO();
            // Only entries with args are changed: the two named calculators are selected and every
            // other one is deselected, so text of any other calculator, such as "Zinsentnahme", is
            // expected to be absent.
            foreach (print_args_entry rechner in combined.PrintArgsList.Where(e => e.args != null))
                rechner.selected = rechner.description == "Kapitalverrentung" || rechner.description == "Kapitalbedarf";
            var fortschritt = new List<double>();
            string file = TempPdf();
            try
            {
                // fortschritt.Add is the progress callback, so every reported value is recorded in
                // the order it is reported.
                new pdf_generator(data).print_pdf_NEU(combined, data.Eingaben, data.Einstellungen, fortschritt.Add).generate_pdf(file);

                using (var doc = PdfDocument.Open(file))
                {
                    string text = string.Join(" ", doc.GetPages().Select(PageText));
                    foreach (string erwartet in new[] { "Kapitalverrentung", "1.025", "Kapitalbedarf", "123.000" })
                        Assert.Contains(erwartet, text);
                    Assert.DoesNotContain("Zinsentnahme", text);
                }
                // The expected sequence matches steps of 100 / 2 for the two selected calculators.
                Assert.Equal(new[] { 0.0, 50.0, 100.0 }, fortschritt);
            }
            finally
            {
                File.Delete(file);
            }

            // This loop clears every entry, including those without args that the first loop
            // skipped, so nothing is selected; this call passes no progress callback.
            foreach (print_args_entry rechner in combined.PrintArgsList)
                rechner.selected = false;
            Assert.Throws<InvalidOperationException>(() => new pdf_generator(data).print_pdf_NEU(combined, data.Eingaben, data.Einstellungen, null));
        }
    }
}
