/*
 * Runs the meinoffice master data import on a temporary folder holding a CSV file. Importieren
 * writes the rows and calls the import steps in their needed order: parse the persons, build the
 * list of file ids, then update or create the case files. The test covers a first import, an edit
 * made in between, a second import of the same customer, and a file whose header is rejected.
 */
using System;
using System.IO;
using System.Text;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The meinoffice master data import in the steps meinofficeImport runs: one case file per
    /// customer, and a second import updates the customer's file and keeps the rest of the case.
    /// </summary>
    public class MeinofficeImportTests
    {
        private static FinancePlanPlusImport Importieren(string datei, string ordner, params string[] zeilen)
        {
            // Code page 1252 writes umlauts such as in Müller as single bytes.
            File.WriteAllLines(datei, zeilen, Encoding.GetEncoding(1252));
            var import = new FinancePlanPlusImport(new XmlData()) { filename = datei, import_dir = ordner };
            // files_valid must hold for the set file and folder before any step runs.
            Assert.True(import.files_valid);
            import.parse_personen();
            import.erstelle_datei_id_liste();
            import.update_or_create_files();
            return import;
        }

        [Fact]
        public void KundenWerdenAngelegtUndAktualisiert()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "fp-meinoffice-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            string datei = Path.Combine(ordner, "Stammdaten.csv");
            try
            {
                const string kopf = "Kundennummer;Anrede;Name;Vorname;Geburtsdatum;Straße;PLZ;Ort";
                // The second row has no Kundennummer, so it is logged and skipped: only one file
                // is created.
                FinancePlanPlusImport erst = Importieren(datei, ordner, kopf,
                    "4711;Herr;Müller;Jürgen;14.05.1975;Hauptstr.;80331;München",
                    ";Frau;Ohne;Nummer;01.01.1980;;;");
                Assert.Equal(1, erst._dateien_erstellt);
                Assert.Contains("ohne Kundennummer", erst._complete_log);

                // The case file is named Name_Vorname_Kundennummer.fppx, with the umlauts kept.
                string fallDatei = Path.Combine(ordner, "Müller_Jürgen_4711.fppx");
                XmlData data = new XmlData();
                data.fall_laden(null, null, fallDatei);
                Assert.Equal(new DateTime(1975, 5, 14), data.Eingaben.Fall.Kunde.Geburtsdatum);
                // A note added between the imports checks that the second import keeps data it
                // does not import.
                data.Eingaben.Fall.Notizen = "Beratung am Montag";
                data.WriteFpkxFile(fallDatei);

                FinancePlanPlusImport zweit = Importieren(datei, ordner, kopf,
                    "4711;Herr;Müller;Jürgen;14.05.1975;Neue Str.;80331;München");
                // With the same Kundennummer again, the existing file is updated with the new
                // street and none is created.
                Assert.Equal(0, zweit._dateien_erstellt);
                Assert.Equal(1, zweit._dateien_aktualisiert);
                data.fall_laden(null, null, fallDatei);
                Assert.Equal("Neue Str.", data.Eingaben.Fall.Kunde.Kontaktdaten.Anschrift.Strasse);
                Assert.Contains("Beratung am Montag", data.Eingaben.Fall.Notizen);

                // A header without the columns of kopf makes parse_personen throw
                // InvalidDataException.
                File.WriteAllLines(datei, new[] { "Nr;Vorname", "1;X" }, Encoding.GetEncoding(1252));
                var ungueltig = new FinancePlanPlusImport(new XmlData()) { filename = datei, import_dir = ordner };
                Assert.Throws<InvalidDataException>(() => ungueltig.parse_personen());
            }
            finally
            {
                // Deleting recursively removes the CSV and every created case file, even when an
                // assertion fails.
                Directory.Delete(ordner, true);
            }
        }
    }
}
