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
            daten.Fall.Kunde.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt = new DateTime(2047, 1, 1);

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
            kunde.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt = new DateTime(2047, 1, 1);
            kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt = new DateTime(2047, 1, 1);

            string text = Drucken(new pensionsrechner_print_object(), daten);

            Assert.Contains("Pensions-Rechner", text);
            // 43 years of service exceed the cap: 5,000 x 71.75 % = 3,587.50.
            Assert.Contains("3.587,50", text);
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
                p.Item1.Gehaltsangaben.Ergebnisse.RV_pflichtigesJahresgehalt = p.Item3 * 12;
                p.Item1.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn = new AlterErgebnis(67, 0);
                p.Item1.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt = p.Item2.AddYears(67);
            }
            fall.Kinder.Liste.Add(new Kind { Geburtsdatum = new DateTime(2015, 4, 1), Zuordnung = eZuordnung.Beide, Aktiv = true });

            string text = Drucken(new witwenrenten_print_object(), new Daten { Fall = fall });

            Assert.Contains("Hinterbliebenenvorsorge", text);
            // Große Witwenrente with one child, Rentenwert 37.60 €: (26.4 + 5.6) x 37.60 = 1,203.20.
            Assert.Contains("1.203,20", text);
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
    }
}
