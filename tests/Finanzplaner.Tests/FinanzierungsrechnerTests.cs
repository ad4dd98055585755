/*
 * Tests the loan calculator on one shared annuity loan: 100,000 at 3 % nominal interest with 2 %
 * initial repayment, monthly rates and monthly interest settlement, and a ten-year fixed-rate
 * period. Annuitaetendarlehen returns a fresh calculator that has not yet been run, so each test
 * can change the inputs before calling Berechnen and then read Ergebnis. The tests cover the
 * repayment plan, special repayments, handing the payments to the capital account calculator, and
 * a rate below the interest. They also check the first plan row as printed in a generated PDF and
 * read back with PdfPig.
 */
using System;
using Finanzplaner.Finanzierungsrechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class FinanzierungsrechnerTests
    {
        /// <summary>
        /// 100.000 € zu 3 % Sollzins mit 2 % anfänglicher Tilgung, monatliche Raten und
        /// Zinsabschlüsse ab Februar 2024, 10 Jahre Sollzinsbindung.
        /// </summary>
        internal static Finanzierungsrechner.Finanzierungsrechner Annuitaetendarlehen()
        {
            var rechner = new Finanzierungsrechner.Finanzierungsrechner();
            FinanzierungsRechnerEingaben e = rechner.Eingaben;
            e.Darlehen = 100000;
            e.SollZinssatz = 3;
            // In initial-repayment mode the rate is derived from the nominal rate plus the
            // repayment rate rather than given directly; the error test switches to a fixed
            // annuity instead.
            e.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnfaenglicheTilgung;
            e.TilgungSatz = 2;
            e.Datum_Kapitalauszahlung = new DateTime(2024, 1, 1);
            e.Datum_erster_Ratenzahlung = new DateTime(2024, 2, 1);
            e.Datum_erster_Zinsabschluss = new DateTime(2024, 2, 1);
            e.Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
            e.Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
            // The ten-year fixed-rate period to which the ErgebnisseSollzinsbindung values refer;
            // 120 monthly rates fall inside it.
            e.Dauer_der_Sollzinsbindung = new Alter(10);
            return rechner;
        }

        /// <summary>
        /// Der Beispielausdruck (demoprinter_print_object) über pdf_generator druckt den
        /// Tilgungsplan des ersten Darlehens: erste Rate 100.000 × 3 % / 12 = 250,00 € Zinsen,
        /// 416,67 − 250,00 = 166,67 € Tilgung, Restschuld 99.833,33 €.
        /// </summary>
        [Fact]
        public void DemoDruckZeigtDenTilgungsplanDesErstenDarlehens()
        {
            var daten = new Data.Daten();
            // The default data may already hold loans; clearing them first makes the shared loan
            // the first and only one, which the demo print shows.
            daten.FinanzierungsmelreVo.Darlehen.Clear();
            daten.FinanzierungsmelreVo.Darlehen.Add(Annuitaetendarlehen());
            var po = new PDFGenerator.demoprinter_print_object();

            // Builds the drawing for the demo print object from the data; it becomes a PDF file
            // only when generate_pdf writes it below.
            DrawingWrapper.DWrapper dw = new PDFGenerator.pdf_generator(new Data.XmlData()).print_pdf_NEU(po, daten, new Data.Einstellungen(), null);

            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                dw.generate_pdf(file);
                using (var doc = UglyToad.PdfPig.PdfDocument.Open(file))
                {
                    // Deckblatt ist angehakt: der Inhalt beginnt auf Seite 2.
                    string text = string.Join(" ", System.Linq.Enumerable.Select(doc.GetPage(2).GetWords(), w => w.Text));
                    Assert.Contains("Demo Druck Überschrift", text);
                    // Interest, repayment and balance of the first rate appear as adjacent words
                    // in German format.
                    Assert.Contains("250,00 € 166,67 € 99.833,33 €", text);
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void TilgungsplanEinesAnnuitaetendarlehens()
        {
            var rechner = Annuitaetendarlehen();

            rechner.Berechnen();
            FinanzierungsRechnerErgebnis r = rechner.Ergebnis;

            // Rate = 100.000 × (3 % + 2 %) / 12; erste Rate: 250,00 € Zinsen, 166,67 € Tilgung.
            Assert.Equal(416.67, r.Annuitaet, 2);
            // Row 0 is the payout, and rates start at row 1.
            Assert.Equal("Auszahlung", r.Zahlungen[0].Bemerkung);
            Assert.Equal(250.00, r.Zahlungen[1].Zinsen, 2);
            Assert.Equal(166.67, r.Zahlungen[1].Tilgung, 2);
            Assert.Equal(99833.33, r.Zahlungen[1].Restkapital, 2);
            // Restschuld nach 120 Raten: K·q^120 − R·(q^120 − 1)/(q − 1) mit q = 1,0025, monatlich gerundet.
            Assert.Equal(76709.30, r.ErgebnisseSollzinsbindung.Restschuld, 2);
            // Over 120 rates, 120 × 416.67 = 50,000.40 is paid; 100,000 − 76,709.30 = 23,290.70 of
            // that is repayment, which leaves 26,709.70 as interest.
            Assert.Equal(26709.70, r.ErgebnisseSollzinsbindung.SummeZinszahlungen, 2);
            // Ohne Gebühren und Disagio: effektiv (1 + 0,03/12)^12 − 1 = 3,042 %.
            Assert.Equal(3.042, r.ErgebnisseSollzinsbindung.Effektivzins, 3);
            // n = −ln(1 − 250/416,67) / ln(1,0025) ≈ 366,97 → 367 Raten.
            Assert.Equal(367, r.Tatsaechliche_Laufzeit_in_Monaten);
            // After the last of the 367 rates nothing remains owed.
            Assert.Equal(0, r.ErgebnisseGesamt.Restschuld, 2);
        }

        [Fact]
        public void SondertilgungenVerkuerzenDieLaufzeit()
        {
            var rechner = Annuitaetendarlehen();
            // Ten yearly special repayments of 5,000, starting one year after the payout, 50,000
            // in total.
            rechner.Eingaben.AddItem(new FinanzierungsRechnerSondertilgung
            {
                Datum = new DateTime(2025, 1, 1),
                Zahlungsweise = eZahlungsweise.Jahr,
                AnzahlSondertilgungen = 10,
                Betrag = 5000
            });

            rechner.Berechnen();
            FinanzierungsRechnerErgebnis r = rechner.Ergebnis;

            Assert.Equal(50000, r.SummeSondertilgungen, 2);
            // They lower the balance at the end of the fixed period from 76,709.30 to 19,279.97
            // and the term from 367 to 170 months.
            Assert.Equal(19279.97, r.ErgebnisseSollzinsbindung.Restschuld, 2);
            Assert.Equal(170, r.Tatsaechliche_Laufzeit_in_Monaten);
        }

        [Fact]
        public void AnsKapitalkontoUebergebenErgibtDenEffektivzinsDesDarlehens()
        {
            var rechner = Annuitaetendarlehen();
            rechner.Berechnen();

            // CopyToKapitalkonto is called after Berechnen, because its positions are the
            // calculated payout and rates.
            var kapitalkonto = new Rechner.KapitalKontoRechner { Eingaben = rechner.CopyToKapitalkonto() };
            kapitalkonto.Berechnen();

            // Auszahlung, 367 Raten; (1 + 0,03/12)^12 − 1 = 3,042 % wie im Tilgungsplan.
            Assert.Equal(368, kapitalkonto.Eingaben.Zahlungspositionen.Count);
            // The 100,000 payout is the only deposit; the 367 rates make up the other positions.
            Assert.Equal(100000, kapitalkonto.Ergebnis.SummeEinzahlungen, 2);
            Assert.Equal(3.04, kapitalkonto.Ergebnis.Effektivzins, 2);
        }

        [Fact]
        public void RateUnterDenZinsenIstEinFehler()
        {
            var rechner = Annuitaetendarlehen();
            // A fixed annuity of 200 is below the first month's interest of 250, so the debt would
            // grow instead of shrinking.
            rechner.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnnuitaetischeTilgung;
            rechner.Eingaben.Annuitaet = 200;

            rechner.Berechnen();

            // The error is flagged and no plan is produced: the term is zero and there are no
            // payments.
            Assert.True(rechner.Ergebnis.HatFehlerRate);
            Assert.Equal(0, rechner.Ergebnis.Tatsaechliche_Laufzeit_in_Monaten);
            Assert.Empty(rechner.Ergebnis.Zahlungen);
        }
    }
}
