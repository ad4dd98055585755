using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// A print object printed as the program prints it (pdf_generator.print_pdf_NEU), written to
    /// PDF and read back as the words of all pages, joined by blanks.
    /// </summary>
    internal static class DruckText
    {
        internal static string Drucke(print_object po, Daten daten)
        {
            return string.Join(" ", Woerter(po, daten).Select(w => w.Text));
        }

        /// <summary>The words of all pages with their places on the page.</summary>
        internal static List<Word> Woerter(print_object po, Daten daten)
        {
            var xmldata = new XmlData { Eingaben = daten };
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                new pdf_generator(xmldata).print_pdf_NEU(po, daten, xmldata.Einstellungen, null).generate_pdf(file);
                using (var doc = PdfDocument.Open(file))
                    return doc.GetPages().SelectMany(p => p.GetWords()).ToList();
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The amount as the reports print it, without the euro sign.</summary>
        internal static string Euro(double betrag)
        {
            return betrag.toEuroString().Split(' ')[0];
        }
    }
}
