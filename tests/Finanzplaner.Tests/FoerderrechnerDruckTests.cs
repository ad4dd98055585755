using System;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.BasisRente;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The printouts of the subsidised-pension calculators (Basis-Rente, Günstigerprüfung, Hinweis
    /// AEG, Förderanalyse, Netto-Renten-Rechner, Zulagenberechtigter Personenkreis) and of the loan
    /// calculator, each through pdf_generator as "Drucken" calls it, written to PDF and read back.
    /// </summary>
    public class FoerderrechnerDruckTests
    {
        private static string Drucke(print_object po, Daten daten)
        {
            DWrapper dw = new pdf_generator(new XmlData()).print_pdf_NEU(po, daten, new Einstellungen(), null);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                dw.generate_pdf(file);
                using (var doc = PdfDocument.Open(file))
                    return string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The amount as the PDF holds it, without the euro sign (a word of its own).</summary>
        private static string Betrag(double wert)
        {
            return wert.toEuroString().Split(' ')[0];
        }

        /// <summary>An employee born 1980 with 5,000 € gross a month, forecast from January 2024, retiring April 2047.</summary>
        private static Fall Angestellter()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Vorname = "Erika";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1980, 3, 15);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 5000;
            // The calculation ends as entered at 79 years 9 months: reached on 14.12.2059, so on 1.1.2060.
            fall.Kunde.Rentenangaben.Berechnung_bis = new Alter(79, 9);
            return fall;
        }

        [Fact]
        public void BasisRentePrintShowsTheFreeRoomAndTheContributionsTaxSaving()
        {
            Fall fall = Angestellter();
            fall.BasisRenteneingaben.Beitraege.Add(new BasisRenteBeitragJahr(2024, 5000));
            fall.BasisRenteneingaben.RenditeAnsparphase = 3;
            BasisRenteRechner rechner = new BasisRenteRechner(fall);
            rechner.Berechnen();

            string text = Drucke(new basisrenten_print_object(), new Daten { Fall = fall });

            Assert.Contains("Basis-Rente für", text);
            Assert.Contains("Mustermann", text);
            // Free room 2024: the maximum of 27,566 less the statutory contribution of 18.6 % on 60,000 (11,160).
            Assert.Equal(16406, rechner.Ergebnisse.Maximaler_Beitrag_fuer_neue_Basis_Rente, 0);
            Assert.Contains("16.406,00", text);
            // The year 2024 of the contribution course: 5,000 paid and its tax saving. zvE without it 60,000 - 1,230
            // (Arbeitnehmer-Pauschbetrag) - 36 (Sonderausgaben-Pauschbetrag) - 5,580 (the statutory contribution less
            // the employer share) = 53,154, with it 48,154; § 32a EStG 2024, (181.19 z + 2,397) z + 991.21 with
            // z = (zvE - 17,005) / 10,000: 12,023 - 10,215 = 1,808 (no Soli below 18,130, no church tax).
            Assert.Contains("5.000,00", text);
            Assert.Contains("1.808,00", text);
            // Comparison at 3 % a year during saving: the Basis-Rente annuitises the 5,000 paid, the private Leibrente
            // the net expense 5,000 - 1,808 = 3,192, each paid in January 2024 and compounded monthly for the 279
            // months up to the start in April 2047: 5,000 x 1.03^23.25 = 9,941.12 and 3,192 x 1.03^23.25 = 6,346.41;
            // taxable share from 2047 (82 % + 0.5 x 25 = 94.5 %, § 22 EStG) and the Ertragsanteil at 67 (17 %).
            Assert.Contains("mögliches Verrentungskapital 9.941,12 € 6.346,41", text);
            Assert.Contains("steuerpflichtiger Anteil der Rente " + (94.5).toProzentString() + " " + (17.0).toProzentString(), text);
        }

        [Fact]
        public void GuenstigerpruefungPrintShowsTheDeductibleAmountOfTheNewLaw()
        {
            Fall fall = Angestellter();
            fall.BasisRenteneingaben.Beitraege.Add(new BasisRenteBeitragJahr(2024, 5000));

            string text = Drucke(new günstigerprüfung_print_object(), new Daten { Fall = fall });

            Assert.Contains("Günstigerprüfung für das Jahr 2024", text);
            Assert.Contains("Neues Recht", text);
            // New law 2024: the statutory contribution of 18.6 % on 60,000 (11,160) and the Basis-Rente of 5,000 count
            // in full; less the tax-free employer share of 5,580 leaves 10,580 deductible (§ 10 Abs. 3 EStG).
            Assert.Contains("16.160,00", text);
            Assert.Contains("10.580,00", text);
        }

        [Fact]
        public void HinweisAEGPrintHoldsTheThreeOptions()
        {
            string text = Drucke(new hinweisaeg_print_object(), new Daten { Fall = Angestellter() });

            Assert.Contains("Hinweis AEG", text);
            Assert.Contains("Vergleich zum ersten Vertragsjahr", text);
            Assert.Contains("generellen Steuervorteils", text);
        }

        [Fact]
        public void FoerderanalysePrintShowsTheGrossBehindTheNetContribution()
        {
            Fall fall = Angestellter();
            fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand = 2500;
            fall.FoerderRechnerEingaben.ZusaetzlicherNettobeitrag = 100;
            FoerderAnalyseRechner rechner = new FoerderAnalyseRechner(fall) { Zuordnung = eZuordnung.Kunde };
            rechner.Berechnen(false);
            FoerderAnalyseRechnerErgebnisJahrDetail basisRente = rechner.Ergebnisse.JahreVergleichDS.BasisRente;

            string text = Drucke(new foerderanalyse_print_object(), new Daten { Fall = fall });

            Assert.Contains("Förderanalyse für", text);
            Assert.Contains("Beitragsvergleich monatlich", text);
            // 100 € net a month buy a Basis-Rente of about 158 € gross (tax saving at this salary).
            Assert.InRange(basisRente.Brutto, 135, 185);
            Assert.Contains(Betrag(basisRente.Brutto), text);
            Assert.Contains(Betrag(basisRente.Netto), text);
        }

        [Fact]
        public void NettoRentenPrintShowsTheChosenYearAndTheNewPension()
        {
            Fall fall = Angestellter();
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            fall.Inflationsrate = 2;
            fall.Vorsorgen.Liste.Add(new Vorsorge(fall, "DRV", eZuordnung.Kunde, 0, 0, eZahlungsweise.Monat, 0, new DateTime(2024, 1, 1), new DateTime(2047, 3, 1),
                1800, eZahlungsweise.Monat, 0, new DateTime(2047, 4, 1), new DateTime(2059, 12, 1), eVorsorgeart.GesetzlicheAltersrente, false));
            fall.NettoRentenEingabe.ActualPlanungsjahr = 2050;
            fall.NettoRentenEingabe.NeueRente1 = new Vorsorge(fall, "Privatrente", eZuordnung.Kunde, 0, 0, eZahlungsweise.Monat, 0, new DateTime(2024, 1, 1), new DateTime(2047, 3, 1),
                500, eZahlungsweise.Monat, 0, new DateTime(2047, 4, 1), new DateTime(2059, 12, 1), eVorsorgeart.PrivateRentenversicherung, false);
            InvestitionsRechner.InvestitionsRechner rechner = new InvestitionsRechner.InvestitionsRechner(fall);
            rechner.BerechnenNettoRente();
            NettoRentenRechnerErgebnisJahr rente1 = rechner.Ergebnis.NettoRentenRechnerErgebnisRente1.Auswertung;

            string text = Drucke(new nettorenten_print_object(), new Daten { Fall = fall });

            Assert.Contains("Auswertung für das Jahr 2050", text);
            Assert.Contains("Privatrente", text);
            // The new private pension of 500 adds less than 500 net: its taxable share is taxed.
            Assert.InRange(rente1.NettoNachSteuernSVMonatlich, 1, 499.99);
            Assert.Contains(Betrag(rente1.NettoNachSteuernSVMonatlich), text);
            Assert.Contains(Betrag(rechner.Ergebnis.NrErgebnisse.NettoNachSteuernSVMonatlich), text);
        }

        [Fact]
        public void PersonenkreisPrintShowsTheEligibleGroupsAndWhoIsDirectlyEntitled()
        {
            Fall fall = Angestellter();
            fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt = true;

            string text = Drucke(new childzpersonenkreis_print_object(), new Daten { Fall = fall });

            Assert.Contains("Zulagenberechtigter Personenkreis", text);
            // The groups of § 10a Abs. 1 and § 79 EStG, as RiesterTexte words them, stand above the persons.
            Assert.Contains("Unmittelbar zulageberechtigt (§ 79 Satz 1 i. V. m. § 10a Abs. 1 EStG)", text);
            Assert.Contains("gesetzlichen Rentenversicherung Pflichtversicherte (§ 10a Abs. 1 Satz 1 EStG)", text);
            Assert.Contains("Mittelbar zulageberechtigt (§ 79 Satz 2 EStG)", text);
            Assert.True(text.IndexOf("Mittelbar zulageberechtigt", StringComparison.Ordinal) < text.IndexOf("Mustermann", StringComparison.Ordinal));
            Assert.Contains("Mustermann", text);
            Assert.Contains("unmittelbar zulagenberechtigt Ja", text);
        }

        [Fact]
        public void FinanzierungsrechnerPrintShowsTheRateAndTheRemainingDebt()
        {
            Daten daten = new Daten { Fall = Angestellter() };
            var darlehen = new Finanzierungsrechner.Finanzierungsrechner();
            FinanzierungsRechnerEingaben e = darlehen.Eingaben;
            e.Beschreibung = "Hausbank";
            e.Darlehen = 100000;
            e.SollZinssatz = 3;
            e.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnfaenglicheTilgung;
            e.TilgungSatz = 2;
            e.Datum_Kapitalauszahlung = new DateTime(2024, 1, 1);
            e.Datum_erster_Ratenzahlung = new DateTime(2024, 2, 1);
            e.Datum_erster_Zinsabschluss = new DateTime(2024, 2, 1);
            e.Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
            e.Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
            e.Dauer_der_Sollzinsbindung = new Alter(10);
            daten.FinanzierungsmelreVo.Darlehen.Add(darlehen);
            var ausRate = new Finanzierungsrechner.Finanzierungsrechner();
            ausRate.Eingaben.Beschreibung = "Bausparkasse";
            ausRate.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.Darlehen;
            ausRate.Eingaben.Annuitaet = 1000;
            ausRate.Eingaben.Laufzeit_in_Monaten = 240;
            ausRate.Eingaben.SollZinssatz = 4;
            daten.FinanzierungsmelreVo.Darlehen.Add(ausRate);

            string text = Drucke(new finanzierungsmelrevo_print_object(), daten);

            Assert.Contains("Darlehensübersicht", text);
            Assert.Contains("Hausbank", text);
            // Rate = 100,000 × (3 % + 2 %) / 12 = 416.67; remaining debt after 120 rates 76,709.30 (K·q^120 − R·(q^120 − 1)/(q − 1), q = 1.0025).
            Assert.Contains("416,67", text);
            Assert.Contains("76.709,30", text);
            // The loan computed from the rate: 1,000 × (1 − 1.003333^−240) / 0.003333 = 165,021.86 (q = 4 % / 12).
            Assert.Contains("Bausparkasse " + Betrag(165021.86), text);
            Assert.Contains("Darlehensbetrag " + Betrag(165021.86), text);
        }
    }
}
