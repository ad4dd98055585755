using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.VSA;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The asset structure analysis (VSA) as its view model runs it: which assets count for the
    /// person analysed and how they split into the asset classes.
    /// </summary>
    public class VermoegensstrukturanalyseTests
    {
        [Fact]
        public void ForOnePersonAJointAssetCountsHalfAndThePartnersNot()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.verheiratet, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Zuordnungen.VSA = eZuordnung.Kunde;
            fall.Immobilien.Liste.Add(new Immobilie { Verkehrswert = 400000, Zuordnung = eZuordnung.Beide, Anteil_Nominalkapital_Prozent = 100, Anteil_intrinsische_Werte_Prozent = 0 });
            fall.Immobilien.Liste.Add(new Immobilie { Verkehrswert = 100000, Zuordnung = eZuordnung.Kunde, Anteil_Produktivkapital_Prozent = 100, Anteil_intrinsische_Werte_Prozent = 0 });
            fall.Immobilien.Liste.Add(new Immobilie { Verkehrswert = 50000, Zuordnung = eZuordnung.Partner });
            VSA.VSA vsa = new VSA.VSA(fall) { Eingaben = new VSAEingaben() };

            vsa.Berechnen();

            VSAErgebnis e = vsa.Ergebnis;
            Assert.Equal(2, e.ListeLiquidesvermoegen.Count);
            Assert.Equal(200000, e.ListeLiquidesvermoegen[0].Wert, 2);
            Assert.Equal(200000, e.Vermoegensaufteilung_Liquide.Anteil_Nominalkapital, 2);
            Assert.Equal(100000, e.Vermoegensaufteilung_Liquide.Anteil_Produktivkapital, 2);
            Assert.Equal(0, e.Vermoegensaufteilung_Liquide.Anteil_intrinsische_Werte, 2);
            Assert.Equal(300000, e.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Gesamtvermoegen, 2);
            // The ideal split under complete uncertainty keeps half in nominal values: 300,000 × 0.4999.
            Assert.Equal(149970, e.Vermoegensaufteilung_Ideal.Anteil_Nominalkapital, 2);
        }
    }
}
