/*
 * Writes a small broker export of three semicolon-separated files in code page 1252 into a
 * temporary folder and drives FenmeliaImport through its steps to turn the export into case files.
 * The helper Importieren returns the counts of created and updated files. The first test can
 * therefore import twice into the same folder and check that the second run updates the one
 * existing file rather than adding another. Each test makes its own folder under the temp path and
 * deletes it in finally, and the first test also switches the thread culture to de-DE and restores
 * it afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The Fenmelia broker export (three ;-CSV files in code page 1252) turned into one case file
    /// per customer in the target folder, in the steps FenmeliaImportViewModel runs; a second run
    /// updates the file it finds by the customer number.
    /// </summary>
    public class FenmeliaImportTests
    {
        /// <summary>
        /// Full header of the person file; the second test shows that a header lacking columns
        /// makes parsing throw, so every column is listed even where the data row leaves it empty.
        /// </summary>
        private const string Personenkopf = "Kundennummer;Anrede;Name;Vorname;Geburtsdatum;Straße, Hausnr.;PLZ;Ort;Ortsteil;Familienstand;Telefon (HH);E-Mail;Berufsgruppe;Derzeitige Tätigkeit;Bundesland (Arbeitgeber);Jahreseinkommen: brutto";
        /// <summary>
        /// Header shared by the own-contract and third-party contract files; the third-party file
        /// holds only this line and so yields no contracts.
        /// </summary>
        private const string Vertragskopf = "Kundennummer;Gesellschaft;Vertragsnummer;Guthaben/Summe;Produkt;Beitrag;Sparte;Beginn;Ablauf;Versicherungs-/Deckungssumme;Zahlweise;Ablauf Bindefrist";

        /// <summary>
        /// Runs the whole import for one customer row and returns { files created, files updated }
        /// as counted by the importer during update_or_create_files.
        /// </summary>
        private static int[] Importieren(XmlData data, string ordner, string personenZeile)
        {
            // All three files are written in code page 1252, so the umlauts in headers and rows
            // must come back unchanged when the importer reads them.
            Encoding ansi = Encoding.GetEncoding(1252);
            string stamp = "2024_0101_120";
            // The three names differ only in their fixed prefix and share the same stamp suffix.
            string personen = Path.Combine(ordner, "OnlineSystemDatenexport-StammdatenPersonenakte-" + stamp + ".csv");
            string vertraege = Path.Combine(ordner, "OnlineSystemDatenexport-Eigenvertragdaten-" + stamp + ".csv");
            string fremd = Path.Combine(ordner, "OnlineSystemDatenexport-Fremdvertragsdaten-" + stamp + ".csv");
            File.WriteAllLines(personen, new[] { Personenkopf, personenZeile }, ansi);
            // Two contracts for K-77: one whose product text must map to a private Riester
            // pension, and one with an unknown product; the loaded case later holds exactly one
            // Vorsorge, so the unknown product is dropped.
            File.WriteAllLines(vertraege, new[]
            {
                Vertragskopf,
                "K-77;Muster Leben;RV-1;;Riesterrente (privat);50,00;Leben;01.01.2012;01.01.2047;;monatlich;",
                "K-77;Muster Sach;XY-2;;Unbekanntes Produkt;10,00;Sach;01.01.2012;;;jährlich;",
            }, ansi);
            File.WriteAllLines(fremd, new[] { Vertragskopf }, ansi);

            // The target folder is a subfolder of the test folder, and on the second call it
            // already holds the case file written by the first call.
            string ziel = Path.Combine(ordner, "faelle");
            Directory.CreateDirectory(ziel);
            // The steps run in a fixed order: check the files, parse persons, parse contracts, set
            // the target folder, list the customer numbers of the case files found there, then
            // create or update; import_dir must be set before that listing reads the folder.
            var import = new FenmeliaImport(data)
            {
                fn_stammdaten_personenakte = personen,
                fn_eigenvertragsdaten = vertraege,
                fn_fremdvertragsdaten = fremd,
            };
            import.check_files();
            import.parseStammdatenPersonen();
            import.parse_vertraege();
            import.import_dir = ziel;
            import.erstelle_datei_fenmelia_id_liste();
            import.update_or_create_files();
            return new[] { import._dateien_erstellt, import._dateien_aktualisiert };
        }

        [Fact]
        public void KundeWirdAlsFalldateiAngelegtUndDannAktualisiert()
        {
            // Saved so the finally block can put back the culture the test runner had.
            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            // A GUID-named folder keeps runs apart, and it is deleted recursively at the end.
            string ordner = Path.Combine(Path.GetTempPath(), "fp-fenmelia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            try
            {
                // German culture, since the rows use comma decimals and day.month.year dates such
                // as the birth date checked below.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                XmlData data = new XmlData();
                // A case is open with a marker first name, so the test can show after each import
                // that the importer puts the open case back.
                data.fall_neu();
                data.Eingaben.Fall.Kunde.Vorname = "Offen";

                // First run: one file created, none updated.
                Assert.Equal(new[] { 1, 0 }, Importieren(data, ordner,
                    "K-77;Herr;Müller;Jürgen;14.05.1975;Hauptstr. 1;80331;München;;verheiratet;089 123;j.mueller@example.org;Angestellter;Techniker;Bayern;52000"));
                // The case that was open before the import is open again.
                Assert.Equal("Offen", data.Eingaben.Fall.Kunde.Vorname);

                // The file name is last name, first name and customer number joined by
                // underscores, with the .fppx extension.
                string datei = Path.Combine(ordner, "faelle", "Müller_Jürgen_K-77.fppx");
                XmlData geladen = new XmlData();
                geladen.fall_laden(null, null, datei);
                Fall fall = geladen.Eingaben.Fall;
                Assert.Equal("K-77", fall.FenmeliaKundennummer);
                Assert.Equal("Jürgen", fall.Kunde.Vorname);
                Assert.Equal(new DateTime(1975, 5, 14), fall.Kunde.Geburtsdatum);
                Assert.Equal(eAnrede.Herr, fall.Kunde.Anrede);
                // Only the Riester contract became a Vorsorge; the unknown product was not added.
                Vorsorge riester = Assert.Single(fall.Vorsorgen.Liste);
                Assert.Equal("RV-1", riester.Vertragsnummer);
                Assert.Equal(eVorsorgeart.RiesterRentePrivat, riester.Vorsorgeart);

                // Second run with a changed street: the existing file is found by the customer
                // number K-77 and updated, and no file is created.
                Assert.Equal(new[] { 0, 1 }, Importieren(data, ordner,
                    "K-77;Herr;Müller;Jürgen;14.05.1975;Neue Str. 5;80331;München;;verheiratet;089 123;j.mueller@example.org;Angestellter;Techniker;Bayern;52000"));
                geladen.fall_laden(null, null, datei);
                // Still one Vorsorge, so updating does not add the contract a second time.
                Assert.Single(geladen.Eingaben.Fall.Vorsorgen.Liste);
                // Also when the target folder already held case files, which the scan loads.
                Assert.Equal("Offen", data.Eingaben.Fall.Kunde.Vorname);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
                Directory.Delete(ordner, true);
            }
        }

        [Fact]
        public void PersonendateiMitUnvollstaendigerKopfzeileWirdAbgewiesen()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "fp-fenmelia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            try
            {
                string personen = Path.Combine(ordner, "OnlineSystemDatenexport-StammdatenPersonenakte-2024_0101_120.csv");
                // The header has only three of the required columns.
                File.WriteAllLines(personen, new[] { "Kundennummer;Name;Vorname", "K-77;Müller;Jürgen" }, Encoding.GetEncoding(1252));
                XmlData data = new XmlData();
                data.fall_neu();
                // Only the person file is set, because parsing fails before any other file is
                // needed.
                var import = new FenmeliaImport(data) { fn_stammdaten_personenakte = personen };

                // ThrowsAny accepts any exception type, so only the message text is checked.
                Exception fehler = Assert.ThrowsAny<Exception>(() => import.parseStammdatenPersonen());
                Assert.Contains("Die Kopfzeile der Datei mit den Personendaten ist ungültig", fehler.Message);
            }
            finally
            {
                Directory.Delete(ordner, true);
            }
        }
    }
}
