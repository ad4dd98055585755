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
            var kjb = new GehaltsrechnungIntern();
            kjb.hrf.Abrechnungsdatum = datum;
            kjb.hrf.Geburtsdatum = new DateTime(1980, 5, 1);
            kjb.hrf.Bundesland = eBundesland.NordrheinWestfalen;
            kjb.hrf.BundeslandKirchensteuer = eBundesland.NordrheinWestfalen;
            kjb.hrf.Berufsgruppe = gruppe;
            kjb.hrf.Steuerklasse = steuerklasse;
            kjb.hrf.Kirchensteuerpflichtig = false;
            kjb.hrf.Bruttogehalt = brutto;
            kjb.hrf.Einmalzahlung = einmalzahlung;
            kjb.hrf.BereitsAbgerechneteEinmalbezuege = bereitsAbgerechnet;
            kjb.hrf.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            kjb.hrf.Krankenversicherung.GKV_Beitragssatz = 14.6;
            kjb.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent = 1.7;
            kjb.hrf.Krankenversicherung.GKV_KinderlosAb23 = kinderlos;
            kjb.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil = true;
            kjb.Berechnen();
            return kjb;
        }

        [Fact]
        public void Sozialversicherung_2024_West_kinderlos_4000()
        {
            var kjb = Abrechnung(4000, new DateTime(2024, 6, 1), true);

            // RV 9.3 % = 372, AV 1.3 % = 52, KV 7.3 % + 0.85 % = 326, PV 1.7 % + 0.6 % = 92.
            Assert.Equal(372.00, kjb.hrg.RV_Beitrag, 2);
            Assert.Equal(52.00, kjb.hrg.AV_Beitrag, 2);
            Assert.Equal(326.00, kjb.hrg.KV_Beitrag, 2);
            Assert.Equal(92.00, kjb.hrg.PV_Beitrag, 2);
            Assert.Equal(842.00, kjb.hrg.SV_rechtliche_Abzuege, 2);
            // Wage tax: 48,000 - 1,230 - 36 - Vorsorgepauschale (RV 4,464 + KV 7.85 % 3,768 + PV
            // 2.3 % 1,104) = 37,398; 2024 tariff (Grundfreibetrag 11,784): z = 2.0393,
            // (181.19 z + 2,397) z + 991.21 = 6,632 a year, a twelfth rounded down to the cent.
            Assert.Equal(552.66, kjb.hrg.Lohnsteuer, 2);
            Assert.Equal(0, kjb.hrg.Solidaritaetszuschlag, 2);
            // The net is the gross less the tax and social insurance deductions.
            Assert.Equal(4000 - kjb.hrg.steuerrechtliche_Abzuege - 842.00, kjb.hrg.Nettoverdienst, 2);
        }

        [Fact]
        public void Einmalzahlung_nach_abgerechneten_Einmalbezuegen_AG_Anteil_kommt_hinzu()
        {
            var kjb = Abrechnung(4000, new DateTime(2024, 6, 1), false, 1, eBerufsgruppe.Angestellter, 2000, 1000);

            // 2,000 one-off pay after 1,000 already settled: the employer's month is KV 326 + 8.15 %
            // of 2,000 = 489 and PV 68 + 1.7 % of 2,000 = 102.
            Assert.Equal(489.00, kjb.hrg.ErgebnisseAG.KV_Beitrag, 2);
            Assert.Equal(102.00, kjb.hrg.ErgebnisseAG.PV_Beitrag, 2);
        }

        [Fact]
        public void Auszubildender_unter_Geringverdienergrenze_AG_traegt_KV_voll()
        {
            var kjb = Abrechnung(300, new DateTime(2024, 6, 1), false, 1, eBerufsgruppe.Auszubildender);

            // Under the 325 € limit the employer carries it all: KV 14.6 % + 1.7 % of 300 = 48.90.
            Assert.Equal(48.90, kjb.hrg.ErgebnisseAG.KV_Beitrag, 2);
        }
    }
}
