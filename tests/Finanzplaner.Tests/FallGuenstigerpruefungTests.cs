using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class FallGuenstigerpruefungTests
    {
        [Fact]
        public void IncomeTaxCalculatorTakesTheTaxableIncomeOfTheCasesYear()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Geburtsdatum = new DateTime(1980, 3, 15);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 5000;

            EinkommensteuerRechner rechner = new EinkommensteuerRechner();
            rechner.SetzteDatenAusFall(fall);

            // 60,000 gross a year from the salary details, less the employee allowance and the
            // deductible provision expenses.
            Assert.InRange(rechner.Eingaben.zvE, 40000, 58770);
            Assert.Empty(fall.Einnahmen.Liste);
        }
    }
}
