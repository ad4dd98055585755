using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The customer screen's jobs that run without WPF, as KundenverwaltungViewModel calls them:
    /// the sample cases, swapping client and partner, and the postcode search.
    /// </summary>
    public class KundenverwaltungTests
    {
        [Fact]
        public void BeispielfaelleSetzenIhrePersonen()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            Daten daten = data.Eingaben;

            daten.SetzeBeispiel(true);
            Assert.True(daten.Fall.IsExample);
            Assert.Equal("Max", daten.Fall.Kunde.Vorname);
            Assert.Equal("Erika", daten.Fall.Partner.Vorname);
            Assert.Equal(2, daten.Fall.Kinder.Liste.Count);

            daten.SetzeBeispiel2();
            Assert.Equal("Sabine", daten.Fall.Kunde.Vorname);
            Assert.Equal(1, daten.Fall.AnzahlPersonen);
            Assert.Empty(daten.Fall.Kinder.Liste);

            daten.SetzeBeispielBernd_Beratung();
            Assert.Equal("Bernd", daten.Fall.Kunde.Vorname);
            Assert.Equal("Birgit", daten.Fall.Partner.Vorname);
            Assert.Equal("Ben", daten.Fall.Kinder.Liste[0].Vorname);
        }

        [Fact]
        public void KundeUndPartnerWerdenGetauscht()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            data.Eingaben.SetzeBeispiel(false);

            // What the swap command does: the case written out and read back with the swap flag.
            data.ReadFppxFileFromString(null, null, data.WriteFpkxFileToString(), true);

            Fall fall = data.Eingaben.Fall;
            Assert.Equal("Erika", fall.Kunde.Vorname);
            Assert.Equal(eAnrede.Frau, fall.Kunde.Anrede);
            Assert.Equal("Max", fall.Partner.Vorname);
            Assert.Equal(1980, fall.Partner.Geburtsdatum.Year);
        }

        [Fact]
        public void PostleitzahlFindetOrtUndLand()
        {
            Assert.Equal("München", PLZListe.GetOrtFromPLZ(" 80331 "));
            Assert.Equal(eBundesland.Bayern, PLZListe.GetBundeslandFromPLZ("80331"));
            Assert.Null(PLZListe.GetOrtFromPLZ("99999"));
        }
    }
}
