/*
 * Tests the calculator for a pension fund (Versorgungswerk) contribution and its alternatives.
 * Eingaben builds a fresh case and inputs for one payout form, and Rechner hands both to
 * VersorgungswerkRente. Each test may change rechner.Eingaben, then calls Berechnen and checks
 * Ergebnisse: the deductible share and net cost per year, the capital account, withdrawals, life
 * and time annuities, the taxable income for a tax rate, the error for a mortality table without
 * values, and the printed text. The shared constant Verrentungskapital is the sum of the net costs
 * derived in the first test.
 */
using System;
using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Every test gets new objects from Eingaben, so a change to one test's inputs never reaches
    /// another.
    /// </summary>
    public class VersorgungswerkRenteTests
    {
        /// <summary>
        /// Ein Mitglied, am 1.1.2021 (Prognosedatum) 45 Jahre alt, zahlt 1.000 € im Monat; das
        /// Versorgungswerk sagt 2.000 € ab 62 und 2.400 € ab 67 zu. Steuersatz heute 40 %, im
        /// Ruhestand 20 % (die Grundwerte der Eingaben).
        /// </summary>
        private static Daten Eingaben(eAusstiegVersorgungswerkTyp form)
        {
            // Born 1.1.1976 and forecast on 1.1.2021, the member is exactly 45, so Jahre[0] is
            // 2021 and the contributions run 22 years until age 67 in 2043.
            var fall = new Fall(false) { Prognosedatum = new DateTime(2021, 1, 1) };
            fall.Kunde.Geburtsdatum = new DateTime(1976, 1, 1);
            // With eigeneVorgabe the months run up to BerechnungBisAlter, age 85; tests that need
            // a mortality table set LebenserwartungNach themselves.
            var eingaben = new VersorgungswerkRenteEingaben
            {
                BeitragVersorgungswerk = 1000,
                Renteab62 = 2000,
                Renteab67 = 2400,
                BerechneLeibrente = form,
                LebenserwartungNach = eSterbetafeln.eigeneVorgabe,
                BerechnungBisAlter = new Alter(85)
            };
            // Both the case and the inputs sit in one Daten, so the print test can pass it whole
            // to DruckText.Drucke.
            return new Daten { Fall = fall, AusstiegVersorgungswerk = eingaben };
        }

        /// <summary>Der Rechner, wie das Ansichtsmodell ihn anlegt: Fall und Eingaben der globalen Eingaben.</summary>
        private static VersorgungswerkRente Rechner(eAusstiegVersorgungswerkTyp form)
        {
            Daten daten = Eingaben(form);
            // The calculator gets the inputs object that Daten holds, so changes to
            // rechner.Eingaben after construction count at the next Berechnen.
            return new VersorgungswerkRente(daten.Fall, daten.AusstiegVersorgungswerk);
        }

        /// <summary>Nettoaufwand 7.584 + 7.488 + 20 × 7.200 € bei 0 % Rendite (siehe BeitraegeAbsetzbarUndKapitalkonto).</summary>
        private const double Verrentungskapital = 159072;

        [Fact]
        public void BeitraegeAbsetzbarUndKapitalkonto()
        {
            VersorgungswerkRente rechner = Rechner(eAusstiegVersorgungswerkTyp.Leibrente);
            // With DAV2004R the payout ends at the table's remaining life expectancy, 221 months
            // from 67, not at age 85: 264 + 221 = 485 months.
            rechner.Eingaben.LebenserwartungNach = eSterbetafeln.DAV2004R;
            // The capital account earns 3 % here. The other tests leave this input unset, and
            // their capital of 159,072 € is the plain sum of net costs.
            rechner.Eingaben.RenditeKapitalkonto = 3;

            rechner.Berechnen();
            VersorgungswerkRenteErgebnisse r = rechner.Ergebnisse;

            // An empty error list shows that DAV2004R has values, unlike Stat2010 below.
            Assert.Empty(r.FehlerListe);
            // 2021: 60 % + 2 × 16 = 92 % der 12.000 € absetzbar, Nettoaufwand 12.000 × (1 − 0,92 × 0,40) = 7.584 €.
            Assert.Equal(12000, r.Jahre[0].Bruttobeitrag, 6);
            Assert.Equal(92, r.Jahre[0].AnteilAbsetzbar, 6);
            Assert.Equal(7584, r.Jahre[0].Nettoaufwand, 6);
            // 2022: 94 %, 12.000 × (1 − 0,376) = 7.488 €; ab 2023 100 %, 12.000 × 0,6 = 7.200 €.
            Assert.Equal(94, r.Jahre[1].AnteilAbsetzbar, 6);
            Assert.Equal(7488, r.Jahre[1].Nettoaufwand, 6);
            Assert.Equal(100, r.Jahre[2].AnteilAbsetzbar, 6);
            Assert.Equal(7200, r.Jahre[2].Nettoaufwand, 6);
            // Kapitalkonto 2021: 632 € zu jedem Monatsbeginn, 3 % einfach im Jahr:
            // 632 × 0,03 / 12 × (12 + 11 + … + 1 = 78) = 123,24 € Zinsen, Saldo 7.707,24 €.
            Assert.Equal(123.24, r.Jahre[0].ZinsenKapitalKonto, 6);
            Assert.Equal(7707.24, r.Jahre[0].SaldoKapitalkonto, 6);
            // 2022: 7.707,24 × 0,03 + 624 × 0,03 / 12 × 78 = 231,2172 + 121,68 = 352,8972 €.
            Assert.Equal(7707.24 + 7488 + 352.8972, r.Jahre[1].SaldoKapitalkonto, 6);
            // Renten ab 1.1.2038 und 1.1.2043: Besteuerungsanteil 90 % und 92,5 %, netto
            // 2.000 × (1 − 0,9 × 0,2) = 1.640 € und 2.400 × (1 − 0,925 × 0,2) = 1.956 €.
            VersorgungswerkRenteErgebnisJahr januar2043 = r.Monate.Single(m => m.Jahr == 2043 && m.Monat == 1);
            Assert.Equal(1640, januar2043.NettoRenteAb62, 6);
            Assert.Equal(1956, januar2043.NettoRenteAb67, 6);
            Assert.Equal(0, januar2043.Bruttobeitrag);
            // Contribution months 1/2021 to 12/2042: 22 × 12 = 264.
            Assert.Equal(264, r.Monate.Count(m => m.Bruttobeitrag > 0));
            // Effektivzins: 12 × 632, 12 × 624 und 240 × 600 € Nettoaufwand gegen 221 Nettorenten zu 1.956 € von 1/2043
            // bis 5/2061 (DAV 2004 R, Mann mit 67: Restlebenserwartung 18,39 Jahre = 220,7 Monate, bis 85 J. 5 M.), jede
            // Zahlung zum Monatsersten, abgezinst über Tage / 365: 4,9826 % (IRR dieser 485 Zahlungen nachgerechnet).
            Assert.Equal(485, r.Monate.Count);
            Assert.Equal(4.9826, r.Effektivzins, 4);

            // Beiträge über dem Höchstbetrag: 3.000 € im Monat = 36.000 € im Jahr, 2021 absetzbar 92 % des Höchstbetrags
            // von 25.787 €: Anteil 92 × 25.787 / 36.000 = 65,90 %, Nettoaufwand 36.000 − 0,4 × 0,92 × 25.787 = 26.510,384 €.
            // Ohne Rente ab 62 nennt das Fazit nur die Rente ab 67.
            rechner.Eingaben.BeitragVersorgungswerk = 3000;
            // The same calculator is computed again, so Berechnen must replace the earlier
            // results; the test then reads Ergebnisse anew.
            rechner.Eingaben.Renteab62 = 0;
            rechner.Berechnen();
            r = rechner.Ergebnisse;
            // 92 × 25,787 / 36,000 = 65.90 %.
            Assert.Equal(92.0 * 25787 / 36000, r.Jahre[0].AnteilAbsetzbar, 6);
            Assert.Equal(26510.384, r.Jahre[0].Nettoaufwand, 6);
            // The summary uses the same toEuroString format as the expected text.
            Assert.Equal("Nettorente des Versorgungswerks ab 67: " + (1956.0).toEuroString() + " monatlich", r.Fazit12);
        }

        [Fact]
        public void KapitalkontoEntnimmtDieNettorente()
        {
            VersorgungswerkRente rechner = Rechner(eAusstiegVersorgungswerkTyp.Kapitalkonto);

            rechner.Berechnen();
            VersorgungswerkRenteErgebnisse r = rechner.Ergebnisse;

            // 7,584 + 7,488 + 20 × 7,200 = 159,072 €.
            Assert.Equal(Verrentungskapital, r.Verrentungskapital, 6);
            // Bis 85: Monate 1/2021 bis 12/2060 = 40 × 12 = 480, davon 22 × 12 = 264 Beitragsmonate und
            // 216 Entnahmen zu 1.956 € ab 1/2043.
            Assert.Equal(480, r.Monate.Count);
            // Index 264 is January 2043, the first month after the contributions, and the
            // withdrawal there equals the net pension from 67.
            Assert.Equal(1956, r.Monate[264].EntnahmeKapitalkonto, 6);
            // The expected end balance is 159,072 − 422,496 = −263,424 €, so withdrawals go on
            // after the capital is used up.
            Assert.Equal(159072 - 216 * 1956, r.KapitalKontoAmEndederLaufzeit, 6);
            // Nach 81 Entnahmen bleiben 636 €, die 82. (10/2049) reicht nicht mehr.
            Assert.Contains("10/2049", r.Fazit);
        }

        [Fact]
        public void LeibrenteVerrentetDasKapitalBisZurLebenserwartung()
        {
            VersorgungswerkRente rechner = Rechner(eAusstiegVersorgungswerkTyp.Leibrente);
            // The annuity rises by 2 % every 12 months.
            rechner.Eingaben.RentenDynamikLeibrente = 2;

            rechner.Berechnen();
            VersorgungswerkRenteErgebnisse r = rechner.Ergebnisse;

            // 216 Monate bei 0 %, alle 12 Monate 2 % mehr: 159.072 / (12 × (1,02^18 − 1) / 0,02).
            double rente = Verrentungskapital / (12 * (Math.Pow(1.02, 18) - 1) / 0.02);
            // LeibrenteBrutto is the first-year monthly amount; 18 yearly steps cover the 216
            // months from 67 to 85.
            Assert.Equal(rente, r.LeibrenteBrutto, 6);
            // Index 276 is January 2044, the first month of the second payout year.
            Assert.Equal(rente * 1.02, r.Monate[264 + 12].LeibrenteBrutto, 6);
            // Ertragsanteil mit 67: 17 %, netto × (1 − 0,17 × 0,2).
            Assert.Equal(17, r.ErtragsanteilLeibrente);
            Assert.Equal(rente * 0.966, r.LeibrenteNetto, 6);
            // The difference is measured against the fund's net pension from 67, 1,956 €.
            Assert.Equal(rente * 0.966 - 1956, r.Monate[264].LeibrenteDifferenz, 6);
            // The annuity uses up the capital exactly, so nothing is left at the end.
            Assert.Equal(0, r.KapitalKontoAmEndederLaufzeit);
        }

        [Fact]
        public void ZeitrenteLeertDasKontoInDerLaufzeit()
        {
            VersorgungswerkRente rechner = Rechner(eAusstiegVersorgungswerkTyp.Zeitrente);
            // Alter(10) stands here for a payout period of ten years.
            rechner.Eingaben.AuszahlungsdauerZeitrente = new Alter(10);

            rechner.Berechnen();
            VersorgungswerkRenteErgebnisse r = rechner.Ergebnisse;

            // 159.072 / 120 Monate = 1.325,60 €; Ertragsanteil 10 Jahre (§ 55 EStDV) 12 %, netto × (1 − 0,12 × 0,2).
            Assert.Equal(12, r.ErtragsanteilZeitrente);
            Assert.Equal(1325.6, r.LeibrenteBrutto, 6);
            Assert.Equal(1325.6 * 0.976, r.LeibrenteNetto, 6);
            // 120 months from 1/2043 end on 31.12.2052.
            Assert.Equal(new DateTime(2052, 12, 31), r.ZeitrenteBis);
            Assert.Equal(0, r.Jahre.Single(j => j.Jahr == 2052).SaldoKapitalkonto, 6);
            // After the term no annuity is paid.
            Assert.Equal(0, r.Jahre.Single(j => j.Jahr == 2053).LeibrenteBrutto);
        }

        [Fact]
        public void ZvEZumEingegebenenSteuersatzVon42Prozent()
        {
            Daten daten = Eingaben(eAusstiegVersorgungswerkTyp.Kapitalkonto);
            // Moving the forecast to 2024 brings in the 2024 tariff; the birth date stays, so the
            // member is 48.
            daten.Fall.Prognosedatum = new DateTime(2024, 1, 1);
            daten.AusstiegVersorgungswerk.SteuersatzSparphase = 42;
            var rechner = new VersorgungswerkRente(daten.Fall, daten.AusstiegVersorgungswerk);

            rechner.Berechnen();

            // Tarif 2024 ab 17.005 €: ((181,19 z + 2.397) z + 991,21) mit z = (zvE − 17.005) / 10.000, Grenzsteuersatz
            // (362,38 z + 2.397) / 100 % erreicht 42 % bei z = 1.803 / 362,38, zvE 66.759,40 €; der Euro von 66.759 auf
            // 66.760 € kostet also 42 %, der davor weniger. Nicht 277.825 € (Beginn der 45 %).
            Assert.Equal(66759, rechner.Ergebnisse.zvEHeute);
        }

        [Fact]
        public void SterbetafelOhneWerteWirdGemeldet()
        {
            VersorgungswerkRente rechner = Rechner(eAusstiegVersorgungswerkTyp.Leibrente);
            // Stat2010 has no values: the result is one error naming the table and no computed
            // years.
            rechner.Eingaben.LebenserwartungNach = eSterbetafeln.Stat2010;

            rechner.Berechnen();

            Assert.Contains("Stat2010", rechner.Ergebnisse.FehlerListe.Single().Text);
            Assert.Empty(rechner.Ergebnisse.Jahre);
        }

        [Fact]
        public void DruckZeigtNettoaufwandUndFazit()
        {
            // The print object comes from XmlData; with the Kapitalkonto form the text shows the
            // first year's net cost of 7,584 € and the month 10/2049 from the summary.
            string text = DruckText.Drucke(new XmlData().GetVersorgungswerkRentePO(), Eingaben(eAusstiegVersorgungswerkTyp.Kapitalkonto));

            Assert.Contains("Versorgungswerk", text);
            Assert.Contains(DruckText.Euro(7584), text);
            Assert.Contains("10/2049", text);
        }
    }
}
