using System;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class KostenRechnerTests
    {
        [Fact]
        public void JedeKostenartKommtUeberIhrenTextZurueck()
        {
            // The cost and bonus lists hand the chosen combo text back through Convert(string),
            // so two kinds with the same text would select the wrong kind.
            foreach (eKostenArt art in Enum.GetValues(typeof(eKostenArt)))
            {
                Assert.Equal(art, KostenArtConverter.Convert(KostenArtConverter.Convert(art)));
            }
            Assert.Equal("Kosten vom gebildeten Kapital p. a. (gamma-Kosten)", KostenArtConverter.Convert(eKostenArt.GammaKosten));
        }

        [Fact]
        public void ZuzahlungenWerdenKopiertUndMitDenEingabenGeleert()
        {
            var rechner = new KostenRechner();
            rechner.SetzeBeispiel();
            var eingaben = rechner.Berechnung1.Eingaben;
            eingaben.WeitereZahlungen.Add(new KostenRechnerEingabenWeitereZahlung { Jahr = 3, Monat = 6, Betrag = 1000.0 });

            var kopie = rechner.Berechnung1.DeepCopy();
            Assert.NotSame(eingaben.WeitereZahlungen, kopie.Eingaben.WeitereZahlungen);
            kopie.Eingaben.WeitereZahlungen[0].Betrag = 50.0;
            Assert.Equal(1000.0, eingaben.WeitereZahlungen[0].Betrag);

            var liste = eingaben.WeitereZahlungen;
            rechner.Clear();
            Assert.Same(liste, eingaben.WeitereZahlungen);
            Assert.Empty(eingaben.WeitereZahlungen);
            Assert.Empty(eingaben.KostenStruktur.Kosten);
            Assert.Single(kopie.Eingaben.WeitereZahlungen);
        }
    }
}
