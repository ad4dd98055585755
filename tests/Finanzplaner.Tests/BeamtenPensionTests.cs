using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class BeamtenPensionTests
    {
        private static Fall Beamter(DateTime dienstbeginn)
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Geburtsdatum = new DateTime(1980, 1, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Beamter;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 5000;
            fall.Kunde.Gehaltsangaben.BeamtenStatus = eBeamtenStatus.aufLebenszeit;
            fall.Kunde.Rentenangaben.Eintritt_in_das_Berufsleben = dienstbeginn;
            return fall;
        }

        [Fact]
        public void PensionCalculatorGivesTheCappedRateAtTheAgeLimitAndTaxesIt()
        {
            // 20 years served and 23 to go at 1.79375 % a year exceed the 71.75 % cap; retiring at
            // the age limit of 67 takes no deduction: 5,000 x 71.75 % = 3,587.50.
            Fall fall = Beamter(new DateTime(2004, 1, 1));
            BeamtenPension rechner = new BeamtenPension(fall) { Person = fall.Kunde };
            rechner.Berechnen(eBerechnungsmodus.Private);

            BeamtenPensionErgebnisD ruhestand = rechner.Ergebnisse.PensionRuhestand;
            Assert.Equal(71.75, ruhestand.Versorgungssatz, 2);
            Assert.Equal(0, ruhestand.MinderungVersorgungssatz, 2);
            Assert.Equal(3587.50, ruhestand.Pension, 2);
            Assert.True(ruhestand.Steuern > 0);
            Assert.Equal(ruhestand.Pension - ruhestand.Steuern, ruhestand.PensionNachSteuern, 2);

            // Incapacity today: 20 years plus 2/3 of the 16 years to 60 give 55.05 %, less the
            // capped deduction of 10.8 % for retiring 21 years before 65.
            BeamtenPensionErgebnisD du = rechner.Ergebnisse.PensionDienstunfaehigkeit;
            Assert.Equal(10.8, du.MinderungVersorgungssatz, 2);
            Assert.Equal(55.05 * 0.892, du.VersorgungssatzNachMinderung, 1);
        }

        [Fact]
        public void ShortServiceHasNoClaimButAServiceAccidentGivesTheMinimumPension()
        {
            // Two years served: no retirement or incapacity pension before the five-year waiting
            // period; a service accident needs none and is raised to the 35 % minimum.
            Fall fall = Beamter(new DateTime(2022, 1, 1));
            // Retiring at 45: the first of the month after the 45th birthday is 1.1.2025, three years of service.
            fall.Kunde.Rentenangaben.GewuenschterRentenbeginn = new Alter(45);
            BeamtenPension rechner = new BeamtenPension(fall) { Person = fall.Kunde };
            rechner.Berechnen(eBerechnungsmodus.Private);

            Assert.Equal(0, rechner.Ergebnisse.PensionRuhestand.Pension);
            Assert.Equal(eVisibility.Visible, rechner.Ergebnisse.PensionRuhestand.ZeigeHinweisKeinAnspruch);
            Assert.Equal(eVisibility.Visible, rechner.Ergebnisse.PensionDienstunfall.ZeigeHinweisMindestversorgung);
            Assert.Equal(1750, rechner.Ergebnisse.PensionDienstunfall.Pension, 2);
        }
    }
}
