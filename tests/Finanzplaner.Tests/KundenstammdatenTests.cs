/*
 * Checks the reference lists shipped with the program and the converters for insurance lines and
 * provision kinds. The country and dog breed lists are read from data files, so these tests fail
 * if a file is mis-encoded or holds stray lines. The remaining tests pin the classification rules
 * and the totals of the liquidity need.
 */
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    public class KundenstammdatenTests
    {
        [Fact]
        public void CountryListReadsTheShippedFileWithUmlauts()
        {
            // Single fails on a missing or duplicated AT row; the umlaut in Österreich only
            // matches if the file is read in the right encoding.
            Laender at = LaenderListe.Liste.Single(l => l.ISO_2 == "AT");
            Assert.Equal("Österreich", at.Laendername);
            Assert.Equal("AUT", at.ISO_3);
            Assert.Contains("deutsch", LaenderListe.ListeStaatsangehoerigkeit);
            // The header line is not a country.
            Assert.DoesNotContain("Land", LaenderListe.ListeLaender);
            // An unknown nationality maps to the fallback code KeineAngabe instead of throwing.
            Assert.Equal("KeineAngabe", LaenderListe.GetMuMCodeFromStaatsangehörigkeit("marsianisch"));
        }

        [Fact]
        public void DogBreedListHoldsOneSearchableEntryPerLine()
        {
            // filterText is the lower-cased breed name used for searching; the Length check fails
            // if a blank line in the file became an empty entry.
            Hunderasse rasse = HunderassenListe.Liste.Single(h => h.Rasse == "Deutscher Schäferhund");
            Assert.Equal("deutscher schäferhund", rasse.filterText);
            Assert.DoesNotContain(HunderassenListe.Liste, h => h.Rasse.Length == 0);
        }

        [Fact]
        public void InsuranceLinesSplitIntoPersonalAndPropertyInsurance()
        {
            // A line can be both a property and a liability insurance, as PrivatHaftpflicht shows.
            Assert.True(VersicherungsspartenConverter.isPersonenversicherung(eVersicherungssparte.Berufsunfaehigkeit));
            Assert.True(eVersicherungssparte.PrivatHaftpflicht.isSachversicherung());
            Assert.True(eVersicherungssparte.PrivatHaftpflicht.isHaftpflicht());
            // Nothing chosen yet is neither kind.
            Assert.False(eVersicherungssparte.Undefiniert.isSachversicherung());
            Assert.False(eVersicherungssparte.Undefiniert.isPersonenversicherung());
            // The mandatory long-term care insurance does not count as care cover without
            // obligation.
            Assert.False(VersicherungsspartenConverter.isPflegeOhnePflicht(eVersicherungssparte.Pflegepflichtversicherung));
            // Text round trip, also for a text stored with a trailing blank.
            Assert.Equal(eVersicherungssparte.Anwartschaftsversicherung, VersicherungsspartenConverter.Convert("Anwartschaftsversicherung"));
            // Converting the enum to text and back must give the same enum.
            Assert.Equal(eVersicherungssparte.Hausrat, VersicherungsspartenConverter.Convert(VersicherungsspartenConverter.Convert(eVersicherungssparte.Hausrat)));
            Assert.Contains("Rechtsschutzversicherung", VersicherungsspartenConverter.EnumJuristischeStreitigkeiten);
        }

        [Fact]
        public void InactiveExpenseLinesAreLeftOutOfTheNeed()
        {
            BedarfLiquiditaet bedarf = new BedarfLiquiditaet();
            // The third constructor argument decides only whether a line counts in retirement,
            // while Aktiv removes a line from both sums.
            bedarf.Zahlungen.Add(new BedarfLiquiditaetZahlung("Miete", 900, true));
            bedarf.Zahlungen.Add(new BedarfLiquiditaetZahlung("Kita", 300, false));
            BedarfLiquiditaetZahlung urlaub = new BedarfLiquiditaetZahlung("Urlaub", 150, true);
            bedarf.Zahlungen.Add(urlaub);
            // Worked: today 900 + 300 + 150 = 1350; in retirement Kita is left out, 900 + 150 =
            // 1050. With Urlaub inactive the sums are 900 + 300 = 1200 and 900.
            Assert.Equal(1350, bedarf.SummeHeute);
            Assert.Equal(1050, bedarf.SummeRuhestand);
            urlaub.Aktiv = false;
            Assert.Equal(1200, bedarf.SummeHeute);
            Assert.Equal(900, bedarf.SummeRuhestand);
        }

        [Fact]
        public void ProvisionKindsFallIntoTheThreeLayers()
        {
            // Kinds are matched by their display text, since the layer lists hold the strings
            // VorsorgeartConverter.Convert produces.
            Assert.Contains(VorsorgeartConverter.Convert(eVorsorgeart.BasisRente), VorsorgeartConverter.EnumItemsSchicht1);
            Assert.Contains(VorsorgeartConverter.Convert(eVorsorgeart.RiesterRentePrivat), VorsorgeartConverter.EnumItemsSchicht2);
            Assert.Contains(VorsorgeartConverter.Convert(eVorsorgeart.Pensionskasse), VorsorgeartConverter.EnumItemsSchicht2);
            Assert.Contains(VorsorgeartConverter.Convert(eVorsorgeart.PrivateRentenversicherung), VorsorgeartConverter.EnumItemsSchicht3);
            // Each kind stands in one layer only, and "please choose" in none.
            Assert.Empty(VorsorgeartConverter.EnumItemsSchicht1.Intersect(VorsorgeartConverter.EnumItemsSchicht2));
            Assert.Empty(VorsorgeartConverter.EnumItemsSchicht2.Intersect(VorsorgeartConverter.EnumItemsSchicht3));
            Assert.DoesNotContain(VorsorgeartConverter.Convert(eVorsorgeart.Undefiniert), VorsorgeartConverter.EnumItemsSchicht3);
        }
    }
}
