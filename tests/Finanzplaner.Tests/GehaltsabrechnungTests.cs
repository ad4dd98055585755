using System;
using A;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The payroll core (GehaltsrechnungIntern) as the salary calculator runs it: inputs in hrf, one Berechnen() run, the
    /// slip in hrg. Social insurance figures by hand from the 2024 rates.
    /// </summary>
    public class GehaltsabrechnungTests
    {
        private static GehaltsrechnungIntern Abrechnung(double brutto, DateTime datum, bool kinderlos, int steuerklasse = 1, eBerufsgruppe gruppe = eBerufsgruppe.Angestellter, double einmalzahlung = 0, double bereitsAbgerechnet = 0)
        {
            var rechner = new GehaltsrechnungIntern();
            rechner.hrf.Abrechnungsdatum = datum;
            rechner.hrf.Geburtsdatum = new DateTime(1980, 5, 1);
            rechner.hrf.Bundesland = eBundesland.NordrheinWestfalen;
            rechner.hrf.BundeslandKirchensteuer = eBundesland.NordrheinWestfalen;
            rechner.hrf.Berufsgruppe = gruppe;
            rechner.hrf.Steuerklasse = steuerklasse;
            rechner.hrf.Kirchensteuerpflichtig = false;
            rechner.hrf.Bruttogehalt = brutto;
            rechner.hrf.Einmalzahlung = einmalzahlung;
            rechner.hrf.BereitsAbgerechneteEinmalbezuege = bereitsAbgerechnet;
            rechner.hrf.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            rechner.hrf.Krankenversicherung.GKV_Beitragssatz = 14.6;
            rechner.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent = 1.7;
            rechner.hrf.Krankenversicherung.GKV_KinderlosAb23 = kinderlos;
            rechner.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil = true;
            rechner.Berechnen();
            return rechner;
        }

        [Fact]
        public void Sozialversicherung_2024_West_kinderlos_4000()
        {
            var rechner = Abrechnung(4000, new DateTime(2024, 6, 1), true);

            // RV 9.3 % = 372, AV 1.3 % = 52, KV 7.3 % + 0.85 % = 326, PV 1.7 % + 0.6 % = 92.
            Assert.Equal(372.00, rechner.hrg.RV_Beitrag, 2);
            Assert.Equal(52.00, rechner.hrg.AV_Beitrag, 2);
            Assert.Equal(326.00, rechner.hrg.KV_Beitrag, 2);
            Assert.Equal(92.00, rechner.hrg.PV_Beitrag, 2);
            Assert.Equal(842.00, rechner.hrg.SV_rechtliche_Abzuege, 2);
            // Wage tax: 48,000 - 1,230 - 36 - Vorsorgepauschale (RV 4,464 + KV 7.85 % 3,768 + PV
            // 2.3 % 1,104) = 37,398; 2024 tariff (Grundfreibetrag 11,784): z = 2.0393,
            // (181.19 z + 2,397) z + 991.21 = 6,632 a year, a twelfth rounded down to the cent.
            Assert.Equal(552.66, rechner.hrg.Lohnsteuer, 2);
            Assert.Equal(0, rechner.hrg.Solidaritaetszuschlag, 2);
            // The net is the gross less the tax and social insurance deductions.
            Assert.Equal(4000 - rechner.hrg.steuerrechtliche_Abzuege - 842.00, rechner.hrg.Nettoverdienst, 2);
        }

        [Fact]
        public void Einmalzahlung_nach_abgerechneten_Einmalbezuegen_AG_Anteil_kommt_hinzu()
        {
            var rechner = Abrechnung(4000, new DateTime(2024, 6, 1), false, 1, eBerufsgruppe.Angestellter, 2000, 1000);

            // 2,000 one-off pay after 1,000 already settled: the employer's month is KV 326 + 8.15 %
            // of 2,000 = 489 and PV 68 + 1.7 % of 2,000 = 102.
            Assert.Equal(489.00, rechner.hrg.ErgebnisseAG.KV_Beitrag, 2);
            Assert.Equal(102.00, rechner.hrg.ErgebnisseAG.PV_Beitrag, 2);
        }

        [Fact]
        public void Auszubildender_unter_Geringverdienergrenze_AG_traegt_KV_voll()
        {
            var rechner = Abrechnung(300, new DateTime(2024, 6, 1), false, 1, eBerufsgruppe.Auszubildender);

            // Under the 325 € limit the employer carries it all: KV 14.6 % + 1.7 % of 300 = 48.90.
            Assert.Equal(48.90, rechner.hrg.ErgebnisseAG.KV_Beitrag, 2);
        }
    }
}
