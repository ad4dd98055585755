using System;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Income tax, solidarity surcharge and church tax. The expected figures are worked out by hand
    /// from § 32a EStG and the SolZG of the year.
    /// </summary>
    public class SteuernTests
    {
        private static Steuern Rechne(int jahr, double einkommen, eSteuerTabelle tabelle, bool kirche = false, eBundesland land = eBundesland.NordrheinWestfalen, double kinder = 0)
        {
            var steuern = new Steuern();
            steuern.Eingaben.Jahr = jahr;
            steuern.Eingaben.Einkommen = einkommen;
            steuern.Eingaben.Steuertabelle = tabelle;
            steuern.Eingaben.Kirchensteuerpflichtig = kirche;
            steuern.Eingaben.Bundesland = land;
            steuern.Eingaben.KinderFreibetrag = kinder;
            steuern.Berechnen();
            return steuern;
        }

        [Theory]
        // 2020, Grundtabelle: up to the Grundfreibetrag of 9,408 € no tax.
        [InlineData(2020, 9408, eSteuerTabelle.Grundtabelle, 0)]
        // 2023, Grundtabelle, first zone: y = 0.3092; (979.18 y + 1400) y = 526.49.
        [InlineData(2023, 14000, eSteuerTabelle.Grundtabelle, 526)]
        // 2023, splitting, second zone: half 50,000, z = 3.4001; (192.59 z + 2397) z + 966.53 = 11,343.04, twice.
        [InlineData(2023, 100000, eSteuerTabelle.Splittingtabelle, 22686)]
        // 2020, Grundtabelle, 42 % zone: 0.42 × 60,000 − 8,963.74 = 16,236.26.
        [InlineData(2020, 60000, eSteuerTabelle.Grundtabelle, 16236)]
        // 2020, splitting, 45 % zone: half 300,000; 0.45 × 300,000 − 17,078.74 = 117,921.26, twice.
        [InlineData(2020, 600000, eSteuerTabelle.Splittingtabelle, 235842)]
        public void EinkommensteuerNachTarif(int jahr, double zvE, eSteuerTabelle tabelle, double erwartet)
        {
            Assert.Equal(erwartet, Rechne(jahr, zvE, tabelle).Ergebnisse.ESt);
            Assert.Equal(erwartet, Steuern.Einkommensteuer(zvE, tabelle, jahr, 1, 0));
        }

        [Fact]
        public void LohnsteuerKlasseVNachParagraph39b()
        {
            // 2024, 20,000 €: 2 × (T(25,000) − T(15,000)) = 2 × (3,023 − 548) = 4,950 €, but above the
            // first limit of 13,432 € at most 2 × (T(16,790) − T(10,074)) = 1,880 € plus 42 % of
            // the 6,568 € above it: 4,638 €.
            Assert.Equal(4638, Steuern.Einkommensteuer(20000, eSteuerTabelle.Grundtabelle, 2024, 5, 0));
            // Below the first limit at least the entry rate: 14 % of 5,000 €.
            Assert.Equal(700, Steuern.Einkommensteuer(5000, eSteuerTabelle.Grundtabelle, 2024, 6, 0));
        }

        [Fact]
        public void SoliVor2021MitMilderungszone()
        {
            // 2020: Freigrenze 972 €; for 1,000 € tax at most 20 % of the 28 € excess, not 5.5 % (55 €).
            Assert.Equal(0, Solidaritaetszuschlag.SoliZuschlag(2020, 972, 1));
            Assert.Equal(5.60, Solidaritaetszuschlag.SoliZuschlag(2020, 1000, 1), 2);
            // With splitting the Freigrenze doubles.
            Assert.Equal(0, Solidaritaetszuschlag.SoliZuschlag(2020, 1900, 2));
            // Above the zone the full 5.5 %.
            Assert.Equal(550, Solidaritaetszuschlag.SoliZuschlag(2020, 10000, 1), 2);
        }

        [Fact]
        public void SoliAb2021MitFreigrenze()
        {
            // 2021: Freigrenze 16,956 €, above it at most 11.9 % of the excess: 11.9 % × 44 = 5.236.
            Assert.Equal(0, Solidaritaetszuschlag.SoliZuschlag(2021, 16956, 1));
            Assert.Equal(5.23, Solidaritaetszuschlag.SoliZuschlag(2021, 17000, 1), 2);
            // The same tax in 2020 pays the full 5.5 %.
            Assert.Equal(935, Solidaritaetszuschlag.SoliZuschlag(2020, 17000, 1), 2);
            // Through the calculation: 2021, 60,000 € Grundtabelle gives 0.42 × 60,000 − 9,136.63 = 16,063 € tax, below the Freigrenze.
            var steuern = Rechne(2021, 60000, eSteuerTabelle.Grundtabelle);
            Assert.Equal(16063, steuern.Ergebnisse.ESt);
            Assert.Equal(0, steuern.Ergebnisse.Soli);
            // The rule before 2021 kept on request gives 5.5 % of it.
            steuern.Eingaben.NeueRegelungAb2021 = false;
            steuern.Berechnen();
            Assert.Equal(883.46, steuern.Ergebnisse.Soli, 2);
        }

        [Fact]
        public void KirchensteuerBayernUndNordrheinWestfalen()
        {
            // 2020, 60,000 € Grundtabelle: 16,236 € tax; 8 % in Bavaria, 9 % in North Rhine-Westphalia.
            Assert.Equal(1298.88, Rechne(2020, 60000, eSteuerTabelle.Grundtabelle, true, eBundesland.Bayern).Ergebnisse.KiSt, 2);
            Assert.Equal(1461.24, Rechne(2020, 60000, eSteuerTabelle.Grundtabelle, true, eBundesland.NordrheinWestfalen).Ergebnisse.KiSt, 2);
            Assert.Equal(0, Rechne(2020, 60000, eSteuerTabelle.Grundtabelle, false, eBundesland.Bayern).Ergebnisse.KiSt);

            // Capping in North Rhine-Westphalia at 3.5 % of the taxable income: 2024, 500,000 €
            // Grundtabelle gives 0.45 × 500,000 − 18,971.06 = 206,028 € tax, 9 % of it 18,542.52 €,
            // capped at 17,500 €.
            var steuern = Rechne(2024, 500000, eSteuerTabelle.Grundtabelle, true, eBundesland.NordrheinWestfalen);
            Assert.Equal(206028, steuern.Ergebnisse.ESt);
            Assert.Equal(18542.52, steuern.Ergebnisse.KiSt, 2);
            steuern.Eingaben.KirchensteuerKappung = true;
            steuern.Berechnen();
            Assert.Equal(17500, steuern.Ergebnisse.KiSt, 2);
            // Bavaria has no capping.
            steuern.Eingaben.Bundesland = eBundesland.Bayern;
            steuern.Berechnen();
            Assert.Equal(16482.24, steuern.Ergebnisse.KiSt, 2);
        }

        [Fact]
        public void KinderfreibetragGegenKindergeld()
        {
            // 2020, one child: Kindergeld 12 × 204 = 2,448 €, allowances 7,812 €. At 40,000 €
            // splitting the tax is 4,692 € without and 2,704 € with the allowance; the relief of
            // 1,988 € is smaller than the Kindergeld, so the allowance is not deducted.
            var klein = Rechne(2020, 40000, eSteuerTabelle.Splittingtabelle, kinder: 1);
            Assert.False(klein.Ergebnisse.RueckzahlungKindergeld);
            Assert.Equal(40000, klein.Ergebnisse.zu_versteuerndes_Einkommen);
            Assert.Equal(4692, klein.Ergebnisse.ESt);
            // Soli is on the tax after the allowance all the same (§ 51a EStG): 5.5 % of 2,704 €.
            Assert.Equal(148.72, klein.Ergebnisse.Soli, 2);
            // 2023, one child, 300,000 € splitting: 42 % of 8,952 € exceeds the Kindergeld of 3,000 €.
            var gross = Rechne(2023, 300000, eSteuerTabelle.Splittingtabelle, kinder: 1);
            Assert.True(gross.Ergebnisse.RueckzahlungKindergeld);
            Assert.Equal(3000, gross.Ergebnisse.Kindergeld);
            Assert.Equal(300000 - 8952, gross.Ergebnisse.zu_versteuerndes_Einkommen);
        }
    }
}
