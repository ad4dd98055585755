using System;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The reports of the building-savings and the prepayment-penalty calculators, printed as the
    /// program prints them.
    /// </summary>
    public class FinanzierungDruckTests
    {
        [Fact]
        public void BausparDruckZeigtDasGuthabenBeiZuteilung()
        {
            var daten = new Daten();
            BausparRechnerEingaben e = daten.BausparRechner.Berechnung1.Eingaben;
            e.Bausparsumme = 30000;
            e.Sparbeitrag = 100;
            e.ErsteSparrate = new DateTime(2024, 1, 1);
            e.SparDauer = new Alter(10);
            e.GuthabenZinssatz = 0;
            e.AbschlussgebuehrInEuro = 0;
            e.KontofuehrungeGebuehr = 0;
            e.DarlehensZinssatz = 2;
            e.DarlehensRate = 200;
            daten.BausparRechner.CloneBerechnung1();

            string text = DruckText.Drucke(new bauspar_print_object(), daten);

            Assert.Contains("Bausparrechner", text);
            // 120 monthly rates of 100 € without interest or fees.
            Assert.Contains("Guthaben bei Zuteilung " + DruckText.Euro(12000), text);
            // Loan 30,000 − 12,000 = 18,000 € from the allocation (1 Dec 2033), 2 %, 200 € a month, the
            // first at once: 1 + (−ln(1 − 17,800 × 0.02/12 / 200) / ln(1 + 0.02/12) = 96.4 → 97) = 98 rates.
            Assert.Contains("Anzahl Darlehensraten 98 98 98", text);
            // The first rate falls in the allocation month, which the calculator hands the loan: no
            // interest yet, 200.00 € repaid.
            BausparRechnerTilgungsJahr ersteRate = daten.BausparRechner.Berechnung1.Ergebnisse.TilgungsJahre[0];
            Assert.Equal(new DateTime(2033, 12, 1), ersteRate.Datum);
            Assert.Equal(0.00, ersteRate.Zinsen, 2);
            Assert.Equal(200.00, ersteRate.Tilgung, 2);
            Assert.Equal(-17800.00, ersteRate.Saldo, 2);
        }

        [Fact]
        public void BausparTilgungsplanZeigtJedeRateEinmal()
        {
            var daten = new Daten();
            BausparRechnerEingaben e = daten.BausparRechner.Berechnung1.Eingaben;
            e.Bausparsumme = 50000;
            e.Sparbeitrag = 200;
            e.ErsteSparrate = new DateTime(2025, 1, 1);
            e.SparDauer = new Alter(7);
            e.GuthabenZinssatz = 0.5;
            e.AbschlussgebuehrInEuro = 500;
            e.KontofuehrungeGebuehr = 12;
            e.DarlehensZinssatz = 2.5;
            e.DarlehensGebuehr = 2;
            e.DarlehensRate = 300;

            // As the calculator's screen computes it.
            daten.BausparRechner.Berechnen();

            BausparRechnerErgebnisse r = daten.BausparRechner.Berechnung1.Ergebnisse;
            // Balance at the allocation (Dec 2031, after the 12 € yearly account fee) 16,490.17 €: loan (50,000 − 16,490.17) × 1.02 =
            // 34,180.03 €. Checked by hand month by month (interest 2.5 %/12 rounded to the cent,
            // 300 € a month from the allocation month, the first without interest): 130 rates, the
            // last 266.66 + 0.56 = 267.22 € in Sep 2042.
            Assert.Equal(130, r.TilgungsJahre.Count);
            Assert.Equal(new DateTime(2031, 12, 1), r.TilgungsJahre[0].Datum);
            Assert.Equal(300, r.TilgungsJahre[0].Rate, 2);
            Assert.Equal(new DateTime(2042, 9, 1), r.TilgungsJahre[129].Datum);
            Assert.Equal(267.22, r.TilgungsJahre[129].Rate, 2);
            Assert.Equal(130, r.AnzahlDarlehensRaten);
            Assert.Equal(34180.03, r.TilgungsJahreSumme.Tilgung, 2);
        }

        [Fact]
        public void WohnungsbaupraemieGiltFuerDieSparbeitraegeDesJahres()
        {
            var daten = new Daten();
            BausparRechnerEingaben e = daten.BausparRechner.Berechnung1.Eingaben;
            e.Bausparsumme = 30000;
            e.Sparbeitrag = 100;
            e.ErsteSparrate = new DateTime(2025, 1, 1);
            e.SparDauer = new Alter(2);
            e.GuthabenZinssatz = 0;
            e.AbschlussgebuehrInEuro = 0;
            e.KontofuehrungeGebuehr = 0;
            e.DarlehensZinssatz = 2;
            e.DarlehensRate = 200;
            e.Wohnungsbaupraemie = true;
            e.zuVersteuerndesEinkommen = 20000;

            daten.BausparRechner.Berechnen();

            // 1,200 € a year, capped at 512 € for a single saver: 8.8 % gives 45.06 € on the
            // December row, nothing in the other months.
            BausparRechnerErgebnisse r = daten.BausparRechner.Berechnung1.Ergebnisse;
            Assert.Equal(0, r.AnsparJahre[10].Praemie, 2);
            Assert.Equal(45.06, r.AnsparJahre[11].Praemie, 2);
            Assert.Equal(2 * 45.06, r.AnsparJahreSumme.Praemie, 2);
        }

        [Fact]
        public void BausparKopieRechnetFuerSich()
        {
            var rechner = new BausparRechnerGesamt();
            rechner.Berechnung1.Eingaben.Bausparsumme = 30000;
            BausparRechnerGesamt kopie = rechner.DeepCopy();

            kopie.Berechnung1.Eingaben.Bausparsumme = 50000;
            kopie.Berechnen();

            Assert.Equal(30000, rechner.Berechnung1.Eingaben.Bausparsumme);
            Assert.Null(rechner.Ergebnisse.Fazit);
        }

        [Fact]
        public void VorfaelligkeitDruckZeigtRestlaufzeitUndTilgungsplan()
        {
            var daten = new Daten();
            // The example: 150,000 € owed, 3.95 %, 1,000 € a month.
            daten.Vorfaelligkeitsrechner.SetzeBeispiel();

            string text = DruckText.Drucke(new vorfälligkeitsrechner_print_object(), daten);

            Assert.Contains("Vorfälligkeitsentschädigung", text);
            // Paid off 8 years after the payout, fixed rate until 15 years after it: 84 months.
            Assert.Contains("Restlaufzeit in Monaten 84", text);
            // First rate after the payoff: 150,000 × 3.95 % / 12 = 493.75 € interest.
            Assert.Contains("Rate " + DruckText.Euro(1000) + " € " + DruckText.Euro(493.75) + " €", text);
        }

        [Fact]
        public void ZinswaageDruckZeigtDieGleicheRateBeiderVarianten()
        {
            var daten = new Daten();
            ZinswaageEingaben e = daten.Zinswaage;
            e.Darlehen = 100000;
            e.SollZinssatz1 = 5;
            e.TilgungSatz1 = 2;
            e.SollZinssatz2 = 4.5;

            string text = DruckText.Drucke(new zinswaage_print_object(), daten);

            // 7 % of 100,000 a year in both variants: 583.33 € a month; variant 2 repays
            // 5 + 2 - 4.5 = 2.5 % at first.
            Assert.Contains("mtl. Rate " + DruckText.Euro(583.33) + " € " + DruckText.Euro(583.33), text);
            Assert.Contains((2.5).toProzentString(), text);
        }
    }
}
