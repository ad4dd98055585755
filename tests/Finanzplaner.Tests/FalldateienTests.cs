/*
 * Checks that a case and the settings survive a round trip through files as the program handles
 * them. A case built in memory is written once as XML text and once in binary form, and each file
 * is read back through fall_laden, whose error text arrives through the callback given as its
 * first argument. Hand-written XML in an older format shows how old BU amounts become provisions
 * on load. Unreadable, missing and locked files must report an error and keep the open case. The
 * settings folder is redirected to a temporary one, so the options, registry and Vermittler files
 * can be written and read back.
 */
using System;
using System.IO;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Data.Verwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The customer tile's save and load (XmlDataWPF.fall_speichern writes XML text; the support
    /// mail writes the binary form) and the settings files, through XmlData as the program calls it.
    /// </summary>
    public class FalldateienTests
    {
        /// <summary>
        /// Builds a fresh case through fall_neu and fills one field in each part the round trip
        /// must keep: client, partner, a child and a provision. A lost list entry or a lost field
        /// then shows up in PruefeGeladen.
        /// </summary>
        private static XmlData OffenerFall()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            Fall fall = data.Eingaben.Fall;
            fall.Familienstand = eFamilienstand.verheiratet;
            fall.Kunde.Vorname = "Max";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1980, 3, 15);
            fall.Partner.Vorname = "Erika";
            // AddItem returns the new list entry, so its fields are set directly on the returned
            // object.
            fall.Kinder.AddItem().Vorname = "Anna";
            Vorsorge vorsorge = fall.Vorsorgen.AddItem();
            vorsorge.Vertragsnummer = "LV-4711";
            // 125.5 is not a whole number, so a save that rounds or truncates the amount fails the
            // later comparison.
            vorsorge.ZahlungsstromEinzahlungsphase.Betrag = 125.5;
            return data;
        }

        /// <summary>
        /// Compares a loaded case with the values OffenerFall set. The child and the provision are
        /// read at index 0, so each must come back as the first entry of its list.
        /// </summary>
        private static void PruefeGeladen(XmlData geladen)
        {
            Fall fall = geladen.Eingaben.Fall;
            Assert.Equal("Max", fall.Kunde.Vorname);
            Assert.Equal(new DateTime(1980, 3, 15), fall.Kunde.Geburtsdatum);
            Assert.Equal("Erika", fall.Partner.Vorname);
            Assert.Equal("Anna", fall.Kinder.Liste[0].Vorname);
            Assert.Equal("LV-4711", fall.Vorsorgen.Liste[0].Vertragsnummer);
            Assert.Equal(125.5, fall.Vorsorgen.Liste[0].ZahlungsstromEinzahlungsphase.Betrag);
        }

        /// <summary>
        /// The XML form from WriteFpkxFile and the binary form from BinaryFppxWriterReader must
        /// load into the same case. Both files carry the same extension, so the loader has to tell
        /// the forms apart by their content, which IsBinaryFppx checks for the binary one.
        /// </summary>
        [Fact]
        public void FallAlsXmlUndBinaerGespeichertWirdGleichGeladen()
        {
            XmlData data = OffenerFall();
            // A random name in the temp folder keeps repeated or parallel runs from meeting each
            // other's files.
            string xmlDatei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fppx");
            string binaerDatei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fppx");
            try
            {
                data.WriteFpkxFile(xmlDatei);
                File.WriteAllBytes(binaerDatei, new BinaryFppxWriterReader(Guid.Empty).WriteBinaryFppx(data));
                Assert.True(BinaryFppxWriterReader.IsBinaryFppx(binaerDatei));

                foreach (string datei in new[] { xmlDatei, binaerDatei })
                {
                    // A new XmlData for each file keeps the values of the first load from hiding a
                    // field lost by the second.
                    XmlData geladen = new XmlData();
                    string fehler = null;
                    // fehler stays null unless fall_laden reports an error through the callback,
                    // so the following Assert.Null checks that the form loaded without a message.
                    geladen.fall_laden(s => fehler = s, null, datei);
                    Assert.Null(fehler);
                    PruefeGeladen(geladen);
                }
            }
            finally
            {
                // The finally block removes both files even when an assertion fails; File.Delete
                // does not throw for a path that does not exist.
                File.Delete(xmlDatei);
                File.Delete(binaerDatei);
            }
        }

        /// <summary>
        /// The client of this old-format file has only a Schicht 1 BU amount. Loading must turn the
        /// 800 into exactly one provision with a nonzero BU pension; the Assert.Single predicate
        /// fails if a second such provision appears.
        /// </summary>
        [Fact]
        public void AlterFallMitNurSchicht1BUBekommtKeineSchicht2Rente()
        {
            // A case of an old version (below 1043) that holds only the Schicht 1 BU amount.
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fppx");
            try
            {
                // The file is a minimal hand-written case: a version element under General that
                // marks the old format, and a client with a first name and the single BU amount.
                File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Finanzplaner><General><Version>2012.1.1040.0</Version></General>"
                    + "<Fall><Kunde><Vorname>Max</Vorname><Rentenangaben><VorhandeneSchicht1BU>800</VorhandeneSchicht1BU></Rentenangaben></Kunde></Fall></Finanzplaner>");
                XmlData geladen = new XmlData();
                string fehler = null;
                geladen.fall_laden(s => fehler = s, null, datei);
                Assert.Null(fehler);
                Fall fall = geladen.Eingaben.Fall;
                Assert.Equal("Max", fall.Kunde.Vorname);
                // Assert.Single returns the one matching provision, so its amount can be checked
                // next.
                Vorsorge bu = Assert.Single(fall.Vorsorgen.Liste, v => v.LeistungenEUBU.Rente != 0);
                Assert.Equal(800, bu.LeistungenEUBU.Rente);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// Loading must create exactly one provision that carries the 600 as its BU pension, and
        /// its kind must be DirektversicherungNach363.
        /// </summary>
        [Fact]
        public void AlterFallMitBetrieblicherBUOhneBetrieblicheVorsorgeBekommtEineDirektversicherung()
        {
            // A case of an old version (below 1043) with the occupational BU amount and no
            // occupational provision to take it.
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fppx");
            try
            {
                File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Finanzplaner><General><Version>2012.1.1040.0</Version></General>"
                    + "<Fall><Kunde><Vorname>Max</Vorname><Rentenangaben><VorhandeneBetrieblicheBU>600</VorhandeneBetrieblicheBU></Rentenangaben></Kunde></Fall></Finanzplaner>");
                XmlData geladen = new XmlData();
                string fehler = null;
                geladen.fall_laden(s => fehler = s, null, datei);
                Assert.Null(fehler);
                Vorsorge bu = Assert.Single(geladen.Eingaben.Fall.Vorsorgen.Liste, v => v.LeistungenEUBU.Rente != 0);
                Assert.Equal(600, bu.LeistungenEUBU.Rente);
                // The kind shows which provision the loader created for the occupational amount.
                Assert.Equal(eVorsorgeart.DirektversicherungNach363, bu.Vorsorgeart);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// A failed load must leave the case that was open before it in place, and a missing file
        /// must give its own message.
        /// </summary>
        [Fact]
        public void BeschaedigteFalldateiMeldetFehlerUndLaesstDenOffenenFall()
        {
            XmlData data = OffenerFall();
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fppx");
            try
            {
                // These bytes form no readable case in either form, so loading them must fail.
                File.WriteAllBytes(datei, new byte[] { (byte)'F', (byte)'P', (byte)'B', (byte)'X', 1, 2, 3, 4, 5 });
                string fehler = null;
                data.fall_laden(s => fehler = s, null, datei);
                Assert.NotNull(fehler);
                // The client's name from OffenerFall is still there, so the failed load neither
                // replaced nor cleared the open case.
                Assert.Equal("Max", data.Eingaben.Fall.Kunde.Vorname);

                // fehler is reset so that the next assertion sees only the message of the second
                // load.
                fehler = null;
                // The appended suffix gives a path that does not exist; its message must contain
                // the German text for "not found".
                data.fall_laden(s => fehler = s, null, datei + ".fehlt");
                Assert.Contains("nicht gefunden", fehler);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public void SpeichernInEineGesperrteDateiMeldetDenFehler()
        {
            // The file is held open by another writer; the save must not pass for done.
            XmlData data = OffenerFall();
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fppx");
            try
            {
                // FileShare.None makes every further open of the file fail while this stream is
                // alive.
                using (new FileStream(datei, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    // WriteFpkxFile must let the IOException out rather than swallow it. The using
                    // block keeps the lock until the assertion has run.
                    Assert.ThrowsAny<IOException>(() => data.WriteFpkxFile(datei));
                }
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// Writes options, Vermittler and registration values, including nested calculation
        /// defaults and an enum, then reads them back into a new XmlData.
        /// </summary>
        [Fact]
        public void EinstellungenUeberstehenSpeichernUndLaden()
        {
            // The settings folder (XmlFiles.AppDataDir) lies under the user's application data,
            // which Mono takes from XDG_CONFIG_HOME; the test points it at a folder of its own.
            string vorher = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string ordner = Path.Combine(Path.GetTempPath(), "fp-einstellungen-" + Guid.NewGuid().ToString("N"));
            try
            {
                // The variable is set before XmlFiles is created, because AppDataDir is checked
                // right after construction.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ordner);
                XmlFiles files = new XmlFiles();
                // If the folder were not taken from the variable, the check fails here before
                // anything is written.
                Assert.StartsWith(ordner, files.AppDataDir);
                Directory.CreateDirectory(files.AppDataDir);
                // HasAccessToWrite tries out an existing file; for a new one it reads the
                // folder's access rules, which Mono cannot. So the files exist (empty) first.
                foreach (string datei in new[] { files.OptionsFilename, files.RegistryFilename, files.VermittlerFilename })
                    File.WriteAllText(datei, string.Empty);

                XmlData data = new XmlData();
                data.Einstellungen.Optionen.Kopfzeile = "Beratung Muster";
                data.Einstellungen.Vermittler.Nachname = "Beispiel";
                data.Einstellungen.Registrierung.Produktnummer = "FP-1234";
                // The standard calculation values of the options (Berechnungsoptionen, Schichtenvergleich).
                var standard = data.Einstellungen.Optionen.SchichtenvergleichStandard;
                standard.Dynamik_K = 2.5;
                standard.Rentenwert_Steigerung = 1.75;
                standard.Sterbetafel = eSterbetafeln.Stat20162018;
                standard.BasisRente.Abschlusskosten = 3.5;
                data.WriteOptionsRegistryVermittlerFiles(false);

                // A separate XmlData reads the files, so the checked values have to come back
                // through the files rather than from the instance that wrote them.
                XmlData geladen = new XmlData();
                geladen.ReadOptionsRegistryVermittlerFiles();
                Assert.Equal("Beratung Muster", geladen.Einstellungen.Optionen.Kopfzeile);
                Assert.Equal("Beispiel", geladen.Einstellungen.Vermittler.Nachname);
                Assert.Equal("FP-1234", geladen.Einstellungen.Registrierung.Produktnummer);
                var geladenerStandard = geladen.Einstellungen.Optionen.SchichtenvergleichStandard;
                Assert.Equal(2.5, geladenerStandard.Dynamik_K);
                Assert.Equal(1.75, geladenerStandard.Rentenwert_Steigerung);
                Assert.Equal(eSterbetafeln.Stat20162018, geladenerStandard.Sterbetafel);
                Assert.Equal(3.5, geladenerStandard.BasisRente.Abschlusskosten);
            }
            finally
            {
                // The variable is restored before the folder is deleted. vorher may be null, and
                // setting null removes the variable again.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", vorher);
                // Deletion is recursive because the settings folder and its files lie inside.
                if (Directory.Exists(ordner))
                    Directory.Delete(ordner, true);
            }
        }
    }
}
