using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The calculator "Deckungsstock LV": both asset splits become pies of the five asset classes.
    /// </summary>
    public class DeckungsstockLVTests
    {
        [Fact]
        public void AnlageverteilungenWerdenZuTortenDerFuenfAnlageklassen()
        {
            var rechner = new DeckungsstockLV();
            rechner.Eingaben.Anlageverteilung.Renten.Anlageverteilung = 85;
            rechner.Eingaben.Anlageverteilung.Aktien.Anlageverteilung = 4;
            rechner.Eingaben.Anlageverteilung.Immobilien.Anlageverteilung = 6;
            rechner.Eingaben.EigeneAnlageverteilung.Aktien.Anlageverteilung = 60;
            rechner.Eingaben.EigeneAnlageverteilung.Renten.Anlageverteilung = 40;

            rechner.Berechnen();

            var insurers = rechner.Ergebnisse.Aufteilung1.Elemente;
            Assert.Equal(new[] { "Renten", "Aktien", "Beteiligungen", "Immobilien", "Sonstige" },
                insurers.ConvertAll(e => e.Beschriftung).ToArray());
            Assert.Equal(new[] { 85.0, 4.0, 0.0, 6.0, 0.0 }, insurers.ConvertAll(e => e.Wert).ToArray());
            var own = rechner.Ergebnisse.Aufteilung2.Elemente;
            Assert.Equal(40.0, own[0].Wert);
            Assert.Equal(60.0, own[1].Wert);
        }
    }
}
