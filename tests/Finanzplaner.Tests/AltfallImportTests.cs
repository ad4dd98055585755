/*
 * Each test writes a small old case file in code page 1252 to a uniquely named temp file, loads it
 * through XmlData, checks the resulting Fall and deletes the file in finally even when an
 * assertion fails. The first two call fpk_altfall_laden directly and check what the parser maps:
 * names with umlauts, birth date, address, salary, notes, partner, tax class, nominal share and
 * pension type. The third loads a truncated file through fall_laden and checks that the error
 * callback gets the message while the case opened before stays.
 */
using System;
using System.IO;
using System.Linq;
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
            // A fresh Guid in the name keeps repeated or parallel runs from sharing one file.
            string datei = Path.Combine(Path.GetTempPath(), "fp-altfall-" + Guid.NewGuid().ToString("N") + ".fpk");
            // Writing in code page 1252 matches the declared windows-1252 encoding, so each umlaut
            // is stored as one byte and the name assertions show it is decoded as declared.
            File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"windows-1252\"?>"
                + "<FINANZPLANER><STAMMDATEN>"
                + "<KUNDE><PERSON><VORNAME>Jürgen</VORNAME><NACHNAME>Müller</NACHNAME><GEBURTSDATUM>12.03.1961</GEBURTSDATUM>"
                + "<PLZ>10115</PLZ><ORT>Berlin</ORT><E-MAIL>j.mueller@example.de</E-MAIL><NOTIZEN>Altkunde seit 1999</NOTIZEN></PERSON>"
                + "<GEHALT><MONATLICHES_BRUTTOGEHALT>3500</MONATLICHES_BRUTTOGEHALT></GEHALT>"
                + "<RENTENVORGABEN><GEWUENSCHTES_RENTENALTER>63</GEWUENSCHTES_RENTENALTER></RENTENVORGABEN></KUNDE>"
                + "<EHEPARTNER><PERSON><VORNAME>Petra</VORNAME><NACHNAME>Müller</NACHNAME></PERSON></EHEPARTNER>"
                + "</STAMMDATEN><EINZELRECHNER><RUHESTANDSDISPLAY><UNTERRECHNER><ANDERE_VERSORGUNGSQUELLEN>"
                + "<SONSTIGE_EINKUENFTE1>400</SONSTIGE_EINKUENFTE1></ANDERE_VERSORGUNGSQUELLEN></UNTERRECHNER>"
                + "</RUHESTANDSDISPLAY></EINZELRECHNER></FINANZPLANER>", Encoding.GetEncoding(1252));
            try
            {
                XmlData data = new XmlData();
                data.fpk_altfall_laden(datei);

                Fall fall = data.Eingaben.Fall;
                Assert.Equal("Jürgen", fall.Kunde.Vorname);
                Assert.Equal("Müller", fall.Kunde.Nachname);
                // GEBURTSDATUM is written day first, so 12.03.1961 must come back as 12 March, not
                // 3 December.
                Assert.Equal(new DateTime(1961, 3, 12), fall.Kunde.Geburtsdatum);
                Assert.Equal("Berlin", fall.Kunde.Kontaktdaten.Anschrift.Ort);
                Assert.Equal("j.mueller@example.de", fall.Kunde.Kontaktdaten.EMail);
                Assert.Equal(3500, fall.Kunde.Gehaltsangaben.Bruttogehalt);
                Assert.Equal("Altkunde seit 1999", fall.Notizen);
                Assert.Equal("Petra", fall.Partner.Vorname);
                // The extra income starts in the month of the desired retirement age, 63 years 0 months.
                Ausgabe einkunft = fall.Ausgaben.Liste.Single(a => a.Beschreibung == "Sonstige Einkünfte 1");
                // Born March 1961 plus 63 years is March 2024; the expected start is the first of
                // that month, not the 12th.
                Assert.Equal(new DateTime(2024, 3, 1), einkunft.Zahlungsstrom.BeginnZeitpunkt);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public void AlterFallBringtSteuerklasseNominalanteilUndRentenart()
        {
            string datei = Path.Combine(Path.GetTempPath(), "fp-altfall-" + Guid.NewGuid().ToString("N") + ".fpk");
            // basis opens a list with one entry, VERMOEGEN0, marked active; each list then adds
            // its own fields and closes the entry.
            string basis = "<ANZAHL>1</ANZAHL><VERMOEGEN0><ISACTIVE>true</ISACTIVE>";
            File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"windows-1252\"?>"
                + "<FINANZPLANER><STAMMDATEN><KUNDE><PERSON><VORNAME>Jürgen</VORNAME></PERSON>"
                + "<GEHALT><STEUERKLASSE>3</STEUERKLASSE></GEHALT></KUNDE></STAMMDATEN>"
                + "<EINZELRECHNER><YPOSTOOL><VERSICHERUNGSVERMOEGEN>" + basis
                + "<VERMOEGENSART>LebensversicherungKapitalgebunden</VERMOEGENSART><BETRAG>20000</BETRAG><ANTEILNOMINAL>80</ANTEILNOMINAL>"
                + "<BESCHREIBUNG>Kapital-LV</BESCHREIBUNG></VERMOEGEN0></VERSICHERUNGSVERMOEGEN>"
                + "<RENTENVERMOEGEN>" + basis + "<ANWARTSCHAFT>1200</ANWARTSCHAFT><RENTENART>1</RENTENART>"
                + "<BESCHREIBUNG>DRV</BESCHREIBUNG></VERMOEGEN0></RENTENVERMOEGEN></YPOSTOOL></EINZELRECHNER></FINANZPLANER>", Encoding.GetEncoding(1252));
            try
            {
                XmlData data = new XmlData();
                data.fpk_altfall_laden(datei);

                Fall fall = data.Eingaben.Fall;
                // Tax class 3 of the old file is the model's class 3 (enum Drei, 0-based).
                Assert.Equal(3, fall.Kunde.Gehaltsangaben.Steuerklasse);
                Assert.Equal(eSteuerklasse.Drei, fall.Kunde.Gehaltsangaben.SteuerklasseEnum);
                // ANTEILNOMINAL 80 from the file must arrive unchanged as the nominal capital
                // percentage.
                Assert.Equal(80, fall.Vorsorgen.Liste.Single(v => v.Beschreibung == "Kapital-LV").Anteil_Nominalkapital_Prozent);
                Vorsorge rente = fall.Vorsorgen.Liste.Single(v => v.Beschreibung == "DRV");
                // RENTENART 1 is expected to become the statutory old-age pension, and the entry
                // must also appear in the Renten view of the list.
                Assert.Equal(eVorsorgeart.GesetzlicheAltersrente, rente.Vorsorgeart);
                Assert.Contains(rente, fall.Vorsorgen.Renten);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public void BeschaedigterAltfallWirdGemeldetUndDerFallBleibt()
        {
            string datei = Path.Combine(Path.GetTempPath(), "fp-altfall-" + Guid.NewGuid().ToString("N") + ".fpk");
            // The XML stops after <KUNDE> with no closing tags, so it cannot be parsed.
            File.WriteAllText(datei, "<FINANZPLANER><STAMMDATEN><KUNDE>", Encoding.GetEncoding(1252));
            try
            {
                XmlData data = new XmlData();
                // A new case with a known first name is opened first, so the test can show that
                // the failed load leaves it in place.
                data.fall_neu();
                data.Eingaben.Fall.Kunde.Vorname = "Mira";
                string fehler = null;

                // As the open dialog loads an .fpk file (OpenDialogViewModel through XmlDataWPF.fall_laden,
                // which need WPF): the damaged file goes to the error handler.
                data.fall_laden(s => fehler = s, null, datei);

                // The message names the full path of the file, and the reason follows the colon.
                Assert.StartsWith("Die Datei " + datei + " konnte nicht importiert werden: ", fehler);
                Assert.Equal("Mira", data.Eingaben.Fall.Kunde.Vorname);
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
