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

        /// <summary>
        /// Inputs that arrive through the web service reach the calculator: the service's copy is
        /// filled from one case and written into another calculator, which then draws the same pies.
        /// </summary>
        [Fact]
        public void EingabenDesWebservicesErreichenDenRechner()
        {
            var quelle = new DeckungsstockLVEingaben();
            quelle.Anlageverteilung.Jahr = "2022";
            quelle.ZeigeEigeneAnlageverteilung = true;
            quelle.EigeneAnlageverteilung.Immobilien.Anlageverteilung = 100;
            var dienst = new Webservice.Eingaben.DeckungsstockLVEingaben();
            dienst.fromFinanzplanerKern(quelle);

            var rechner = new DeckungsstockLV();
            dienst.toFinanzplanerKern(rechner.Eingaben, new DeckungsstockLVEingaben(), false);
            rechner.Berechnen();

            Assert.Equal("2022", rechner.Eingaben.Anlageverteilung.Jahr);
            Assert.True(rechner.Eingaben.ZeigeEigeneAnlageverteilung);
            // The insurers' split of the chosen year: the shipped table's last row before 2022 (2019).
            Assert.Equal(new[] { 82.9, 5.2, 6.6, 3.6, 1.7 }, rechner.Ergebnisse.Aufteilung1.Elemente.ConvertAll(e => e.Wert).ToArray());
            Assert.Equal(100.0, rechner.Ergebnisse.Aufteilung2.Elemente[3].Wert);
        }

        /// <summary>
        /// Only what the service changed against its snapshot is written; the asset splits are
        /// compared against the snapshot even when the top level is forced, so the calculator keeps
        /// its own shares there, while the forced flag is taken over.
        /// </summary>
        [Fact]
        public void UnveraenderteAnteileBleibenAuchBeiErzwungenemUeberschreiben()
        {
            var schnappschuss = new DeckungsstockLVEingaben();
            var dienst = new Webservice.Eingaben.DeckungsstockLVEingaben();
            dienst.fromFinanzplanerKern(schnappschuss);
            dienst.Anlageverteilung.Aktien.Anlageverteilung = 25;

            var ziel = new DeckungsstockLVEingaben { ZeigeEigeneAnlageverteilung = true };
            ziel.Anlageverteilung.Renten.Anlageverteilung = 70;
            dienst.toFinanzplanerKern(ziel, schnappschuss, true);

            Assert.Equal(25.0, ziel.Anlageverteilung.Aktien.Anlageverteilung);
            Assert.Equal(70.0, ziel.Anlageverteilung.Renten.Anlageverteilung);
            Assert.False(ziel.ZeigeEigeneAnlageverteilung);
        }

        [Fact]
        public void VsaTakesTheAssetSplitOfTheLastPublishedYear()
        {
            // The VSA pie asks for 2022; the shipped table ends with 2019 (GDV/BaFin: Renten 82.9, Immobilien 3.6,
            // Aktien 5.2, Beteiligungen 6.6, Sonstige 1.7 %).
            VSA.VSAErgebnis ergebnis = new VSA.VSAErgebnis();
            double[] anteile = ergebnis.AufteilungLV.Elemente.ConvertAll(x => x.Wert).ToArray();
            Assert.Equal(new[] { 82.9, 3.6, 5.2, 6.6, 1.7 }, anteile);
            // Before the first year of the table nothing is known.
            Assert.Equal(0, VSA.StrukturKapitalanlagenLV.GetAnlageVErteilung(2013).AnteilRenten);
        }
    }
}
