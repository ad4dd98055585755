/*
 * Checks how Zahlungsstrom books payments into monthly and yearly amounts from its properties.
 * Changing Dynamik, Zahlungsweise or Betrag after creation must change the results in Ergebnis. A
 * deep copy must compute independently of its source.
 */
using System;
using Xunit;

namespace Finanzplaner.Tests
{
    public class ZahlungsstromTests
    {
        [Fact]
        public void PaymentsAreBookedPerYearWithYearlyGrowth()
        {
            Zahlungsstrom strom = new Zahlungsstrom
            {
                Zahlungsweise = eZahlungsweise.Monat,
                Betrag = 100,
                Dynamik = 10,
                BeginnZeitpunkt = new DateTime(2024, 7, 15),
                EndZeitpunkt = new DateTime(2026, 12, 1)
            };

            // The begin on 15 July is moved to the first of the month. July 2024 to December 2026
            // inclusive is 6 + 12 + 12 = 30 months.
            Assert.Equal(new DateTime(2024, 7, 1), strom.Ergebnis.BeginnZeitpunktErrechnet);
            Assert.Equal(30, strom.Ergebnis.Dauer.MonateGesamt);
            // 2024 gets July to December, 6 payments of 100.
            Assert.Equal(600, strom.Ergebnis.Betraege.GetJahresWert(2024), 6);
            // The amount grows after each full year from the begin, i.e. every July.
            Assert.Equal(6 * 100 + 6 * 110, strom.Ergebnis.Betraege.GetJahresWert(2025), 6);
            Assert.Equal(6 * 110 + 6 * 121, strom.Ergebnis.Betraege.GetJahresWert(2026), 6);
            Assert.Equal(0, strom.Ergebnis.Betraege.GetJahresWert(2027));
            strom.Ergebnis.SetzeAktuelleWerte(2025);
            // The current value for 2025 is that year's total, 600 + 660 = 1,260.
            Assert.Equal(1260, strom.Ergebnis.aktuellerWert, 6);

            // A quarterly payment is booked every third month from the begin.
            strom.Dynamik = 0;
            strom.Zahlungsweise = eZahlungsweise.Quartal;
            // JahresBetraege[0] is 2024, and quarterly payments from July land in July (index 6)
            // and October (index 9).
            Assert.Equal(new[] { 0d, 0, 0, 0, 0, 0, 100, 0, 0, 100, 0, 0 }, strom.Ergebnis.Betraege.JahresBetraege[0].Monate);
            // 30 months at one payment per three months gives 10 payments of 100.
            Assert.Equal(10 * 100, strom.Ergebnis.Betraege.Summe(), 6);
        }

        [Fact]
        public void ACopiedStreamCalculatesOnItsOwn()
        {
            Zahlungsstrom strom = new Zahlungsstrom { Zahlungsweise = eZahlungsweise.Jahr, Betrag = 1200, BeginnZeitpunkt = new DateTime(2025, 1, 1), EndZeitpunkt = new DateTime(2027, 1, 1) };
            // Changing the copy's amount leaves the source at 3 × 1,200 = 3,600 for 2025 to 2027,
            // while the copy gives 3 × 600.
            Zahlungsstrom kopie = strom.DeepCopy();
            kopie.Betrag = 600;
            Assert.Equal(3600, strom.Ergebnis.Betraege.Summe(), 6);
            Assert.Equal(1800, kopie.Ergebnis.Betraege.Summe(), 6);

            // A single payment has no end: it is booked once in its month.
            kopie.Zahlungsweise = eZahlungsweise.Einmal;
            // One booking of 600, with the computed end equal to the computed begin.
            Assert.Equal(600, kopie.Ergebnis.Betraege.Summe(), 6);
            Assert.Equal(kopie.Ergebnis.BeginnZeitpunktErrechnet, kopie.Ergebnis.EndZeitpunktErrechnet);
        }
    }
}
