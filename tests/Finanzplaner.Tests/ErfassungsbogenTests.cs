using System;
using System.IO;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Schnittstellen.ErfassungsbogenFA;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The capture form of the customer screen: the shipped form filled from the open case
    /// (ErfassungsbogenExportieren) and a filled form read into a new case (ErfassungsbogenLaden).
    /// </summary>
    public class ErfassungsbogenTests
    {
        [Fact]
        public void BogenWirdAusgefuelltUndWiederEingelesen()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            data.Eingaben.SetzeBeispiel(false);

            string vorlage = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vorlagen", "Erfassungsbogen.pdf");
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                new ITextSharp().FillFieldsErfassungsbogen(data, vorlage, datei);

                XmlData gelesen = new XmlData();
                gelesen.fall_neu();
                new ITextSharp().ReadFields(gelesen, datei);
                Fall fall = gelesen.Eingaben.Fall;
                Assert.Equal("Max", fall.Kunde.Vorname);
                Assert.Equal("Mustermann", fall.Kunde.Nachname);
                Assert.Equal(new DateTime(1980, 5, 14), fall.Kunde.Geburtsdatum);
                Assert.Equal("12345", fall.Kunde.Kontaktdaten.Anschrift.PLZ);
                Assert.Equal(eFamilienstand.verheiratet, fall.Familienstand);
                Assert.Equal("Erika", fall.Partner.Vorname);

                // A file that is no PDF form is refused, as the screen reports it.
                File.WriteAllText(datei, "kein PDF");
                Assert.ThrowsAny<Exception>(() => new ITextSharp().ReadFields(gelesen, datei));
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public void AusfuellenEinesBogensMitVertragszeilenLaesstDieVertraegeImFall()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            data.Eingaben.SetzeBeispiel(false);
            Fall fall = data.Eingaben.Fall;
            fall.Vorsorgen.Liste.Add(new Vorsorge(fall, "Rentenversicherung", eZuordnung.Kunde, 100, 0, eZahlungsweise.Monat, 0, new DateTime(2025, 1, 1), new DateTime(2046, 6, 1),
                300, eZahlungsweise.Monat, 0, new DateTime(2046, 7, 1), new DateTime(2060, 12, 1), eVorsorgeart.PrivateRentenversicherung) { Gesellschaft = "Muster Leben" });

            // A form with one row of the contract list, as a template of the adviser's own.
            byte[] vorlage;
            using (MemoryStream ms = new MemoryStream())
            {
                Document doc = new Document();
                PdfWriter writer = PdfWriter.GetInstance(doc, ms);
                doc.Open();
                doc.Add(new Paragraph("Verträge"));
                writer.AddAnnotation(new TextField(writer, new Rectangle(50, 700, 300, 720), "Vorsorgen_Liste__Gesellschaft_1").GetTextField());
                doc.Close();
                vorlage = ms.ToArray();
            }

            new ErfassungsbogenFA().Export(data, vorlage);

            // The contract placed in the row stays in the open case.
            Assert.Single(fall.Vorsorgen.Liste);
        }
    }
}
