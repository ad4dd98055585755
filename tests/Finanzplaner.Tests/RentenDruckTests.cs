using System;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The reports of the statutory pension, civil-service pension, survivors' pension and
    /// statutory-tables calculators, each made by pdf_generator from its print object as "Drucken"
    /// does, written to PDF and read back.
    /// </summary>
    public class RentenDruckTests
    {
        private static string Drucken(print_object po, Daten daten)
        {
            DWrapper dw = new pdf_generator(null).print_pdf_NEU(po, daten, new Einstellungen(), null);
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

        private static Daten Angestellter()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Vorname = "Max";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1980, 1, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt = 2500;
            return new Daten { Fall = fall };
        }

        [Fact]
        public void PensionCheckPrintsTheProjectedPension()
        {
            Daten daten = Angestellter();
            daten.Fall.Kunde.Rentenangaben.Rente_gem_BfA_Auskunft = 1500;
            daten.Fall.Kunde.Rentenangaben.AngenommeneRentensteigerung = 1.5;
            string text = Drucken(new rentencheck_print_object(), daten);

            Assert.Contains("Altersrentencheck", text);
            // 23 years at 2 %: 1,500 x 1.02^23 = 2,365.35, rounded down to full 10 €.
            Assert.Contains("2.360,00", text);
        }

        [Fact]
        public void CivilServantsPensionPrintsTheCappedPension()
        {
            Daten daten = Angestellter();
            Erwachsener kunde = daten.Fall.Kunde;
            kunde.Berufsgruppe = eBerufsgruppe.Beamter;
            kunde.Gehaltsangaben.Bruttogehalt = 5000;
            kunde.Gehaltsangaben.BeamtenStatus = eBeamtenStatus.aufLebenszeit;
            kunde.Rentenangaben.Eintritt_in_das_Berufsleben = new DateTime(2004, 1, 1);
            string text = Drucken(new pensionsrechner_print_object(), daten);

            Assert.Contains("Pensions-Rechner", text);
            // 43 years of service exceed the cap: 5,000 x 71.75 % = 3,587.50.
            Assert.Contains("3.587,50", text);
            // Born 1.1.1980, in service from 1.1.2004: aged 24.
            Assert.Contains("= 24 Jahre", text);
        }

        [Fact]
        public void SurvivorsPensionPrintsTheIncomeAllowance()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.verheiratet, Prognosedatum = new DateTime(2024, 1, 1), Hochzeitsdatum = new DateTime(2010, 5, 1) };
            foreach (var p in new[] { Tuple.Create(fall.Kunde, new DateTime(1985, 3, 1), 3000.0, 2000.0), Tuple.Create(fall.Partner, new DateTime(1983, 6, 1), 4000.0, 2600.0) })
            {
                p.Item1.Geburtsdatum = p.Item2;
                p.Item1.Berufsgruppe = eBerufsgruppe.Angestellter;
                p.Item1.Gehaltsangaben.Bruttogehalt = p.Item3;
                p.Item1.Gehaltsangaben.AbweichendesNettogehalt = p.Item4;
            }
            fall.Kinder.Liste.Add(new Kind { Geburtsdatum = new DateTime(2015, 4, 1), Zuordnung = eZuordnung.Beide, Aktiv = true });

            string text = Drucken(new witwenrenten_print_object(), new Daten { Fall = fall });

            Assert.Contains("Hinterbliebenenvorsorge", text);
            // The survivor's income (3,000 € gross less the 40 % flat deduction = 1,800 €) above the allowance with one
            // child at Rentenwert 37.60 € ((26.4 + 5.6) x 37.60 = 1,203.20 €) cuts the pension by 40 %:
            // (1,800 - 1,203.20) x 0.4 = 238.72.
            Assert.Contains("238,72", text);
            // The monthly gross pay of both, as the program works it out from the salary entered.
            Assert.Contains("Bruttoeinkommen 3.000,00 € 4.000,00 €", text);
        }

        [Fact]
        public void SurvivorsPensionOfAnUnmarriedCouplePrintsTheAssignedPersonOnce()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.eheaehnlicheGemeinschaft, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Zuordnungen.EinzelrechnerZuordnung = eZuordnung.Partner;
            foreach (var p in new[] { Tuple.Create(fall.Kunde, new DateTime(1985, 3, 1), 3000.0), Tuple.Create(fall.Partner, new DateTime(1983, 6, 1), 4000.0) })
            {
                p.Item1.Geburtsdatum = p.Item2;
                p.Item1.Berufsgruppe = eBerufsgruppe.Angestellter;
                p.Item1.Gehaltsangaben.Bruttogehalt = p.Item3;
            }
            var po = new witwenrenten_print_object();
            print_object.uncheck_rec(po.PrintArgsList);
            foreach (print_args_entry eintrag in po.PrintArgsList)
                eintrag.selected = eintrag.description == witwenrenten_print_object._print_berechnung_str || eintrag.description == witwenrenten_print_object._print_kunde_partner_str;

            string text = Drucken(po, new Daten { Fall = fall });

            // Not married: "Kunde und Partner drucken" does not apply, the assigned person's calculation is printed once.
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(text, "Betrachtung im Jahr").Count);
        }

        [Fact]
        public void KvdrPrintsWhichIncomesAreLiable()
        {
            string text = Drucken(new kvdr_print_object(), Angestellter());

            Assert.Contains("Beitragspflicht zur KVdR", text);
            Assert.Contains("Renten aus der bAV", text);
        }

        [Fact]
        public void SocialInsuranceFiguresPrintThePublishedCeiling()
        {
            Daten daten = Angestellter();
            daten.SVRechengroessen.Jahr = 2023;
            daten.SVRechengroessen.Vergleichsjahr = 2024;

            string text = Drucken(new svrechengrössen_print_object(), daten);

            Assert.Contains("SV-Rechengrößen", text);
            // Published pension-insurance ceiling West 2024: 90,600 € a year.
            Assert.Contains("90.600", text);
        }

        [Fact]
        public void SeizureProtectionPrintsTheChartAndTheLaw()
        {
            string text = Drucken(new pfaendungsschutz_print_object(), Angestellter());

            Assert.Contains("§ 851c ZPO", text.Replace("§ 851c ZPO)", "§ 851c ZPO"));
            Assert.Contains("Gesetzestext", text);
        }

        [Fact]
        public void PensionForecastPrintsThePensionValueAndTheComputedPension()
        {
            Daten daten = Angestellter();
            Erwachsener kunde = daten.Fall.Kunde;
            kunde.Rentenangaben.AngenommeneRentensteigerung = 1;
            Rentenberechnung rechner = new Rentenberechnung(daten.Fall) { Zuordnung = eZuordnung.Kunde };
            rechner.Berechnen(false, -1, true, true, eBerechnungsmodus.Auswertung);

            string text = Drucken(new rentenprognose_print_object(), daten);

            Assert.Contains("Rentenprognose", text);
            // The pension value of the first half of 2024 (37.60 €) and the formula's result.
            Assert.Contains("37,60", text);
            Assert.Contains(rechner.Ergebnis.AltersRente.toEuroString().Split(' ')[0], text);
        }

        [Fact]
        public void DisabilityPensionPrintsTheFullPensionAfterTheCappedDeduction()
        {
            Daten daten = Angestellter();
            Erwachsener kunde = daten.Fall.Kunde;
            kunde.Gehaltsangaben.AbweichendesNettogehalt = 2600;
            ErwerbsminderungsRente rechner = new ErwerbsminderungsRente(daten.Fall) { Zuordnung = eZuordnung.Kunde };
            rechner.Berechnen(true, true, true);

            string text = Drucken(new erwerbsminderung_print_object(), daten);

            Assert.Contains("Rentenprognose Erwerbsminderungsrente", text);
            // 21 years before 65: the full pension is the pension with the added period less 10.8 %.
            Assert.Contains(Math.Round(rechner.Ergebnis.Rente_Zurechnungszeit * 0.892, 2).toEuroString().Split(' ')[0], text);
        }

        [Fact]
        public void PayTablePrintsTheShippedFederalTable()
        {
            string text = Drucken(new besoldungs_print_object(), Angestellter());

            Assert.Contains("Besoldungsordnung A", text);
            // A 13, step 12, from 01.08.2004: 3,920.58 € (Anlage IV BBesG, BBVAnpG 2003/2004).
            Assert.Contains("3.920,58", text);
        }

        [Fact]
        public void LifeExpectancyPrintsTheAgeReachedByTheTable()
        {
            Daten daten = Angestellter();
            daten.Fall.Prognosedatum = new DateTime(2001, 1, 1);
            daten.Fall.Kunde.Geburtsdatum = new DateTime(2000, 1, 1);

            string text = Drucken(new lebenserwartung_print_object(), daten);

            Assert.Contains("Unisex-Tafel", text);
            // The unisex row at 1 (2001), the same for men and women: Daten/Sterbetafeln/Unisex.csv gives a remaining
            // life of 82.685 years at 1 (0.5 + the sum of the chances to survive to each later age, summed once by a
            // script over the table's rows) = 992 months, so age 83 years 8 months reached on average.
            string alter = new AlterErgebnis(83, 8).ToString();
            Assert.Contains("1 2001 " + alter + " " + alter, text);
        }

        [Fact]
        public void PopulationPyramidPrintsTheChosenYear()
        {
            Daten daten = Angestellter();
            daten.Bevoelkerungspyramide.Jahr = 2030;

            string text = Drucken(new bevölkerungspyramide_print_object(), daten);

            Assert.Contains("Bevölkerungspyramide 2030", text);
            Assert.Contains("Verhältnis Erwerbsalter / Rentenalter", text);
        }

        [Fact]
        public void IncomeDevelopmentPrintsTheTaxHistory()
        {
            string text = Drucken(new einkommensentwicklung_print_object(), Angestellter());

            Assert.Contains("Kalte Progression", text);
            // 2024: the 42 % rate from 66,761 € (§ 32a EStG as amended in December 2024) against
            // the provisional average earnings of 45,358 € (Anlage 1 SGB VI): 1.5 times.
            Assert.Contains("66.761 €", text);
            Assert.Contains("45.358 €", text);
        }
    }
}
