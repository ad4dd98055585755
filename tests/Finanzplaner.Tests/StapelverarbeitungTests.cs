using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The batch run of the print dialog (GehaltsrechnerStapelverarbeitung): one CSV row per
    /// employee becomes a salary PDF and a case file, and the employees of one employer share a
    /// Potenzialanalyse.
    /// </summary>
    [Collection("Programmedition")]
    public class StapelverarbeitungTests
    {
        [Fact]
        public void EachEmployeeGetsHisPdfAndCaseFileAndTheEmployerOnePotentialAnalysis()
        {
            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            eFPVersion version = Registrierung.FPVersionStatic;
            string ordner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Registrierung.FPVersionStatic = eFPVersion.PROfessional;
                string csv = Path.Combine(ordner, "Angestellte.csv");
                File.WriteAllLines(csv, new[]
                {
                    "Anrede;Vorname;Name;Geburtsdatum;Bruttogehalt;Unternehmensbezeichnung;Bemerkung",
                    "Herr;Max;Mustermann;01.05.1980;4000;Beispiel GmbH;x",
                    "Frau;Erika;Musterfrau;03.09.1982;3000;Beispiel GmbH;y",
                }, Encoding.GetEncoding(1252));
                var po = new gehaltsrechner_print_object();
                print_object.uncheck_rec(po.PrintArgsList);
                po.PrintArgsList.Add(new print_args_entry("Aktuell", true));
                string fehler = null;
                double fortschritt = 0;

                new GehaltsrechnerStapelverarbeitung().print_pdf_Stapelverarbeitung(po, new Einstellungen(), p => fortschritt = p, t => fehler = t,
                    csv, ordner, ordner, true, true, true);

                Assert.Null(fehler);
                Assert.Equal(100, fortschritt, 6);
                string[] pdfs = Directory.GetFiles(ordner, "*.pdf").Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(3, pdfs.Length);
                Assert.Single(pdfs, n => n.StartsWith("Potenzialanalyse"));
                Assert.Equal(2, Directory.GetFiles(ordner, "*.fppx").Length);
                string max = pdfs.Single(n => n.Contains("Mustermann"));
                using (var doc = PdfDocument.Open(Path.Combine(ordner, max)))
                {
                    string text = string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                    Assert.Contains("Lohn-/Gehaltszettel", text);
                    Assert.Contains("4.000,00", text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
                Registrierung.FPVersionStatic = version;
                Directory.Delete(ordner, true);
            }
        }
    }
}
