/*
 * Tests of the savings-goal calculator. Clear sets the inputs the tests rely on: 500 € a month
 * paid out for 5 years after 18 years of saving, with inflation left at a rate that the second
 * test shows to be 2 %. Each test then overrides returns, inflation or existing capital before
 * calling Berechnen and reading Ergebnisse. The last test reads the tax text without calling
 * Berechnen.
 */
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class SparzielfinanzierungTests
    {
        [Fact]
        public void OhneRenditeUndInflationIstDasZielDieSummeDerAuszahlungen()
        {
            var rechner = new Sparzielfinanzierung();
            rechner.Eingaben.Clear();
            rechner.Eingaben.RenditeAnsparphase = 0;
            rechner.Eingaben.RenditeAuszahlungsphase = 0;
            rechner.Eingaben.Inflationsrate = 0;

            rechner.Berechnen();

            // 500 € a month for 5 years, saved over 18 years.
            Assert.Equal(30000, rechner.Ergebnisse.ErforderlichesKapitalNachInflationsausgleichUndSteuern, 2);
            Assert.Equal(30000, rechner.Ergebnisse.ErforderlicheEinmalanlage, 2);
            // Without returns, the 30,000 € goal is spread over 18 · 12 = 216 monthly rates, about
            // 138.89 € each.
            Assert.Equal(30000.0 / 216, rechner.Ergebnisse.ErforderlicheSparrate, 2);
        }

        [Fact]
        public void InflationHebtDieAuszahlungUndVorhandenesKapitalSenktDieAnlage()
        {
            var rechner = new Sparzielfinanzierung();
            rechner.Eingaben.Clear();
            rechner.Eingaben.RenditeAnsparphase = 0;
            rechner.Eingaben.RenditeAuszahlungsphase = 0;
            rechner.Eingaben.VorhandeneEinmalanlge = 10000;

            rechner.Berechnen();

            // Inflation is not set to zero here, so the payout grows over the 18 saving years: 500
            // · 1.02^18 ≈ 714.12 €.
            double rate = 500 * System.Math.Pow(1.02, 18);
            Assert.Equal(rate, rechner.Ergebnisse.AuszahlungMtlNachInflation, 2);
            // Sixty inflated payouts less the 10,000 € already invested, compared to whole euros.
            Assert.Equal(60 * rate - 10000, rechner.Ergebnisse.ErforderlicheEinmalanlage, 0);
        }

        [Fact]
        public void NormaleBesteuerungBenenntAnteilUndBelastungRichtig()
        {
            var rechner = new Sparzielfinanzierung();
            rechner.Eingaben.Clear();
            // The tax text is built from these inputs alone, so the assert needs no Berechnen.
            var steuern = rechner.Eingaben.SteuerangabenAnsparphase;
            steuern.Steuern = eSteuerart.Normal;
            steuern.Steueranteil = 50;
            steuern.Steuerbelastung = 30;

            // The report prints this text under "Besteuerung nach".
            Assert.StartsWith("steuerpflichtiger Anteil: 50%, Steuerbelastung: 30%", steuern.Ergebnisse.SteuerTextLang);
        }
    }
}
