using System;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    public class RentenangabenTests
    {
        private static Fall Fall(DateTime geburtsdatum)
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 6, 1) };
            fall.Kunde.Geburtsdatum = geburtsdatum;
            return fall;
        }

        [Fact]
        public void PensionStartsOnTheFirstOfTheMonthAfterTheAgeIsReached()
        {
            // Born 15.5.1970: 67 on 15.5.2037, the pension starts 1.6.2037.
            Fall fall = Fall(new DateTime(1970, 5, 15));
            var e = fall.Kunde.Rentenangaben.Ergebnisse;
            Assert.Equal(67 * 12, e.Regelaltersrentenbeginn.MonateGesamt);
            Assert.Equal(new DateTime(2037, 6, 1), e.RegelaltersrentenbeginnZeitpunkt);
            // Without a desired start the regular one counts; 1.6.2024 to 1.6.2037 are 13 years.
            Assert.Equal(new DateTime(2037, 6, 1), e.GewuenschterRentenbeginnZeitpunkt);
            Assert.Equal(13, e.DauerBisRentenbeginn.Jahre);

            // Born on the first of a month: the age is reached the day before, so the pension
            // starts in the birthday's month.
            fall = Fall(new DateTime(1964, 3, 1));
            Assert.Equal(new DateTime(2031, 3, 1), fall.Kunde.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt);
        }

        [Fact]
        public void DesiredStartAndRegularAgeOfTheTransitionYears()
        {
            // Born 1960: regular age 66 and 4 months (§ 235 SGB VI); a desired start at 63 wins.
            Fall fall = Fall(new DateTime(1960, 8, 20));
            fall.Kunde.Rentenangaben.GewuenschterRentenbeginn = new Alter(63);
            fall.Kunde.Rentenangaben.Berechnung_bis = new Alter(90);
            var e = fall.Kunde.Rentenangaben.Ergebnisse;
            Assert.Equal(66 * 12 + 4, e.Regelaltersrentenbeginn.MonateGesamt);
            Assert.Equal(new DateTime(2023, 9, 1), e.GewuenschterRentenbeginnZeitpunkt);
            // The desired start lies before the forecast date: no time left until it.
            Assert.Equal(0, e.DauerBisRentenbeginn.MonateGesamt);
            Assert.Equal(new DateTime(2050, 9, 1), e.Berechnung_bis_Zeitpunkt);
            Assert.Equal(27, e.DauerRente.Jahre);
        }

        [Fact]
        public void WithoutAnEndTheCalculationRunsToTheLifeExpectancyByDAV2004R()
        {
            // Born 1.1.1960, a man aged exactly 65 on the forecast date 1.1.2025: DAV 2004 R (shipped table)
            // gives 20.03 more years, so age 85 (1,020 months), reached on 1.1.2045.
            Fall fall = Fall(new DateTime(1960, 1, 1));
            fall.Prognosedatum = new DateTime(2025, 1, 1);
            Assert.Equal(1020, fall.Kunde.Rentenangaben.Ergebnisse.Lebenserwartung_nach_DAV2004R.MonateGesamt);
            Assert.Equal(new DateTime(2045, 1, 1), fall.Kunde.Rentenangaben.Ergebnisse.Lebenserwartung_nach_DAV2004R_Zeitpunkt);
            Assert.Equal(new DateTime(2045, 1, 1), fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt);
            Assert.Equal(1020, Rentenangaben.BerechnungBisFuerBerechnung(fall, eZuordnung.Kunde).MonateGesamt);
            // With the Sterbetafel 2016/18 chosen for the case: e(65) = 17.87 years, age 82 and 10 months (994 months).
            fall.Sterbetafel = eSterbetafeln.Stat20162018;
            Assert.Equal(994, Rentenangaben.BerechnungBisFuerBerechnung(fall, eZuordnung.Kunde).MonateGesamt);
            // The end of the calculation follows the table: 994 months are reached on 31.10.2042, so 1.11.2042.
            Assert.Equal(new DateTime(2042, 11, 1), fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt);
        }
    }
}
