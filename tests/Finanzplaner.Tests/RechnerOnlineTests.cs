/*
 * Checks the rent and income projections of the online calculators against fixed dates, fixed
 * amounts and traced results. HochrechnungMiete is called directly. AbschlussWohnen is given
 * households built by Haushalt and rented properties from Mietwohnung.
 * OnlineRechnerPersoenlicheDaten is given a Fall3P_VI and is read through the entries of its
 * Liste. Haushalt fixes the prognosis date at 1 January 2025, so the ages in those tests follow
 * from the birth years alone: 1946 gives 79, 1950 gives 75 and 1940 gives 85.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.RechnerOnline;
using Xunit;

namespace Finanzplaner.Tests
{
    public class RechnerOnlineTests
    {
        [Fact]
        public void MietenWerdenBisZumRentenbeginnMit67HochgerechnetUndSteigenJaehrlich()
        {
            // 65 years at the prognosis date: two full years to 67; the rent rises 2 % after each year.
            double summe = HochrechnungMiete.BerechneHochrechnungMieten(new DateTime(2025, 1, 1), new DateTime(1960, 1, 1), 1000, 2);
            // Year one: 12 × 1,000 = 12,000. Year two, 2 % higher: 12 × 1,020 = 12,240.
            Assert.Equal(12000 + 12240, summe, 6);

            // From 67 on no rent is projected.
            Assert.Equal(0, HochrechnungMiete.BerechneHochrechnungMieten(new DateTime(2025, 1, 1), new DateTime(1950, 1, 1), 1000, 2));
        }

        /// <summary>
        /// Customer and partner each earn 2,000 € net, so the rent shares below divide by 2,000 or
        /// by 4,000. With no partner birth date, Partner stays null.
        /// </summary>
        private static EingabenHaushalt Haushalt(eFamilienstand3P_VI familienstand, DateTime geburtKunde, DateTime? geburtPartner)
        {
            return new EingabenHaushalt
            {
                PrognoseDatum = new DateTime(2025, 1, 1),
                Familienstand = familienstand,
                Kunde = new EingabePerson { Geburtsdatum = geburtKunde, Nettoerwerbseinkommen = 2000 },
                Partner = geburtPartner.HasValue ? new EingabePerson { Geburtsdatum = geburtPartner.Value, Nettoerwerbseinkommen = 2000 } : null
            };
        }

        /// <summary>
        /// Builds one rented property. With a rent of 0 the test expects it to count as no rented
        /// property at all.
        /// </summary>
        private static List<Immobilie3P_VI> Mietwohnung(double miete)
        {
            return new List<Immobilie3P_VI> { new Immobilie3P_VI { Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_VI.Miete, Mietausgaben = miete } };
        }

        [Fact]
        public void AbschlussWohnenRechnetDieMieteBisZumLebensendeDesJuengstenHoch()
        {
            // Customer 79 years old at the prognosis date: 24 months to 81, the rent rises 1.52 % after the first year.
            var ergebnis = new AbschlussWohnen().ErstelleAbschlussWohnen(Haushalt(eFamilienstand3P_VI.ledig, new DateTime(1946, 1, 1), null), Mietwohnung(1000));

            Assert.False(ergebnis.KeineGemieteteImmobilie);
            Assert.Equal(79, ergebnis.JuengstesAlter.Jahre);
            Assert.Equal(81, ergebnis.PrognostiziertesLebensende);
            Assert.Equal(1000, ergebnis.SummeMietzahlungen);
            // 1,015.2 = 1,000 × 1.0152, the rent in the second of the two years.
            Assert.Equal(12 * 1000 + 12 * 1015.2, ergebnis.SummeMietzahlungenBisLebensende, 6);
            // 1,000 rent / 2,000 net income × 100 = 50.
            Assert.Equal(50, ergebnis.AnteilMieteNettoerwerbseinkommen, 6);
        }

        [Fact]
        public void AbschlussWohnenZaehltDenPartnerNurImPaarhaushalt()
        {
            // Married: the younger partner (75) sets the horizon and both incomes count.
            var paar = new AbschlussWohnen().ErstelleAbschlussWohnen(Haushalt(eFamilienstand3P_VI.verheiratet, new DateTime(1946, 1, 1), new DateTime(1950, 1, 1)), Mietwohnung(1000));
            Assert.Equal(75, paar.JuengstesAlter.Jahre);
            // 1,000 / (2,000 + 2,000) × 100 = 25.
            Assert.Equal(25, paar.AnteilMieteNettoerwerbseinkommen, 6);

            // Single with a partner entered: the partner is left out.
            var ledig = new AbschlussWohnen().ErstelleAbschlussWohnen(Haushalt(eFamilienstand3P_VI.ledig, new DateTime(1946, 1, 1), new DateTime(1950, 1, 1)), Mietwohnung(1000));
            Assert.Equal(79, ledig.JuengstesAlter.Jahre);
            // The partner's 2,000 € are ignored, so the share is again 1,000 / 2,000 × 100.
            Assert.Equal(50, ledig.AnteilMieteNettoerwerbseinkommen, 6);
        }

        [Fact]
        public void AbschlussWohnenAbDer81NimmtDieMaximaleLebenserwartungUndOhneMieteKeineHochrechnung()
        {
            var alt = new AbschlussWohnen().ErstelleAbschlussWohnen(Haushalt(eFamilienstand3P_VI.ledig, new DateTime(1940, 1, 1), null), Mietwohnung(1000));
            // Born in 1940, the customer is 85 at the prognosis date, which is past 81.
            Assert.Equal(110, alt.PrognostiziertesLebensende);

            var eigentum = new AbschlussWohnen().ErstelleAbschlussWohnen(Haushalt(eFamilienstand3P_VI.ledig, new DateTime(1946, 1, 1), null), Mietwohnung(0));
            Assert.True(eigentum.KeineGemieteteImmobilie);
        }

        [Fact]
        public void AbschlussWohnenOhneErwerbseinkommenGibtKeinenMietanteil()
        {
            // A retired tenant without earned net income: the rent share is 0, not infinity.
            var haushalt = Haushalt(eFamilienstand3P_VI.ledig, new DateTime(1946, 1, 1), null);
            haushalt.Kunde.Nettoerwerbseinkommen = 0;
            // The pension income is set to show it is not used as the divisor: 1,000 / 1,800 would
            // give about 55.6 %, but 0 is expected.
            haushalt.Kunde.Renteneinkommen = 1800;

            var ergebnis = new AbschlussWohnen().ErstelleAbschlussWohnen(haushalt, Mietwohnung(1000));

            Assert.Equal(1000, ergebnis.SummeMietzahlungen);
            Assert.Equal(0, ergebnis.AnteilMieteNettoerwerbseinkommen);
        }

        [Fact]
        public void AbschlussWohnenUebergehtEineMietwohnungOhneMietangabe()
        {
            // A second rented property whose rent was left empty does not stop the calculation.
            var immobilien = Mietwohnung(1000);
            // Mietausgaben is left unset. The expected sum of 1,000 shows that this property adds
            // nothing.
            immobilien.Add(new Immobilie3P_VI { Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_VI.Miete });
            var ergebnis = new AbschlussWohnen().ErstelleAbschlussWohnen(Haushalt(eFamilienstand3P_VI.ledig, new DateTime(1946, 1, 1), null), immobilien);

            Assert.Equal(1000, ergebnis.SummeMietzahlungen);
        }

        [Fact]
        public void ZwischenergebnisEinkommenRechnetDasNettoerwerbseinkommenBisZurRegelaltersgrenze()
        {
            // Born 15.05.1980: Regelaltersgrenze 67 (15.05.2047); at 01.01.2025 aged 44 years 7 months,
            // so 269 months of 2,000 € remain.
            var fall = new Fall3P_VI
            {
                Prognosedatum = new DateTime(2025, 1, 1),
                Familienstand = eFamilienstand3P_VI.ledig,
                Kunde = new Erwachsener3P_VI
                {
                    Geburtsdatum = new DateTime(1980, 5, 15),
                    NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_VI { Nettoerwerbseinkommen = 2000 }
                }
            };

            var liste = new OnlineRechnerPersoenlicheDaten().Berechnen(fall).Liste;

            Assert.Single(liste);
            // 269 months × 2,000 € = 538,000, printed with a dot as the thousands separator. The
            // months are 67 × 12 − (44 × 12 + 7) = 804 − 535 = 269.
            Assert.StartsWith("538.000", liste[0].Header2);
            Assert.Contains("15.05.2047", liste[0].Content);
        }

        [Fact]
        public void ZwischenergebnisEinkommenOhneGeburtsdatumOderImRuhestandIstKeineHochrechnung()
        {
            const string keine = "Aufgrund Ihrer Angaben ist aktuell keine Hochrechnung möglich.";
            // Neither a prognosis date nor a birth date is set, and the fixed message is expected
            // as the first entry.
            Assert.Equal(keine, new OnlineRechnerPersoenlicheDaten().Berechnen(new Fall3P_VI { Kunde = new Erwachsener3P_VI() }).Liste[0].Content);

            var rentner = new Fall3P_VI
            {
                Prognosedatum = new DateTime(2025, 1, 1),
                Kunde = new Erwachsener3P_VI
                {
                    Geburtsdatum = new DateTime(1950, 1, 1),
                    NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_VI { Nettoerwerbseinkommen = 2000 }
                }
            };
            // Born in 1950, the customer is 75 at the prognosis date and already past 67, so a
            // single entry with the same message is expected.
            var liste = new OnlineRechnerPersoenlicheDaten().Berechnen(rentner).Liste;
            Assert.Single(liste);
            Assert.Equal(keine, liste[0].Content);
        }
    }
}
