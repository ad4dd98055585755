using System;
using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The reports of the LV Rechner, the life insurance QuickChecks, the AgSt calculator and PKV vs. GKV, printed
    /// as the program prints them.
    /// </summary>
    public class VersicherungDruckTests
    {
        private static Daten Kunde(DateTime prognose)
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = prognose };
            fall.Kunde.Vorname = "Max";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1980, 1, 1);
            return new Daten { Fall = fall };
        }

        /// <summary>10,000 € once for one year: 1.25 % before 2017 and 0.9 % after.</summary>
        private static Daten LvDaten()
        {
            Daten daten = Kunde(new DateTime(2016, 6, 1));
            daten.LVRechner2017.Einmalanlage = 10000;
            daten.LVRechner2017.Beitrag = 0;
            daten.LVRechner2017.Laufzeit = new Alter(1);
            return daten;
        }

        [Fact]
        public void Lv2017DruckZeigtDieAblaufleistungBeiBeidenGarantiezinsen()
        {
            // With its default sections, the bond-yield chart page included.
            string text = DruckText.Drucke(new lv2017_print_object(), LvDaten());

            Assert.Contains("Stammdaten", text);
            Assert.Contains("Umlaufrenditen", text);
            Assert.Contains(DruckText.Euro(10125), text);
            Assert.Contains(DruckText.Euro(10090), text);
        }

        /// <summary>Where the notice heading stands when the master data are not printed.</summary>
        private static double HinweisOhneStammdaten(bool notizen)
        {
            var po = new lv2017_print_object();
            foreach (print_args_entry e in po.PrintArgsList)
                if (e.description == lv2017_print_object._print_stammdaten_str || e.description == lv2017_print_object._print_notizen_str && !notizen)
                    e.selected = false;
            return DruckText.Woerter(po, LvDaten()).First(w => w.Text == "Wichtiger").BoundingBox.Top;
        }

        [Fact]
        public void Lv2017HinweisStehtBeiLeerenNotizenWieOhneNotizen()
        {
            // The empty note field opens no page, so the notice opens its own below the header.
            Assert.Equal(HinweisOhneStammdaten(false), HinweisOhneStammdaten(true), 3);
        }

        [Fact]
        public void Lv2012HatKeinenAusdruck()
        {
            // No calculator computes what the LV-Rechner 2012 print names; it is not printed as the 2017 comparison.
            Assert.Throws<NotSupportedException>(() => DruckText.Drucke(new lv2012_print_object(), LvDaten()));
        }

        [Fact]
        public void AgstDruckZeigtDieEingezahltenBeitraegeBeiderAnlagen()
        {
            Daten daten = Kunde(new DateTime(2025, 1, 1));
            AGStEingaben e = daten.AgstRechner;
            e.VergleichNach = eAGStBerechnungNach.Sparrate;
            e.Anlage_bis_Alter = 55;
            foreach (AGStVorgaben v in new[] { e.Fondsanlage, e.Fondspolice })
            {
                v.Sparrate = 100;
                v.Rendite = 0;
                v.Vermittlungskosten = 0;
                v.Ausgabekosten = 0;
                v.Verwaltungskosten = 0;
                v.AbschlussKosten = 0;
                v.TER = 0;
                v.SonstigeKosten = 0;
            }

            string text = DruckText.Drucke(new abgeltungssteuer_print_object(), daten);

            Assert.Contains("Fondsanlage", text);
            // Age 45 to 55: 120 rates of 100 € into each, without costs or growth.
            Assert.Contains("Eingezahlte Beiträge " + DruckText.Euro(12000) + " € " + DruckText.Euro(12000), text);
        }

        [Fact]
        public void AgstKopieHatEigeneAnlagen()
        {
            AGStEingaben e = new AGStEingaben();
            e.Fondsanlage.Sparrate = 100;
            AGStEingaben kopie = e.DeepCopy();
            int meldungenKopie = 0;
            kopie.PropertyChanged += (s, a) => meldungenKopie++;

            kopie.Fondsanlage.Sparrate = 50;

            Assert.Equal(100, e.Fondsanlage.Sparrate);
            Assert.Equal(1, meldungenKopie);
        }

        [Fact]
        public void PkvGkvDruckZeigtDenBeitragDerPrivatenKrankenversicherung()
        {
            Daten daten = Kunde(new DateTime(2025, 1, 1));
            daten.Fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            daten.Fall.Kunde.Gehaltsangaben.Bruttogehalt = 7000;
            daten.Fall.Kunde.PKVvsGKVEingaben.SetzeBeispiel();
            daten.Fall.Kunde.PKVvsGKVEingaben.Szenario2.PKVHeute = new KV(480, 120, 65);
            var po = new pkvvsgkv_print_object { ActualPlanungsJahr = 2025 };

            string text = DruckText.Drucke(po, daten);

            Assert.Contains("PKV vs. GKV im Jahr 2025", text);
            // 480 + 120 + 65 € a month in the private scenario, twelve months of 2025.
            Assert.Contains(DruckText.Euro(12 * 665), text);
            // The employee's employer subsidy: half of each premium, (480 + 120) / 2 + 65 / 2 = 332.50 € a month
            // (3,990 € a year), below the 2025 limits (5,512.50 × 8.55 % = 471.32 € KV, × 1.8 % = 99.23 € PV).
            Assert.Contains(DruckText.Euro(332.50) + " € Steuervorteil (Monat)", text);
        }

        [Fact]
        public void PkvGkvFazitNenntDasLetzteJahrDesVorteils()
        {
            Daten daten = Kunde(new DateTime(2025, 1, 1));
            daten.Fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            daten.Fall.Kunde.Gehaltsangaben.Bruttogehalt = 7000;
            daten.Fall.Kunde.PKVvsGKVEingaben.SetzeBeispiel();
            var rechner = new PKVvsGKV(daten.Fall);

            rechner.Berechnen();

            // The private scenario is cheaper in every working year up to 2046; from the pension
            // start at 67 in 2047 the statutory one is.
            Assert.Contains("zugunsten Szenario 2 bis zum Jahr 2046.", rechner.Ergebnisse.Fazit2);
        }

        [Fact]
        public void PkvGkvSzenarioKopieRechnetWieDasOriginal()
        {
            Daten daten = Kunde(new DateTime(2025, 1, 1));
            daten.Fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            daten.Fall.Kunde.Gehaltsangaben.Bruttogehalt = 7000;
            PKVvsGKVEingaben eingaben = daten.Fall.Kunde.PKVvsGKVEingaben;
            eingaben.SetzeBeispiel();
            eingaben.Szenario1.GKV_ZusatzbeitragProzent = 2.5;
            eingaben.Szenario2.CopyValues(eingaben.Szenario1);
            var rechner = new PKVvsGKV(daten.Fall);

            rechner.Berechnen();

            // Both scenarios now hold the same inputs, so no year shows a difference.
            Assert.All(rechner.Ergebnisse.Jahre, j => Assert.Equal(0, j.Differenz, 2));
        }

        [Fact]
        public void LvRechnerDruckZeigtBeitraegeUndAblaufleistung()
        {
            Daten daten = Kunde(new DateTime(2025, 1, 1));
            daten.Fall.Kunde.Geburtsdatum = new DateTime(1970, 1, 1);
            LVRechnerEingaben e = daten.Fall.Kunde.LVRechnerEingaben;
            e.Versicherungsbeginn = new DateTime(2010, 1, 1);
            e.Ablaufalter = new Alter(65);
            e.Beitrag = 100;
            e.Zahlungsweise = eZahlungsweise.Monat;
            e.LV_Rendite_nach_Kosten = 2;

            var woerter = DruckText.Woerter(new lvrechner_print_object(), daten);
            string text = string.Join(" ", woerter.Select(w => w.Text));

            Assert.Contains("LV-Rechner", text);
            // 2010 to the 65th birthday in 2035: 300 monthly premiums of 100 €.
            Assert.Contains(DruckText.Euro(30000), text);
            // The table's sum of the payments stands right-aligned under "Einzahlung / Auszahlung", not under "Rate".
            int summe = woerter.FindIndex(w => w.Text == "∑");
            Assert.Equal("€", woerter[summe + 2].Text);
            double rechts = woerter.Take(summe).Last(w => w.Text == "Auszahlung").BoundingBox.Right;
            Assert.InRange(woerter[summe + 2].BoundingBox.Right, rechts - 2, rechts + 2);
        }
    }
}
