/*
 * Checks the survivor's pension calculator on a married couple with one child, plus its static
 * rules taken one at a time: which kind of pension applies, old or new law, the income allowance
 * and offset, and paying a lump death benefit out over a term. The full case follows the months
 * after the death, from the three months with full pension to the first month with an income
 * offset, and ends with the household need.
 */
using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class HinterbliebenenRenteTests
    {
        /// <summary>
        /// Besides the gross pay, sets a different net pay, which the need used at the end of the
        /// first test is taken from: 2,000 + 2,600 = 4,600.
        /// </summary>
        private static void Angestellter(Erwachsener person, DateTime geburtsdatum, double brutto, double netto)
        {
            person.Geburtsdatum = geburtsdatum;
            person.Berufsgruppe = eBerufsgruppe.Angestellter;
            person.Gehaltsangaben.Bruttogehalt = brutto;
            person.Gehaltsangaben.AbweichendesNettogehalt = netto;
        }

        [Fact]
        public void WidowGetsTheFullPensionForThreeMonthsThenFiftyFivePercentLessFortyPercentOfIncomeOverTheAllowance()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.verheiratet, Prognosedatum = new DateTime(2024, 1, 1), Hochzeitsdatum = new DateTime(2010, 5, 1) };
            Angestellter(fall.Kunde, new DateTime(1985, 3, 1), 3000, 2000);
            Angestellter(fall.Partner, new DateTime(1983, 6, 1), 4000, 2600);
            // The child was born in 2015, so it is under 18 in 2024, which is what gives the large
            // widow's pension.
            Kind kind = new Kind { Geburtsdatum = new DateTime(2015, 4, 1), Zuordnung = eZuordnung.Beide, Aktiv = true };
            fall.Kinder.Liste.Add(kind);

            // The offset below uses the customer's 3,000 € gross, so with Zuordnung Kunde the
            // customer is the survivor and the partner, 40 in January 2024, is the insured.
            HinterbliebenenRente rechner = new HinterbliebenenRente(fall) { Zuordnung = eZuordnung.Kunde };
            rechner.Berechnen();
            HinterbliebenenRenteErgebnisse e = rechner.Ergebnisse;

            // Death of the insured (40) in 01.2024: his disability pension with the 10.8 % deduction.
            Assert.True(e.RenteVorAbschlag > 0);
            Assert.Equal(Math.Round(e.RenteVorAbschlag * 0.108, 2), e.RentenAbschlagEuro, 2);
            // Sterbevierteljahr 02-04.2024: the full pension, no income offset.
            for (int m = 0; m < 3; m++)
            {
                Assert.Equal(e.RenteNachAbschlag, e.Monatswerte[m].HinterbliebenenRente, 2);
                Assert.Equal(0, e.Monatswerte[m].KuerzungAnrechnung);
            }
            // 05.2024: große Witwenrente (a child under 18), Rentenwert 37,60 €: allowance (26,4 + 5,6) x 37,60
            // = 1.203,20 €; income 3.000 € less 40 % = 1.800 €; offset (1.800 - 1.203,20) x 0,4 = 238,72 €.
            HinterbliebenenRenteErgebnisJahr mai = e.Monatswerte[3];
            Assert.Equal(eHinterbliebenenRenteArt.grosseWitwenRente55, mai.RentenArt);
            Assert.Equal(1203.20, mai.Anrechnungsgrenze, 2);
            Assert.Equal(238.72, mai.KuerzungAnrechnung, 2);
            // The pension is 55 % of the pension after the deduction, rounded to cents, less the
            // 238.72 € offset.
            Assert.Equal(Math.Round(e.RenteNachAbschlag * 0.55, 2) - 238.72, mai.HinterbliebenenRente, 2);
            Assert.Equal(Math.Round(e.RenteNachAbschlag * 0.10, 2), mai.Halbwaisenrente, 2);
            Assert.Equal(mai.HinterbliebenenRente, e.HinterbliebenenRenteNachAnrechnung, 2);
            // Desired provision not entered: the household's net income is the need.
            Assert.Equal(4600, mai.Bedarf, 2);
            Assert.Equal(2024, e.Jahreswerte[0].Jahr);
            // 2024 holds 11 monthly values, February to December, because the first value is
            // February.
            Assert.Equal(11, e.Monatswerte.FindAll(x => x.Jahr == 2024).Count);
        }

        [Fact]
        public void SmallWidowsPensionEndsAfterTwentyFourMonthsUnderNewLawAndTurnsLargeAtTheAgeLimit()
        {
            AlterErgebnis jung = new AlterErgebnis(40, 0);
            // Under new law the small pension is paid for months 1 to 24 and stops from month 25.
            // With the fourth argument true it continues, and with the third argument true the
            // large pension applies even at 40.
            Assert.Equal(eHinterbliebenenRenteArt.kleineWitwenRente, HinterbliebenenRente.RentenArt(jung, 2024, false, false, 24));
            Assert.Equal(eHinterbliebenenRenteArt.keine, HinterbliebenenRente.RentenArt(jung, 2024, false, false, 25));
            Assert.Equal(eHinterbliebenenRenteArt.kleineWitwenRente, HinterbliebenenRente.RentenArt(jung, 2024, false, true, 25));
            Assert.Equal(eHinterbliebenenRenteArt.grosseWitwenRente55, HinterbliebenenRente.RentenArt(jung, 2024, true, false, 30));
            // Death in 2024: the age limit is 46 years and 2 months.
            Assert.Equal(eHinterbliebenenRenteArt.kleineWitwenRente, HinterbliebenenRente.RentenArt(new AlterErgebnis(46, 1), 2024, false, false, 5));
            Assert.Equal(eHinterbliebenenRenteArt.grosseWitwenRente55, HinterbliebenenRente.RentenArt(new AlterErgebnis(46, 2), 2024, false, false, 5));
            Assert.Equal(eHinterbliebenenRenteArt.grosseWitwenRente60, HinterbliebenenRente.RentenArt(new AlterErgebnis(46, 2), 2024, false, true, 5));
        }

        [Fact]
        public void OldLawAppliesForDeathsBefore2002OrMarriagesBefore2002WithASpouseBornBefore1962()
        {
            DateTime jung = new DateTime(1970, 1, 1);
            // A death before 2002 is old law whatever the marriage date, which is why
            // DateTime.MinValue is enough here.
            Assert.True(HinterbliebenenRente.AltesRecht(new DateTime(2001, 12, 1), DateTime.MinValue, jung, jung));
            Assert.True(HinterbliebenenRente.AltesRecht(new DateTime(2024, 1, 1), new DateTime(2000, 6, 1), new DateTime(1962, 1, 1), jung));
            // 1 January 1962 still qualifies and one day later does not, so the birth-date limit
            // includes 1 January 1962.
            Assert.False(HinterbliebenenRente.AltesRecht(new DateTime(2024, 1, 1), new DateTime(2000, 6, 1), new DateTime(1962, 1, 2), jung));
            // A marriage in 2002 is new law even when the spouse was born in 1950.
            Assert.False(HinterbliebenenRente.AltesRecht(new DateTime(2024, 1, 1), new DateTime(2002, 1, 1), new DateTime(1950, 1, 1), jung));
        }

        [Fact]
        public void IncomeOffsetIsFortyPercentAboveTheAllowanceAndNothingBelowIt()
        {
            // 26.4 × 37.60 = 992.64.
            Assert.Equal(992.64, HinterbliebenenRente.Freibetrag(37.60, 0), 2);
            Assert.Equal(0, HinterbliebenenRente.Kuerzung(900, 992.64));
            // Kuerzung takes the income as it is given, with no 40 % deduction of its own: (2,000
            // - 992.64) × 0.4 = 402.944. The full case subtracted the 40 % before the offset.
            Assert.Equal(402.944, HinterbliebenenRente.Kuerzung(2000, 992.64), 3);
        }

        [Fact]
        public void DeathBenefitIsPaidOutEvenlyOverTheProvisionPeriod()
        {
            // At 0 % the capital is simply divided by the months: 120,000 / 120 = 1,000.
            Assert.Equal(1000, HinterbliebenenRente.Verrentung(120000, 120, 0), 6);
            // 3 % a year over 10 years: the annuity is above the plain share and pays the capital back exactly.
            double rate = HinterbliebenenRente.Verrentung(120000, 120, 3);
            // The monthly rate that compounds to 3 % a year. The loop adds interest first and then
            // takes the payment, and it must end at zero after 120 months.
            double i = Math.Pow(1.03, 1d / 12d) - 1;
            double kapital = 120000;
            for (int m = 0; m < 120; m++)
            {
                kapital = kapital * (1 + i) - rate;
            }
            Assert.True(rate > 1000);
            Assert.Equal(0, kapital, 4);
            // No capital means no payment, even at a positive rate.
            Assert.Equal(0, HinterbliebenenRente.Verrentung(0, 120, 3));
        }
    }
}
