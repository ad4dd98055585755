/*
 * Checks the rent-or-buy calculator. Rechner builds one fixed set of inputs, and each test changes
 * a few and calls Berechnen, which fills Ergebnis. The cases cover a given price with a loan,
 * equity above the whole investment, and a price derived from the affordable rate. They also cover
 * a rate that never repays, the sample inputs and the printed report.
 */
using System;
using System.Linq;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class MietenKaufenTests
    {
        /// <summary>
        /// 250.000 € Kaufpreis, 12,5 % Nebenkosten, 15.000 € sonstige Kosten, 25.000 € Eigenkapital,
        /// 2 % Sollzins mit 5 % anfänglicher Tilgung; 700 € Kaltmiete, 20 Jahre Mietzahlung.
        /// </summary>
        static MietenKaufen Rechner()
        {
            var rechner = new MietenKaufen();
            MietenKaufenEingaben e = rechner.Eingaben;
            // Prognosedatum sets the start from which the schedule and the rent increases are
            // counted.
            e.Prognosedatum = new DateTime(2025, 1, 1);
            e.ObjektpreisVorgeben = true;
            e.Kaufpreis = 250000;
            e.Nebenkosten = 12.5;
            e.SonstigeKosten = 15000;
            e.Eigenkapital = 25000;
            e.Sollzins = 2;
            e.Tilgungssatz = 5;
            e.Derzeitige_Kaltmiete = 700;
            e.Mietsteigerung = 1.5;
            e.Mietzahlungsdauer = 20;
            e.Instandhaltungskosten = 150;
            e.RenditeWiederanlage = 2;
            e.WertsteigerungObjekt = 1;
            return rechner;
        }

        [Fact]
        public void VergleichTilgtDasDarlehenUndBewertetBeideWege()
        {
            var rechner = Rechner();

            // Worked: 12.5 % of 250000 is 31250, so the investment is 296250 and the loan 296250 -
            // 25000 = 271250. The monthly rate is 2 % interest plus 5 % repayment a year: 271250 x
            // 0.07 / 12 ≈ 1582.29.
            rechner.Berechnen();
            MietenKaufenErgebnis r = rechner.Ergebnis;

            // 250.000 + 31.250 Nebenkosten + 15.000 sonstige Kosten - 25.000 Eigenkapital.
            Assert.Equal(296250, r.Gesamtinvestition, 2);
            Assert.Equal(271250, r.Fremdkapitalsumme, 2);
            Assert.Equal(271250 * 0.07 / 12, r.Kapitaldienst, 6);
            Assert.Equal(0, r.Tilgungsplan.Last().Restschuld, 2);
            Assert.Equal(r.Fremdkapitalsumme, r.TilgungFremdkapital, 2);
            // Die Tilgung dauert kürzer als 20 Jahre, gerechnet werden die 20 Jahre Miete.
            Assert.Equal(240, r.Monate.Count);
            Assert.Equal(string.Empty, r.WarnungRueckzahlungsdauer);
            Assert.Equal(700 * Math.Pow(1.015, 19), r.MieteNachSteigerung, 6);
            // Kostenvorteil is the buying total minus the renting total.
            Assert.Equal(r.SummeKaufen - r.SummeMieten, r.Kostenvorteil, 6);
            Assert.Equal(20, r.Anlage.Count);
        }

        [Fact]
        public void EigenkapitalUeberDerGesamtinvestitionWirdBeimKaufenAngelegt()
        {
            var rechner = Rechner();
            // 306250 is the investment of 296250 plus 10000, so no loan is needed; zero return
            // keeps the leftover at exactly 10000.
            rechner.Eingaben.Eigenkapital = 306250;
            rechner.Eingaben.RenditeWiederanlage = 0;

            rechner.Berechnen();
            MietenKaufenErgebnis r = rechner.Ergebnis;

            // Ohne Darlehen bleiben 10.000 € Eigenkapital übrig; bei 0 % Rendite zählen sie im
            // Kaufvermögen zusammen mit den ersparten Mieten abzüglich der Instandhaltung.
            Assert.Equal(0, r.Fremdkapitalsumme, 2);
            Assert.Equal(r.ObjektwertNachWertsteigerung + 10000 + r.SummeMietzahlungen - r.Instandhaltungskosten, r.SummeKaufen, 2);
        }

        [Fact]
        public void OhneObjektpreisTilgtDieRateDenErmitteltenPreisInDerMietdauer()
        {
            var rechner = Rechner();
            // Without a given price the calculator works backwards from the affordable rate to the
            // highest price.
            rechner.Eingaben.ObjektpreisVorgeben = false;
            rechner.Eingaben.MoeglicherSparbeitrag = 500;

            rechner.Berechnen();
            MietenKaufenErgebnis r = rechner.Ergebnis;

            // Rate = Kaltmiete + Sparbeitrag; sie tilgt das mögliche Darlehen in genau 20 Jahren.
            Assert.Equal(1200, r.Kapitaldienst, 6);
            Assert.Equal(240, r.Rückzahlungsdauer.MonateGesamt);
            // The investment is that price plus 12.5 % incidental costs plus the 15000 other
            // costs.
            Assert.Equal(r.MaximalerObjektpreis * 1.125 + 15000, r.Gesamtinvestition, 2);
        }

        [Fact]
        public void RateUnterDenZinsenTilgtNieUndWarnt()
        {
            var rechner = Rechner();
            // With no repayment and only 300 rent the loan is never paid off: both FehlerAnnuitaet
            // and the duration warning are set, and the month rows stop at 1200, that is 100
            // years.
            rechner.Eingaben.Tilgungssatz = 0;
            rechner.Eingaben.Derzeitige_Kaltmiete = 300;

            rechner.Berechnen();
            MietenKaufenErgebnis r = rechner.Ergebnis;

            Assert.NotEqual(string.Empty, r.FehlerAnnuitaet);
            Assert.NotEqual(string.Empty, r.WarnungRueckzahlungsdauer);
            Assert.Equal(1200, r.Monate.Count);
        }

        [Fact]
        public void BeispielSetztDieTilgungZurueck()
        {
            var rechner = Rechner();

            // SetzeBeispiel overwrites the inputs Rechner set, so the rate follows from the
            // sample's own rent and savings.
            rechner.SetzeBeispiel();
            rechner.Berechnen();

            // Das Beispiel gibt keine Tilgung vor: die Rate ist Kaltmiete + Sparbeitrag (700 + 500).
            Assert.Equal(1200, rechner.Ergebnis.Kapitaldienst, 6);
        }

        [Fact]
        public void DruckZeigtGesamtinvestitionUndTilgungsplan()
        {
            var rechner = Rechner();
            // The print reads the inputs from Daten.MietenOderKaufen and the case; Berechnen is
            // never called here, yet the text shows the Gesamtinvestition, so printing computes
            // from the inputs itself.
            var daten = new Finanzplaner.Data.Daten { Fall = new Finanzplaner.Kundenverwaltung.Fall(false) { Prognosedatum = new DateTime(2025, 1, 1) } };
            daten.MietenOderKaufen = rechner.Eingaben;

            // DruckText.Drucke renders the print object for these data as plain text for Contains
            // checks, and DruckText.Euro gives the matching currency format.
            string text = DruckText.Drucke(new Finanzplaner.PDFGenerator.mietenkaufen_print_object(), daten);

            Assert.Contains("Mieten oder Kaufen", text);
            // 250.000 + 31.250 Nebenkosten + 15.000 sonstige Kosten - 25.000 Eigenkapital.
            Assert.Contains("Gesamtinvestition " + DruckText.Euro(296250), text);
            Assert.Contains("Tilgungsplan", text);
            Assert.Contains("Kostenvergleich", text);
        }
    }
}
