using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Schnittstellen.ExcelCSV;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The CSV/Excel customer import (CSVImportViewModel: SpaltenEinlesen, then LadeFealle): the
    /// header row is matched to the case's fields and every data row becomes one case; a row
    /// that is not split into fields is left out. The CSV reader beneath it (ExcelCsvWriterReader)
    /// finishes the file's last cell as a line break does.
    /// </summary>
    public class CsvKundenImportTests
    {
        [Fact]
        public void JedeZeileWirdEinFall()
        {
            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                // The program reads dates in its German culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // The e-mail address in the last column, no line break after the last row, which ends in
                // ";" (a cell beyond the header, ignored).
                File.WriteAllText(datei, string.Join("\r\n", new[]
                {
                    "Anrede;Vorname;Name;Geburtsdatum;PLZ;Straße;Familienstand;Berufsgruppe;E-Mail",
                    "Herr;Jürgen;Müller;14.05.1980;80331;Hauptstr.;V;Beamter;j.mueller@example.org",
                    "eine Zeile ohne Trennzeichen",
                    "Frau;Erika;Musterfrau;03.09.1982;10115;Lindenweg;L;Angestellter;erika@example.org;",
                }), Encoding.GetEncoding(1252));

                CSVImport import = new CSVImport();
                import.SpaltenEinlesen(datei);
                Assert.Equal(eFeldzuordnung.KundeStrasse, import.Zuordnungen[5].Zuordnung);
                import.LadeFealle();

                Assert.Equal(2, import.Faelle.Count);
                Fall max = import.Faelle[0];
                Assert.Equal(eAnrede.Herr, max.Kunde.Anrede);
                Assert.Equal("Jürgen", max.Kunde.Vorname);
                Assert.Equal("Müller", max.Kunde.Nachname);
                Assert.Equal(new DateTime(1980, 5, 14), max.Kunde.Geburtsdatum);
                Assert.Equal(eBundesland.Bayern, max.Kunde.Bundesland);
                Assert.Equal("Hauptstr.", max.Kunde.Kontaktdaten.Anschrift.Strasse);
                Assert.Equal(eFamilienstand.verheiratet, max.Familienstand);
                Assert.Equal(eBerufsgruppe.Beamter, max.Kunde.Berufsgruppe);
                Assert.Equal("j.mueller@example.org", max.Kunde.Kontaktdaten.EMail);
                Assert.Equal(eFamilienstand.ledig, import.Faelle[1].Familienstand);
                Assert.Equal("erika@example.org", import.Faelle[1].Kunde.Kontaktdaten.EMail);
                Assert.NotEqual(max.CSVID, import.Faelle[1].CSVID);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
                File.Delete(datei);
            }
        }

        /// <summary>
        /// A second import of the same list gives each employee the ID of the first, by which the
        /// import finds the case file stored for them; equal personnel numbers of two employers
        /// stay apart.
        /// </summary>
        [Fact]
        public void ErneuterImportErkenntDenAngestelltenWieder()
        {
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                File.WriteAllText(datei, "Unternehmensbezeichnung;PersNr;Vorname;Name\r\nAlpha GmbH;17;Jürgen;Müller\r\nBeta AG;17;Erika;Musterfrau\r\n",
                    Encoding.GetEncoding(1252));
                Func<CSVImport> import = () =>
                {
                    CSVImport i = new CSVImport();
                    i.SpaltenEinlesen(datei);
                    i.LadeFealle();
                    return i;
                };

                CSVImport erster = import(), zweiter = import();
                Assert.Equal(erster.Faelle[0].CSVID, zweiter.Faelle[0].CSVID);
                Assert.Equal(erster.Faelle[1].CSVID, zweiter.Faelle[1].CSVID);
                Assert.NotEqual(erster.Faelle[0].CSVID, erster.Faelle[1].CSVID);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// Empty date cells leave the birth dates and the forecast date of the case unset, as
        /// for a single client without the partner's birth date.
        /// </summary>
        [Fact]
        public void LeereDatumszellenSetzenKeinDatum()
        {
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                File.WriteAllText(datei, "Vorname;Name;Geburtsdatum;Part_Geburtsdatum;Datum\r\nMax;Muster;;;\r\n");
                CSVImport import = new CSVImport();
                import.SpaltenEinlesen(datei);
                import.LadeFealle();

                Fall fall = Assert.Single(import.Faelle);
                Assert.Equal(DateTime.MinValue, fall.Kunde.Geburtsdatum);
                Assert.Equal(DateTime.MinValue, fall.Partner.Geburtsdatum);
                Assert.Equal(new Fall(true).Prognosedatum.Date, fall.Prognosedatum.Date);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// Each of these headers fills its own field: the partner's street the partner's, the
        /// private and business phone abbreviations their numbers, "E-Mail privat" the private
        /// address, and mobile, fax and bank name are stored in the case.
        /// </summary>
        [Fact]
        public void KopfzeilenFuellenIhreFelder()
        {
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                File.WriteAllText(datei, "Name;Strasse;Part_Strasse;TelPriv;TelGes;E-Mail privat;Mobil;Fax;Bank\r\n"
                    + "Muster;Hauptstr. 1;Nebenweg 2;089 111;089 222;max@example.org;0170 333;089 444;Stadtsparkasse\r\n");
                CSVImport import = new CSVImport();
                import.SpaltenEinlesen(datei);
                import.LadeFealle();

                Fall fall = Assert.Single(import.Faelle);
                Assert.Equal("Hauptstr. 1", fall.Kunde.Kontaktdaten.Anschrift.Strasse);
                Assert.Equal("Nebenweg 2", fall.Partner.Kontaktdaten.Anschrift.Strasse);
                Assert.Equal("089 111", fall.Kunde.Kontaktdaten.TelefonPrivat);
                Assert.Equal("089 222", fall.Kunde.Kontaktdaten.TelefonGeschaeftlich);
                Assert.Equal("max@example.org", fall.Kunde.Kontaktdaten.EMail);
                Assert.Equal("0170 333", fall.Kunde.Kontaktdaten.Mobil);
                Assert.Equal("089 444", fall.Kunde.Kontaktdaten.Fax);
                Assert.Equal("Stadtsparkasse", fall.Kunde.Zusatzangaben.Bankverbindung.Institut);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// A file read with the comma as its separator is written back with a cell that holds a
        /// comma quoted, so it reads back as one cell.
        /// </summary>
        [Fact]
        public void ZelleMitTrennzeichenBleibtBeimSchreibenEineZelle()
        {
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                File.WriteAllText(datei, "Name,Ort\r\nMuster,Berlin\r\n");
                ExcelCsvWriterReader writer = new ExcelCsvWriterReader(datei);
                writer.GuessAndSetSeparator();
                writer.Read();
                writer.Lines[1][0] = "Muster, Max";
                writer.Write();

                ExcelCsvWriterReader reader = new ExcelCsvWriterReader(datei);
                reader.GuessAndSetSeparator();
                reader.Read();
                Assert.Equal(new[] { "Muster, Max", "Berlin" }, reader.Lines[1]);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public void LetzteZelleMitVerdoppeltenAnfuehrungszeichenOhneZeilenumbruch()
        {
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                File.WriteAllText(datei, "\"a\"\"b@example.org\"\"\"");
                ExcelCsvWriterReader reader = new ExcelCsvWriterReader(datei);
                reader.Read();
                Assert.Equal("a\"b@example.org\"", reader.Lines[0][0]);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// An empty quoted cell stays empty and a quoted cell holding one doubled quote gives one
        /// quote, within a row and at the end of the file.
        /// </summary>
        [Fact]
        public void LeereUndNurAnfuehrungszeichenEnthaltendeZellen()
        {
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                File.WriteAllText(datei, "a;\"\";\"\"\"\";b\r\n\"\"\"\";x;\"\"");
                ExcelCsvWriterReader reader = new ExcelCsvWriterReader(datei);
                reader.Read();
                Assert.Equal(new[] { "a", "", "\"", "b" }, reader.Lines[0]);
                Assert.Equal(new[] { "\"", "x", "" }, reader.Lines[1]);
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
