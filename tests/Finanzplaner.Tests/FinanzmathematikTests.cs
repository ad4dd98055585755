/*
 * Checks the saving and withdrawal formulas in Kapitalberechnung against closed forms. Monthly
 * compounding uses iMonat, the rate equivalent to 6 % a year, and payments are made in advance, so
 * every annuity factor carries an extra (1 + iMonat). Each test fills a KapitalberechnungEingaben
 * and sets the term in months with SetzeMonate. It then checks both the returned value and the
 * yearly rows in Jahre that the calculation fills.
 */
using System;
using A;
using Xunit;

namespace Finanzplaner.Tests
{
    public class FinanzmathematikTests
    {
        /// <summary>
        /// Monthly rate that compounds to exactly 6 % over twelve months, not 6 % / 12.
        /// </summary>
        private static readonly double iMonat = Math.Pow(1.06, 1.0 / 12.0) - 1.0;

        /// <summary>Final value of 12 monthly payments of 1 in advance at 6 % p. a. after one year.</summary>
        private static readonly double s12 = (Math.Pow(1.0 + iMonat, 12) - 1.0) / iMonat * (1.0 + iMonat);

        [Fact]
        public void SparplanOhneDynamikEntsprichtRentenendwertVorschuessig()
        {
            var p = new KapitalberechnungEingaben(10000.0, 100.0) { Rendite = 6.0 };
            p.SetzeMonate(120);
            // The start capital grows by 1.06 a year for ten years, and the 120 rates of 100 add
            // their final value in advance.
            double erwartet = 10000.0 * Math.Pow(1.06, 10) + 100.0 * (Math.Pow(1.0 + iMonat, 120) - 1.0) / iMonat * (1.0 + iMonat);
            Assert.Equal(erwartet, Kapitalberechnung.Endkapital(p, true), 6);
            // One row per year: 120 months give ten rows, and the last row holds the final
            // capital.
            Assert.Equal(10, p.Jahre.Count);
            Assert.Equal(erwartet, p.Jahre[9].Kapital_Ende, 6);
            Assert.Equal(10000.0 + 12000.0, p.Jahre[9].SummeEinzahlung, 6);
            // Without a return the final value is the sum of the payments.
            p.Rendite = 0.0;
            // 10,000 plus 120 × 100 = 22,000.
            Assert.Equal(22000.0, Kapitalberechnung.Endkapital(p, false), 6);
        }

        [Fact]
        public void SparplanMitDynamikSteigtJaehrlich()
        {
            // The rate rises by 3 % every DynamikIntervall years.
            var p = new KapitalberechnungEingaben(0.0, 100.0) { Rendite = 6.0, Dynamik = 3.0, DynamikIntervall = 1.0 };
            p.SetzeMonate(120);
            double erwartet = 0.0;
            for (int jahr = 0; jahr < 10; jahr++)
            {
                // In year jahr, twelve rates of 100 × 1.03^jahr are worth s12 times that at the
                // year's end and then compound for the 9 − jahr remaining years.
                erwartet += 100.0 * Math.Pow(1.03, jahr) * s12 * Math.Pow(1.06, 9 - jahr);
            }
            Assert.Equal(erwartet, Kapitalberechnung.Endkapital(p, true), 6);
            // In the tenth year the rate has been raised nine times: 100 × 1.03^9.
            Assert.Equal(100.0 * Math.Pow(1.03, 9), p.Jahre[9].Rate, 6);
            // Every second year only.
            p.DynamikIntervall = 2.0;
            erwartet = 0.0;
            for (int jahr = 0; jahr < 10; jahr++)
            {
                // The integer division jahr / 2 raises the rate only every second year: years 0
                // and 1 use 1.03^0, years 2 and 3 use 1.03^1.
                erwartet += 100.0 * Math.Pow(1.03, jahr / 2) * s12 * Math.Pow(1.06, 9 - jahr);
            }
            Assert.Equal(erwartet, Kapitalberechnung.Endkapital(p, false), 6);
        }

        [Fact]
        public void AnnuitaetVerbrauchtKapitalUndBarwertIstUmkehrung()
        {
            var p = new KapitalberechnungEingaben { Anfangskapital = 100000.0, Rendite = 6.0 };
            p.SetzeMonate(240);
            double v = 1.0 / (1.0 + iMonat);
            // Withdrawal in advance that uses up 100,000 in 240 months, so the rate times (1 +
            // i)(1 − v^240) / i equals the capital.
            double erwartet = 100000.0 * iMonat / ((1.0 + iMonat) * (1.0 - Math.Pow(v, 240)));
            double rate = Kapitalberechnung.MoeglicheEntnahme(p, true);
            Assert.Equal(erwartet, rate, 6);
            // The capital is used up at the end of year 20.
            Assert.Equal(0.0, p.Jahre[19].Kapital_Ende, 4);
            // Present value of that withdrawal is the capital again.
            var bedarf = new KapitalberechnungEingaben { Beitrag = rate, Rendite = 6.0 };
            bedarf.SetzeMonate(240);
            Assert.Equal(100000.0, Kapitalberechnung.Kapitalbedarf(bedarf), 4);
            // With a residual capital equal to the start capital only the interest can be taken.
            p.Restkapital = 100000.0;
            // Keeping 100,000 leaves only the interest, discounted by one month because it is
            // taken at the month's start: 100,000 × i / (1 + i).
            Assert.Equal(100000.0 * iMonat / (1.0 + iMonat), Kapitalberechnung.MoeglicheEntnahme(p, false), 6);
        }

        [Fact]
        public void LoeserFindenRenditeRateUndDauer()
        {
            var p = new KapitalberechnungEingaben(0.0, 100.0) { Rendite = 5.0 };
            p.SetzeMonate(240);
            // The final value of 100 a month at 5 % over 20 years becomes the target, so each
            // solver must give back the input the target was computed from.
            double ziel = Kapitalberechnung.Endkapital(p, false);
            p.Zielkapital = ziel;
            Assert.Equal(5.0, Kapitalberechnung.Rendite(p), 6);
            Assert.Equal(100.0, Kapitalberechnung.BenoetigteRate(p), 6);
            Assert.Equal(240, Kapitalberechnung.Anspardauer(p));
            // Deflating by 2 %: the target in today's money.
            Assert.Equal(ziel / Math.Pow(1.02, 20), Kapitalberechnung.HeutigeKaufkraft(ziel, 2.0, 240), 6);
            Assert.Equal(ziel, Kapitalberechnung.ErforderlicheKaufkraft(Kapitalberechnung.HeutigeKaufkraft(ziel, 2.0, 240), 2.0, 240), 6);
            // 100 growing to 100 × 1.02^8 over eight years is 2 % a year.
            Assert.Equal(2.0, Kapitalberechnung.DurchschnittlicheJahresrendite(100.0, 100.0 * Math.Pow(1.02, 8), 8), 9);
        }

        [Fact]
        public void AbgeltungsteuerAufLaufendeUndRealisierteErtraege()
        {
            // 10,000 at 6 % for one year, 40 % of the return taxed current, the rest at the end,
            // 25 % tax and an allowance of 100.
            var p = new KapitalberechnungEingaben(10000.0, 0.0) { Rendite = 6.0, Steuerart = eSteuerart.Abgeltungssteuer, Steuersatz = 25.0, Steueranteil = 40.0, Sparerpauschbetrag = 100.0 };
            p.SetzeMonate(12);
            // 40 % of the 600 return, 240, is taxed as it arises; after the 100 allowance, 140 ×
            // 25 % = 35.
            double laufend = (600.0 * 0.4 - 100.0) * 0.25;
            // At the end the untaxed rest is taxed: (600 − 35 − 240) × 25 % = 81.25, so the final
            // capital is 10,600 − 35 − 81.25 = 10,483.75.
            double ende = (600.0 - laufend - 600.0 * 0.4) * 0.25;
            Assert.Equal(10600.0 - laufend - ende, Kapitalberechnung.Endkapital(p, true), 6);
            Assert.Equal(laufend + ende, p.Jahre[0].Steuern, 6);
        }
    }
}
