using Xunit;

namespace Finanzplaner.Tests
{
    public class AbschreibungTests
    {
        [Fact]
        public void TotalCountsBothBoundaryYearsAndSkipsInvertedRanges()
        {
            var liste = new Abschreibungen();
            var kueche = new Abschreibung(2024) { Beschreibung = "Einbauküche", AbschreibungProJahr = 1000.0 };
            kueche.bisJahr = 2033;
            liste.Liste.Add(kueche);
            // An end before the start gives no year at all, not a negative amount.
            var fehlerhaft = new Abschreibung(2030) { AbschreibungProJahr = 500.0 };
            fehlerhaft.bisJahr = 2029;
            liste.Liste.Add(fehlerhaft);

            liste.BerechneSumme();

            Assert.Equal(10, kueche.Ergebnisse.Dauer);
            Assert.Equal(0, fehlerhaft.Ergebnisse.Dauer);
            Assert.Equal(10000.0, liste.Ergebnisse.Summe, 6);

            // The copy keeps the total but owns its lines.
            Abschreibungen kopie = liste.DeepCopy();
            kopie.Liste[0].AbschreibungProJahr = 2000.0;
            kopie.BerechneSumme();
            Assert.Equal(20000.0, kopie.Ergebnisse.Summe, 6);
            Assert.Equal(10000.0, kueche.Ergebnisse.Summe, 6);
        }
    }
}
