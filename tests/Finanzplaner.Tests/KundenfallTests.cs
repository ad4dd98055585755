/*
 * Checks case-level building blocks without any UI. It covers the marital status rules for
 * household size and tax table, and deep copies of the liquidity need and of the stored insurance
 * standard. It also covers address anonymising, and saving and loading an employer preset through
 * a temporary file.
 */
using System.IO;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    public class KundenfallTests
    {
        [Fact]
        public void MaritalStatusDecidesHouseholdSizeAndTaxTable()
        {
            // Marriage and living together both count as a two-person household; separated and
            // widowed do not.
            Assert.True(FamilienstandConverter.is2Personen(eFamilienstand.verheiratet));
            Assert.True(FamilienstandConverter.is2Personen(eFamilienstand.eheaehnlicheGemeinschaft));
            Assert.False(FamilienstandConverter.is2Personen(eFamilienstand.getrenntLebend));
            Assert.False(FamilienstandConverter.is2Personen(eFamilienstand.verwitwet));
            Assert.Equal(eSteuerTabelle.Splittingtabelle, FamilienstandConverter.ToSteuertabelle(eFamilienstand.eingetrageneLebenspartnerschaft));
            // Living together without marriage: two persons, but each taxed alone.
            Assert.Equal(eSteuerTabelle.Grundtabelle, FamilienstandConverter.ToSteuertabelle(eFamilienstand.eheaehnlicheGemeinschaft));
        }

        [Fact]
        public void CopiesShareNothingWithTheOriginal()
        {
            // SetzeBeispiel fills the need with sample lines so the copy has something to diverge
            // from; heute records the original total before the copy is touched.
            BedarfLiquiditaet bedarf = new BedarfLiquiditaet();
            bedarf.SetzeBeispiel();
            double heute = bedarf.SummeHeute;
            BedarfLiquiditaet kopie = bedarf.DeepCopy();
            // Worked: the copy's total rises by 100 on Wohnen plus 50 for the new active Garage
            // line, 150 in all. The original's total stays at heute, which fails if DeepCopy
            // shared the Wohnen object or the Zahlungen list.
            kopie.Wohnen.BetragHeute += 100;
            kopie.Zahlungen.Add(new BedarfLiquiditaetZahlung("Garage", 50, true));
            Assert.Equal(heute, bedarf.SummeHeute);
            Assert.Equal(heute + 150, kopie.SummeHeute);
            Assert.Equal(bedarf.Zahlungen.Count + 1, kopie.Zahlungen.Count);

            // The stored standard handed to a case keeps the wanted cover but not the amounts.
            VersorgungsstatusEingaben standard = new VersorgungsstatusEingaben();
            standard.BU.AbweichendeGewuenschteVersorgung = 2000;
            standard.BU.Beitrag = 80;
            // DeepCopy(true) keeps the wanted cover of 2000 but resets the contribution of 80 to
            // 0; DeepCopy(false) below keeps the contribution.
            VersorgungsstatusEingaben fuerFall = standard.DeepCopy(true);
            Assert.Equal(2000, fuerFall.BU.AbweichendeGewuenschteVersorgung);
            Assert.Equal(0, fuerFall.BU.Beitrag);
            // Switching the copy inactive must not reach back to the standard, whose BU stays
            // active.
            fuerFall.SetzeAktiv(false);
            Assert.True(standard.BU.Aktiv);
            Assert.Equal(80, standard.DeepCopy(false).BU.Beitrag);
        }

        [Fact]
        public void AnonymisedAddressKeepsOnlyTheRegion()
        {
            Anschrift anschrift = new Anschrift { Strasse = "Musterweg", Hausnummer = "12", PLZ = "80331", Ort = "Muenchen" };
            Assert.Equal("Musterweg 12, 80331 Muenchen", anschrift.Ergebnisse.Adresse);

            // Anonymisieren replaces street and town with an X followed by lower-case x of the
            // same length (Musterweg and Xxxxxxxxx both have 9 letters) and turns 12 into 11. It
            // keeps the postcode, and Ergebnisse.Adresse reflects the new values.
            anschrift.Anonymisieren();

            Assert.Equal("Xxxxxxxxx", anschrift.Strasse);
            Assert.Equal("11", anschrift.Hausnummer);
            Assert.Equal("80331", anschrift.PLZ);
            Assert.Equal("Xxxxxxxxx 11, 80331 Xxxxxxxx", anschrift.Ergebnisse.Adresse);
        }

        [Fact]
        public void EmployerPresetIsSavedAndLoaded()
        {
            // A random name in the temp folder keeps runs apart; the finally block deletes the
            // file even when an assertion fails.
            string datei = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".fpAGV");
            try
            {
                Firma firma = new Firma { Firmenname = "Muster GmbH", FirmennameKurz = "Muster" };
                firma.Anschrift.Strasse = "Hauptstr.";
                firma.Anschrift.Hausnummer = "1";
                firma.Anschrift.PLZ = "10115";
                firma.Anschrift.Ort = "Berlin";
                firma.Save(datei);

                // Loading into a fresh Firma proves the values come from the file; VollerName
                // joins the name and the address as Name, Street Number, Postcode Town.
                Firma geladen = new Firma();
                geladen.Load(datei);
                Assert.Equal("Muster GmbH, Hauptstr. 1, 10115 Berlin", geladen.VollerName);
                Assert.Equal("Muster", geladen.FirmennameKurz);
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
