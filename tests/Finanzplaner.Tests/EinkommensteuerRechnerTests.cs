using System;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The income tax calculator (Steuern, Einkommensteuerrechner) with extraordinary income taxed
    /// by the one-fifth rule (§ 34 EStG), as its view model calculates it, and its report. 2023,
    /// Grundtabelle, zvE 40,000 € and a severance of 50,000 €. By hand from § 32a EStG 2023,
    /// z = (zvE - 15,999) / 10,000 and (192.59 z + 2,397) z + 966.53: T(40,000) = 7,828 €,
    /// T(40,000 + 50,000 / 5) = T(50,000) = 11,343 €; five times the difference is 17,575 €.
    /// </summary>
    public class EinkommensteuerRechnerTests
    {
        private static EinkommensteuerRechnerEingaben Eingaben()
        {
            var eingaben = new EinkommensteuerRechnerEingaben();
            eingaben.Reset();
            eingaben.Steuerjahr = eSteuerjahre.Steuerjahr2023;
            eingaben.SteuerjahrVergleich = eSteuerjahre.Steuerjahr2023;
            eingaben.EinkommenVorgabe = eEinkommenVorgabe.zuVersteuerndesEinkommen;
            eingaben.zvE = 40000;
            eingaben.AusserordentlicheEinkuenfte = 50000;
            return eingaben;
        }

        [Fact]
        public void FuenftelregelungVersteuertDieAbfindungMitDemFuenffachenUnterschiedsbetrag()
        {
            var rechner = new EinkommensteuerRechner { Eingaben = Eingaben() };
            rechner.Berechnen();

            Assert.Equal(7828, rechner.Ergebnis.VorAbfindung.ESt);
            Assert.Equal(11343, rechner.Ergebnis.NachAbfindung.ESt);
            Assert.Equal(17575, rechner.Ergebnis.SteuernUnterschiedsbetrag);
            // The tax of the year: the tax on the regular income plus the tax on the severance.
            Assert.Equal(7828 + 17575, rechner.Ergebnis.Ergebnis_alt.ESt);
        }

        [Fact]
        public void EinkommensteuerVorgebenFindetDasZuVersteuerndeEinkommen()
        {
            // "Einkommensteuer vorgeben": 11,343 € tax in 2023 is first reached at a zvE of
            // 50,000 € (T(49,999) = 11,342 €, see above); the search ends within a cent of it.
            var eingaben = Eingaben();
            eingaben.AusserordentlicheEinkuenfte = 0;
            var rechner = new EinkommensteuerRechner { Eingaben = eingaben };

            rechner.BerechneEinkommen(11343);

            Assert.InRange(rechner.Eingaben.zvE, 49999.98, 50000.02);
        }

        [Fact]
        public void TabelleRechnetNachDemSteuerjahrUndNichtNachDemVergleichsjahr()
        {
            // 2023 compared with 2020, in steps of 1,000 €: the table's first row is zvE 40,000 €
            // in 2023 with ESt 7,828 € (see above), below the Soli exemption limit of 2023
            // (17,543 €), so no solidarity surcharge.
            var eingaben = Eingaben();
            eingaben.AusserordentlicheEinkuenfte = 0;
            eingaben.SteuerjahrVergleich = eSteuerjahre.Steuerjahr2020;
            eingaben.EinkommensMehrungMinderung = 1000;
            var rechner = new EinkommensteuerRechner { Eingaben = eingaben };
            rechner.Berechnen();

            Assert.Equal(40000, rechner.Ergebnis.Jahre[0].Einkommen);
            Assert.Equal(7828, rechner.Ergebnis.Jahre[0].ESt);
            Assert.Equal(0, rechner.Ergebnis.Jahre[0].Soli);
        }

        [Fact]
        public void DruckZeigtDieEinkommensteuerDesJahres()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2023, 1, 1) };
            fall.Kunde.Vorname = "Max";
            fall.Kunde.Nachname = "Mustermann";
            var daten = new Daten { Fall = fall, Einkommensteuerrechner = Eingaben() };

            string text = DruckText.Drucke(new einkommensteuerrechner_print_object(), daten);

            Assert.Contains("Einkommensteuerberechnung für", text);
            // Average rate of the income tax: 25,403 / (40,000 + 50,000) = 28.23 %.
            Assert.Contains(DruckText.Euro(25403) + " € = " + (28.23).toProzentString(), text);
            // With the solidarity surcharge min(5.5 % × 25,403; 11.9 % × (25,403 − 17,543)) = 935.34 €:
            // 26,338.34 / 90,000 = 29.26 %.
            Assert.Contains("Durchschnittssteuersatz " + DruckText.Euro(26338.34) + " € = " + (29.26).toProzentString(), text);
        }
    }
}
