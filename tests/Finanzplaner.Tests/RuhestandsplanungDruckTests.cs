/*
 * Builds retirement-planning cases, renders them into a PDF and checks the words read back from
 * it. The teaser and the display print are rendered by their own report classes, and the other
 * prints go through pdf_generator via Drucke. Drucke first unchecks every section of the print
 * object and then ticks only the named ones, so a test prints just those sections; with no names,
 * the print object's defaults stay. Text writes the resulting DWrapper to a temporary file, reads
 * its words with PdfPig and deletes the file afterwards. Fall gives one client with hand-checkable
 * figures; other tests reuse RuhestandsplanungTests.NeuerFall.
 */
using System;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Reports;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The retirement planning print and the retirement teaser, rendered to PDF and read back.
    /// </summary>
    public class RuhestandsplanungDruckTests
    {
        /// <summary>
        /// Returns every word of every page joined by single spaces, so assertions must match
        /// phrases as words separated by one space, such as "Jahresbetrachtung 2044".
        /// </summary>
        private static string Text(DWrapper dw)
        {
            // A GUID name gives each call its own file, so tests running in parallel do not write
            // to the same PDF.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                dw.generate_pdf(file);
                using (var doc = PdfDocument.Open(file))
                    return string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            }
            finally
            {
                // Runs even when generation or reading throws, so no temporary PDF is left behind.
                File.Delete(file);
            }
        }

        /// <summary>
        /// A single client born 1.1.1977, forecast 1.1.2024, pension at 67 in 2044, 2 % inflation,
        /// 2,000 € wanted in today's money and a statutory pension of 1,800 € a month.
        /// </summary>
        private static Fall Fall()
        {
            // Single status keeps the partner out of the figures; the 2 % inflation gives the
            // 1.02^20 factor checked in the teaser.
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1), Inflationsrate = 2 };
            fall.Kunde.Vorname = "Erika";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1977, 1, 1);
            fall.Kunde.Rentenangaben.GewuenschterRentenbeginn = new Alter(67);
            fall.Kunde.Rentenangaben.Berechnung_bis = new Alter(90);
            fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand = 2000;
            // Both returns at 0 % so the amounts in the prints can be recomputed by hand.
            fall.EingabenRuhestandsplanung.RenditeSparrate = 0;
            fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase = 0;
            // The only provision: a statutory pension of 1,800 € a month for the client, which is
            // what the need of 2,971.89 € is set against.
            var grv = new Vorsorge { Vorsorgeart = eVorsorgeart.GesetzlicheAltersrente, Zuordnung = eZuordnung.Kunde };
            grv.ZahlungsstromAuszahlungsphase.Betrag = 1800;
            grv.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;
            fall.Vorsorgen.Liste.Add(grv);
            return fall;
        }

        [Fact]
        public void TeaserPrintsTheNeedAtPensionStartAndTheInflationItGrewBy()
        {
            DWrapper dw = new RetirementTeaserReport(new Daten { Fall = Fall() }, new Einstellungen()).Render(new ruhestandsteaser_print_object());

            string text = Text(dw);
            Assert.Contains("Stammdaten", text);
            // 2,000 × 1.02^20 = 2,971.89 at the pension start, above the left bar.
            Assert.Contains("2.972", text);
            Assert.Contains("Inflation", text);
        }

        /// <summary>
        /// For a couple with the calculators assigned to the client (the default), the master data
        /// show the client's birth date, not the partner's.
        /// </summary>
        [Fact]
        public void TeaserOfACoupleShowsTheAssignedClient()
        {
            Fall fall = Fall();
            // Marrying the client brings the partner into the case; the partner's different birth
            // date lets the assertions tell the two apart.
            fall.Familienstand = eFamilienstand.verheiratet;
            fall.Partner.Vorname = "Max";
            fall.Partner.Nachname = "Mustermann";
            fall.Partner.Geburtsdatum = new DateTime(1980, 6, 15);

            string text = Text(new RetirementTeaserReport(new Daten { Fall = fall }, new Einstellungen()).Render(new ruhestandsteaser_print_object()));

            // Both dates are formatted the same way, so only which person's date appears decides
            // the outcome.
            Assert.Contains(new DateTime(1977, 1, 1).ToShortDateString(), text);
            Assert.DoesNotContain(new DateTime(1980, 6, 15).ToShortDateString(), text);
        }

        [Fact]
        public void DisplayPrintHoldsTheNeedChartTheBalanceListAndTheReviewOfThePensionStartYear()
        {
            Fall fall = Fall();
            // Occupation group and gross salary are set here only, for the display print; the
            // teaser tests leave them unset.
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            DWrapper dw = new RuhestandsdisplayPrinter(new Daten { Fall = fall }, new Einstellungen()).BuildRuhestandsdisplayPrint(new ruhestandsdisplay_print_object());

            string text = Text(dw);
            Assert.Contains("Rentenbedarf", text);
            Assert.Contains("Verlauf Entnahme", text);
            // With the default sections only the pension start year 2044 gets a year review; the
            // absence of 2030 shows the years between are not printed.
            Assert.Contains("Jahresbetrachtung 2044", text);
            Assert.DoesNotContain("Jahresbetrachtung 2030", text);
        }

        [Fact]
        public void DisplayPrintWithAllYearReviewsTickedPrintsTheYearsBetween()
        {
            // Ticks the year review together with the option for all year reviews, so 2030, a year
            // between, is printed as well.
            string text = Drucke(new ruhestandsdisplay_print_object(), RuhestandsplanungTests.NeuerFall(),
                ruhestandsdisplay_print_object._print_jahresbetrachtung_str, ruhestandsdisplay_print_object._print_alle_jahresbetrachtungen_str);

            Assert.Contains("Jahresbetrachtung 2030", text);
        }

        /// <summary>
        /// The print object with only the given sections checked, printed as the program prints
        /// it (through pdf_generator).
        /// </summary>
        internal static string Drucke(print_object po, Fall fall, params string[] abschnitte)
        {
            return Drucke(po, new Daten { Fall = fall }, abschnitte);
        }

        internal static string Drucke(print_object po, Daten daten, params string[] abschnitte)
        {
            // With no section names the print object keeps its own default selection.
            if (abschnitte.Length > 0)
            {
                // Clears the nested entries too; without this, sections checked by default would
                // be printed next to the requested ones.
                print_object.uncheck_rec(po.PrintArgsList);
                foreach (string abschnitt in abschnitte)
                    Markiere(po.PrintArgsList, abschnitt);
            }
            return Text(new pdf_generator(null).print_pdf_NEU(po, daten, new Einstellungen(), null));
        }

        /// <summary>
        /// Walks the whole tree and selects every entry whose description matches, at any depth and
        /// for each duplicate; entries whose args are null end the recursion.
        /// </summary>
        private static void Markiere(System.Collections.Generic.List<print_args_entry> liste, string abschnitt)
        {
            foreach (print_args_entry eintrag in liste)
            {
                if (eintrag.description == abschnitt)
                    eintrag.selected = true;
                if (eintrag.args != null)
                    Markiere(eintrag.args, abschnitt);
            }
        }

        [Fact]
        public void ExpenseComparisonPrintsTheCourseOfTheWayTheTitleNames()
        {
            Fall fall = RuhestandsplanungTests.NeuerFall();
            // Activates the life annuity with a gross contribution of 100 € a month, the figure
            // behind the 1,200 € per saving year.
            fall.SchichtenvergleichEingaben.Leibrente.Aktiv = true;
            fall.SchichtenvergleichEingaben.Leibrente.BruttoBeitrag = 100;
            fall.SchichtenvergleichEingaben.Leibrente.RenditeAnsparphase = 3;
            fall.SchichtenvergleichEingaben.Leibrente.RenditeEntnahmephase = 2;
            // This title is what the headings carry, giving "Gesamtverlauf Leibrente" and
            // "Ansparphase Leibrente".
            fall.EingabenRuhestandsplanung.TitelAusdruckAufwandsvergleich = "Leibrente";

            string text = Drucke(new aufwandsvergleich_print_object(), fall);

            Assert.Contains("Gesamtverlauf Leibrente", text);
            Assert.Contains("Ansparphase Leibrente", text);
            // 100 € a month paid in: 1,200 € in a full saving year.
            Assert.Contains("1.200,00", text);
        }

        [Fact]
        public void BalanceListPrintsTheMonthlyNeedOfEachYear()
        {
            string text = Drucke(new saldenliste_print_object(), RuhestandsplanungTests.NeuerFall());

            Assert.Contains("Verlauf Entnahme", text);
            // 2,500 € today, inflated by 2 % over 26 years up to 2050: 4,183.55 € a month.
            Assert.Contains("4.183,55", text);
        }

        [Fact]
        public void MonthlyBalancesPrintTheMonthTablesOfTheRelevantYearsOnly()
        {
            // Only the month tables and the relevant-years option are ticked, so no year review is
            // printed and only some years get a month table (2024 and 2047 but not 2030).
            string text = Drucke(new ruhestandsdisplay_ms_print_object(), RuhestandsplanungTests.NeuerFall(),
                ruhestandsdisplay_ms_print_object._print_monatstabelle_str, ruhestandsdisplay_ms_print_object._print_alleseiten_monat_relevante_jahre_str);

            Assert.Contains("Monatstabelle 2047", text);
            Assert.Contains("Monatstabelle 2024", text);
            Assert.DoesNotContain("Monatstabelle 2030", text);
            Assert.DoesNotContain("Jahresbetrachtung", text);
            Assert.Contains("Bruttoeinkünfte", text);
            // The need of the pension start year: 2,500 € inflated by 2 % over 23 years.
            Assert.Contains("3.942", text);
        }

        [Fact]
        public void NeedAndLiquidityListsTheActiveExpensesWithTheirSums()
        {
            Fall fall = Fall();
            // Rent is paid today at 900 € and goes on in retirement at 950 €, the only retirement
            // amount the sums below expect.
            fall.BedarfLiquiditaet.Zahlungen.Add(new BedarfLiquiditaetZahlung("Miete", 900, true) { BetragRuhestand = 950 });
            // The loan counts in today's 1,300 € but not in retirement.
            fall.BedarfLiquiditaet.Zahlungen.Add(new BedarfLiquiditaetZahlung("Kredit", 400, false));
            // Inactive, so the holiday appears neither in the list nor in either sum.
            fall.BedarfLiquiditaet.Zahlungen.Add(new BedarfLiquiditaetZahlung("Urlaub", 250, true) { BetragRuhestand = 300, Aktiv = false });

            string text = Drucke(new bedarfliquiditaet_print_object(), fall);

            Assert.Contains("Bedarf und Liquidität von Erika Mustermann", text);
            Assert.Contains("Miete", text);
            Assert.DoesNotContain("Urlaub", text);
            // Today 900 + 400 = 1,300 €; in retirement only the rent goes on, at 950 €.
            Assert.Contains("1.300,00", text);
            Assert.Contains("950,00", text);
        }
    }
}
