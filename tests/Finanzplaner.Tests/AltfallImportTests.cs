using System;
using System.IO;
using System.Text;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The import of a very old case file (.fpk, XML in code page 1252) as the customer screen
    /// starts it through XmlData.fpk_altfall_laden and XmlAltfallParser.
    /// </summary>
    public class AltfallImportTests
    {
        [Fact]
        public void AlterFallBringtPersonenGehaltUndNotizen()
        {
            string datei = Path.Combine(Path.GetTempPath(), "fp-altfall-" + Guid.NewGuid().ToString("N") + ".fpk");
            File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"windows-1252\"?>"
                + "<FINANZPLANER><STAMMDATEN>"
                + "<KUNDE><PERSON><VORNAME>Jürgen</VORNAME><NACHNAME>Müller</NACHNAME><GEBURTSDATUM>12.03.1961</GEBURTSDATUM>"
                + "<PLZ>10115</PLZ><ORT>Berlin</ORT><E-MAIL>j.mueller@example.de</E-MAIL><NOTIZEN>Altkunde seit 1999</NOTIZEN></PERSON>"
                + "<GEHALT><MONATLICHES_BRUTTOGEHALT>3500</MONATLICHES_BRUTTOGEHALT></GEHALT></KUNDE>"
                + "<EHEPARTNER><PERSON><VORNAME>Petra</VORNAME><NACHNAME>Müller</NACHNAME></PERSON></EHEPARTNER>"
                + "</STAMMDATEN></FINANZPLANER>", Encoding.GetEncoding(1252));
            try
            {
                XmlData data = new XmlData();
                data.fpk_altfall_laden(datei);

                Fall fall = data.Eingaben.Fall;
                Assert.Equal("Jürgen", fall.Kunde.Vorname);
                Assert.Equal("Müller", fall.Kunde.Nachname);
                Assert.Equal(new DateTime(1961, 3, 12), fall.Kunde.Geburtsdatum);
                Assert.Equal("Berlin", fall.Kunde.Kontaktdaten.Anschrift.Ort);
                Assert.Equal("j.mueller@example.de", fall.Kunde.Kontaktdaten.EMail);
                Assert.Equal(3500, fall.Kunde.Gehaltsangaben.Bruttogehalt);
                Assert.Equal("Altkunde seit 1999", fall.Notizen);
                Assert.Equal("Petra", fall.Partner.Vorname);
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
