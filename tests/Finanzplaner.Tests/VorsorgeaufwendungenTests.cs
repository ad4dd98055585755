/*
 * Feeds hand-built inputs to the Vorsorgeaufwendungen helper, which fills one details object with
 * results for old law, new law and BEG. BerechneHoechtsBeitrag then picks the largest deductible
 * amount from those results. It derives income as Gesamtbetrag minus Pauschbetrag minus that
 * amount. Further tests pin the year tables Vorwegabzug and ProzentsatzAltersvorsorge, and use
 * operator + on inputs for joint assessment.
 */
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Günstigerprüfung der Vorsorgeaufwendungen (§ 10 Abs. 4a EStG), as the Günstigerprüfung's
    /// year run calls it: the four legal states and the choice of the most favourable one.
    /// </summary>
    public class VorsorgeaufwendungenTests
    {
        /// <summary>
        /// Each call builds a fresh details object, so no result carries over between cases. Only
        /// the year passed here goes to the helper, separately from eingaben.Jahr.
        /// </summary>
        private static GuenstigerpruefungErgebnisDetails Rechne(GuenstigerpruefungEingabenIntern eingaben, int jahr)
        {
            GuenstigerpruefungErgebnisDetails details = new GuenstigerpruefungErgebnisDetails();
            GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneGuenstigerpruefungVorsorgeaufwendungen(eingaben, details, jahr);
            return details;
        }

        [Fact]
        public void ArbeitnehmerMitBasisabsicherung2015()
        {
            // Employee 2015, 50,000 € wage: RV 18.7 % = 9,350 € (AG half 4,675 € tax-free),
            // KV/PV/AV 4,500 € of which 4,000 € basic cover, tax-free KV subsidy.
            GuenstigerpruefungEingabenIntern eingaben = new GuenstigerpruefungEingabenIntern
            {
                Jahr = 2015,
                GesamtbetragDerEinkuenfte = 48000,
                SonderausgabenPauschbetrag = 36,
                Altersvorsorgeaufwendungen = 9350,
                SteuerfreierArbeitgeberanteil = 4675,
                HoechstbetragAltersvorsorge = 22172,
                ArbeitslohnKuerzung = 50000,
                SonstigeVorsorgeaufwendungen = 4500,
                Basisabsicherung = 4000,
                HoechstbetragSonstige = 1900,
                HoechstbetragSonstigeBis2009 = 1500,
            };
            GuenstigerpruefungErgebnisDetails details = Rechne(eingaben, 2015);

            // New law: 80 % of 9,350 = 7,480 − 4,675 = 2,805; from 2010 the basic cover 4,000
            // beats the capped 1,900.
            Assert.Equal(2805, details.Ergebnis_BEG.Abziehbare_Altersvorsorgeaufwendungen, 6);
            // BEG is the 2,805 pension part plus the 4,000 basic cover.
            Assert.Equal(6805, details.Ergebnis_BEG.abzugsfaehiger_Hoechstbetrag, 6);
            // 4,305 − 2,805 = 1,500, which equals HoechstbetragSonstigeBis2009 in these inputs.
            Assert.Equal(4305, details.Ergebnis_NeuesRecht.abzugsfaehiger_Hoechstbetrag, 6);
            // Old law: Vorwegabzug 1,500 (2015) is used up by 16 % of the wage; 1,334 + 667.
            Assert.Equal(1500, details.Ergebnis_AltesRecht.Vorwegabzug_maximal, 6);
            Assert.Equal(0, details.Ergebnis_AltesRecht.Vorwegabzug_nach_Kuerzung, 6);
            Assert.Equal(2001, details.Ergebnis_AltesRecht.abzugsfaehiger_Hoechstbetrag, 6);

            HoechtsBeitragErgebnis best = GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneHoechtsBeitrag(details);
            // The highest of 2,001 (old), 4,305 (new) and 6,805 (BEG) wins, so income is 48,000 −
            // 36 − 6,805 = 41,159.
            Assert.Equal(6805, best.Abziehbarer_Hoechstbetrag, 6);
            Assert.Equal(48000 - 36 - 6805, best.Einkommen, 6);
        }

        [Fact]
        public void AltesRechtGewinntFuerSelbstaendigeVor2010()
        {
            // Self-employed 2008 without pension contributions: 8,000 € other provision
            // expenses. Old law: Vorwegabzug 3,068 uncut, 1,334, half of the rest up to 667.
            GuenstigerpruefungEingabenIntern eingaben = new GuenstigerpruefungEingabenIntern
            {
                Jahr = 2008,
                GesamtbetragDerEinkuenfte = 60000,
                SonderausgabenPauschbetrag = 36,
                HoechstbetragAltersvorsorge = 20000,
                SonstigeVorsorgeaufwendungen = 8000,
                Basisabsicherung = 6000,
                HoechstbetragSonstige = 2800,
                HoechstbetragSonstigeBis2009 = 2400,
            };
            GuenstigerpruefungErgebnisDetails details = Rechne(eingaben, 2008);

            // 3,068 + 1,334 + 667 = 5,069.
            Assert.Equal(3068 + 1334 + 667, details.Ergebnis_AltesRecht.abzugsfaehiger_Hoechstbetrag, 6);
            // Before 2010 there is no basic-cover rule: new law and BEG give the capped 2,400.
            Assert.Equal(2400, details.Ergebnis_BEG.abzugsfaehiger_Hoechstbetrag, 6);
            HoechtsBeitragErgebnis best = GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneHoechtsBeitrag(details);
            // Old law's 5,069 beats the 2,400 of new law and BEG, giving income 60,000 − 36 −
            // 5,069 = 54,895.
            Assert.Equal(5069, best.Abziehbarer_Hoechstbetrag, 6);
            Assert.Equal(60000 - 36 - 5069, best.Einkommen, 6);
        }

        [Fact]
        public void ZusammenveranlagungVerdoppeltDieHoechstbetraege()
        {
            GuenstigerpruefungEingabenIntern person = new GuenstigerpruefungEingabenIntern
            {
                GesamtbetragDerEinkuenfte = 30000,
                SonstigeVorsorgeaufwendungen = 8000,
                HoechstbetragSonstige = 2800,
                HoechstbetragSonstigeBis2009 = 2400,
            };
            // The assertions rely on + adding the fields of both persons, e.g. new law 2,400 +
            // 2,400 = 4,800. Jahr and Verheiratet are set on the sum only.
            GuenstigerpruefungEingabenIntern paar = person + person;
            paar.Jahr = 2008;
            paar.Verheiratet = true;
            GuenstigerpruefungErgebnisDetails details = Rechne(paar, 2008);

            // 16,000 €: Vorwegabzug 6,136, Grundhöchstbetrag 2,668, half of the rest up to 1,334.
            Assert.Equal(6136 + 2668 + 1334, details.Ergebnis_AltesRecht.abzugsfaehiger_Hoechstbetrag, 6);
            Assert.Equal(4800, details.Ergebnis_NeuesRecht.abzugsfaehiger_Hoechstbetrag, 6);
        }

        [Fact]
        public void VorwegabzugSchmilztAb2011Ab()
        {
            // The points for 2011 and 2019 fit a cut of 300 per year from 3,000, which reaches 0
            // in 2020; 2010 still gives the full 3,068.
            Assert.Equal(3068, GuenstigerpruefungVorsorgeaufwendungenHelper.Vorwegabzug(2010));
            Assert.Equal(2700, GuenstigerpruefungVorsorgeaufwendungenHelper.Vorwegabzug(2011));
            Assert.Equal(300, GuenstigerpruefungVorsorgeaufwendungenHelper.Vorwegabzug(2019));
            Assert.Equal(0, GuenstigerpruefungVorsorgeaufwendungenHelper.Vorwegabzug(2020));
            // 60 in 2005 and 94 in 2022 fit a rise of two points per year; from 2023 the rate is
            // 100.
            Assert.Equal(60, GuenstigerpruefungVorsorgeaufwendungenHelper.ProzentsatzAltersvorsorge(2005));
            Assert.Equal(94, GuenstigerpruefungVorsorgeaufwendungenHelper.ProzentsatzAltersvorsorge(2022));
            Assert.Equal(100, GuenstigerpruefungVorsorgeaufwendungenHelper.ProzentsatzAltersvorsorge(2023));
        }

        [Fact]
        public void AbAltesRecht2020KeinVergleichMehr()
        {
            GuenstigerpruefungEingabenIntern eingaben = new GuenstigerpruefungEingabenIntern
            {
                GesamtbetragDerEinkuenfte = 60000,
                SonstigeVorsorgeaufwendungen = 8000,
                HoechstbetragSonstige = 2800,
            };
            // In 2021 the Vorwegabzug has run out, and the chosen amount is HoechstbetragSonstige,
            // 2,800. Jahr is not set on the inputs here; only the argument carries the year.
            GuenstigerpruefungErgebnisDetails details = Rechne(eingaben, 2021);
            HoechtsBeitragErgebnis best = GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneHoechtsBeitrag(details);
            Assert.Equal(2800, best.Abziehbarer_Hoechstbetrag, 6);
        }
    }
}
