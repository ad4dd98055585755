/*
 * Tests of the SV-Rechengrößen calculator: the tests set the chosen year and the comparison year
 * in Eingaben, call Berechnen, and then read Ergebnisse. Ergebnisse holds RG for the chosen year,
 * RG2 for the comparison year, RGDifferenz, the display rows, and the GKV figures per year. A last
 * test feeds a semicolon-separated data series straight into ErstelleEinkommensverteilung and
 * checks the bar chart built from it.
 */
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class SVRechengroessenTests
    {
        [Fact]
        public void ComparesTwoYearsOfPublishedFigures()
        {
            var rechner = new SVRechengroessen();
            rechner.Eingaben.Jahr = 2023;
            rechner.Eingaben.Vergleichsjahr = 2024;
            rechner.Berechnen();
            SVrechengroessenErgebnisse erg = rechner.Ergebnisse;

            // Published ceilings: RV West 87,600 / 90,600 euro, KV 2024 62,100 euro,
            // Knappschaft 2024 111,600 euro.
            Assert.Equal(87600.0, erg.RG.BBG_RV_West, 2);
            Assert.Equal(90600.0, erg.RG2.BBG_RV_West, 2);
            // RGDifferenz is RG2 minus RG, here 90,600 − 87,600 = 3,000. The rows below use the
            // opposite sign.
            Assert.Equal(3000.0, erg.RGDifferenz.BBG_RV_West, 2);
            Assert.Equal(62100.0, erg.RG2.BBG_KV, 2);
            Assert.Equal(111600.0, erg.RG2.BBG_Knappschaft, 2);
            // Tax-free bAV contributions 2024: 8 % of 90,600 euro.
            Assert.Equal(7248.0, erg.RG2.bAV_Steuerfrei, 2);

            // The rows show the change from the comparison year (2024) to the chosen year (2023).
            SVRechengroeßenZeile bbg = erg.ListeBBGs[0];
            // The row difference is RG minus RG2: 87,600 − 90,600 = −3,000.
            Assert.Equal(-3000.0, bbg.Differenz, 2);
            // The rise is taken relative to the comparison year: 87,600 / 90,600 − 1 ≈ −3.31 %,
            // checked to six decimals.
            Assert.Equal((87600.0 / 90600.0 - 1.0) * 100.0, bbg.Steigerung, 6);
        }

        [Fact]
        public void ShowsTheLastTableYearAndTheYearBeforeByDefault()
        {
            var rechner = new SVRechengroessen();
            rechner.Berechnen();
            SVrechengroessenErgebnisse erg = rechner.Ergebnisse;

            // The tables end in 2024; RV West 2023 (87,600 euro) against 2024 (90,600 euro): -3,000.
            Assert.Equal(2024, erg.RG.Jahr);
            // Without inputs, the comparison year is the year before the chosen one, so RG and RG2
            // swap roles against the first test.
            Assert.Equal(2023, erg.RG2.Jahr);
            Assert.Equal(-3000.0, erg.RGDifferenz.BBG_RV_West, 2);
            // The rows (screen and print) show the change from 2023 to 2024: +3,000 euro, +3.42 %.
            Assert.Equal(3000.0, erg.ListeBBGs[0].Differenz, 2);
            Assert.Equal((90600.0 / 87600.0 - 1.0) * 100.0, erg.ListeBBGs[0].Steigerung, 6);
        }

        [Fact]
        public void HighestHealthAndCareContribution2024()
        {
            var rechner = new SVRechengroessen();
            rechner.Berechnen();
            // Find returns null when 2024 is missing from GKVJahre, and the asserts below would
            // then throw instead of failing on a value.
            SVRechengroessenGKVJahr jahr2024 = rechner.Ergebnisse.GKVJahre.Find(j => j.Jahr == 2024);

            // 5,175 euro a month: 14.6 % health = 755.55 euro, 3.4 % care = 175.95 euro.
            Assert.Equal(5175.0, jahr2024.BBG, 2);
            Assert.Equal(755.55, jahr2024.KVBeitrag, 2);
            Assert.Equal(175.95, jahr2024.PVBeitrag, 2);
            // The sum is health plus care: 755.55 + 175.95 = 931.50.
            Assert.Equal(931.50, jahr2024.Summe, 2);
        }

        [Fact]
        public void EinkommensverteilungAusDerDatenreihe()
        {
            var erg = new SVrechengroessenErgebnisse();
            // The series has a header line, rows of class and share with a German decimal comma
            // (10,5 becomes 10.5), and a Quelle row that becomes the chart's source.
            SVRechengroessen.ErstelleEinkommensverteilung(erg,
                "Klasse;Anteil\nunter 1.000;10,5\n1.000 bis 2.000;20\nQuelle;Testquelle\n");

            var chart = erg.EinkommensverteilungChart;
            Assert.Single(chart.BarSequences);
            // Only the two data rows become bars; neither the header nor the Quelle row is
            // counted.
            Assert.Equal(2, chart.BarSequences[0].EntriesList.Count);
            Assert.Equal(10.5, chart.BarSequences[0].EntriesList[0].Value, 9);
            Assert.Equal(20.0, chart.BarSequences[0].EntriesList[1].Value, 9);
            // The x-axis labels keep the class text as written, including the dot as thousands
            // separator.
            Assert.Equal("1.000 bis 2.000", chart.XAxisSequence.EntriesList[1].Value);
            Assert.Equal("Testquelle", chart.Quelle);
        }
    }
}
