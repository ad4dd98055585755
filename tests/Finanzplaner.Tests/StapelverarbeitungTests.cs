/*
 * Tests of the batch salary print and the employer's Potenzialanalyse. Both tests change the
 * static Registrierung.FPVersionStatic to PROfessional, and the first also sets the thread culture
 * to de-DE. Each saves the old values first and restores them in finally. Because this state is
 * shared by the whole process, the class joins the "Programmedition" collection, and xUnit does
 * not run the tests of one collection in parallel. The first test runs the batch from a CSV and
 * counts the files it writes. The second builds one employee with a new bAV and checks the signs
 * in the comparison table.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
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
            // The original culture and edition are saved here so finally can restore them whether
            // the asserts pass or fail.
            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            eFPVersion version = Registrierung.FPVersionStatic;
            // A fresh folder holds the CSV and receives every PDF and case file. It is deleted
            // recursively at the end.
            string ordner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            try
            {
                // The German culture matches the dotted dates in the CSV and the "4.000,00" format
                // asserted in the PDF.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Registrierung.FPVersionStatic = eFPVersion.PROfessional;
                string csv = Path.Combine(ordner, "Angestellte.csv");
                // The CSV is written in code page 1252 with semicolons. Both rows name the same
                // company, so they share one employer.
                File.WriteAllLines(csv, new[]
                {
                    "Anrede;Vorname;Name;Geburtsdatum;Bruttogehalt;Unternehmensbezeichnung;Bemerkung",
                    "Herr;Max;Mustermann;01.05.1980;4000;Beispiel GmbH;x",
                    "Frau;Erika;Musterfrau;03.09.1982;3000;Beispiel GmbH;y",
                }, Encoding.GetEncoding(1252));
                var po = new gehaltsrechner_print_object();
                // All print options are unchecked, and then only "Aktuell" is added checked, so
                // each salary PDF holds just that part.
                print_object.uncheck_rec(po.PrintArgsList);
                po.PrintArgsList.Add(new print_args_entry("Aktuell", true));
                string fehler = null;
                double fortschritt = 0;

                // Progress is stored in fortschritt and error text in fehler. The same folder is
                // passed for both outputs, so one directory search finds everything.
                new GehaltsrechnerStapelverarbeitung().print_pdf_Stapelverarbeitung(po, new Einstellungen(), p => fortschritt = p, t => fehler = t,
                    csv, ordner, ordner, true, true, true);

                Assert.Null(fehler);
                // A finished batch reports 100.
                Assert.Equal(100, fortschritt, 6);
                string[] pdfs = Directory.GetFiles(ordner, "*.pdf").Select(Path.GetFileName).OrderBy(n => n).ToArray();
                // Three PDFs: one per employee plus a single Potenzialanalyse for their shared
                // company.
                Assert.Equal(3, pdfs.Length);
                Assert.Single(pdfs, n => n.StartsWith("Potenzialanalyse"));
                // One case file per CSV row.
                Assert.Equal(2, Directory.GetFiles(ordner, "*.fppx").Length);
                // Single throws unless exactly one name contains "Mustermann"; "Musterfrau" does
                // not match.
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

        /// <summary>
        /// The employer's Potenzialanalyse: a new bAV of 100 € lowers the employee's net pay and
        /// the employer's cost, and the comparison table shows both differences with their sign.
        /// </summary>
        [Fact]
        public void PotentialAnalysisShowsTheNegativeDifferencesOfANewBav()
        {
            eFPVersion version = Registrierung.FPVersionStatic;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                Registrierung.FPVersionStatic = eFPVersion.PROfessional;
                Fall fall = new Fall(false);
                fall.Kunde.Vorname = "Max";
                fall.Kunde.Nachname = "Mustermann";
                fall.Kunde.Geburtsdatum = new DateTime(1980, 5, 1);
                fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
                fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
                fall.Kunde.bAVAngaben.neuebAV1.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Direktversicherung;
                fall.Kunde.bAVAngaben.neuebAV1.bAV_ANAnteil = 100;
                XmlData data = new XmlData { Einstellungen = new Einstellungen() };
                data.Eingaben.Fall = fall;
                // The firm calculation starts from the customer's employer data, and
                // AddAngestellten adds the customer from data as its employee.
                var firma = new GehaltsrechnerFirmenberechnung(fall.Kunde.Zusatzangaben.Arbeitgeberangaben);
                firma.AddAngestellten(data, eZuordnung.Kunde);

                new GehaltsrechnerPrinter_Firmenberechnung(firma, new Einstellungen()).print().generate_pdf(file);

                string vergleich;
                using (var doc = PdfDocument.Open(file))
                    vergleich = string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text)).Split(new[] { "Bruttogehalt" }, StringSplitOptions.None)[0];
                Assert.True(firma.SummeNettoANNachher < firma.SummeNettoANVorher);
                Assert.True(firma.SummeKostenAGNachher < firma.SummeKostenAGVorher);
                // Both differences are after minus before and therefore negative. The formatted
                // amount with its sign must appear in that part.
                Assert.Contains((firma.SummeNettoANNachher - firma.SummeNettoANVorher).toEuroString(), vergleich);
                Assert.Contains((firma.SummeKostenAGNachher - firma.SummeKostenAGVorher).toEuroString(), vergleich);
            }
            finally
            {
                Registrierung.FPVersionStatic = version;
                File.Delete(file);
            }
        }
    }
}
