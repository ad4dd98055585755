/*
 * Renders the salary report to a temporary PDF and reads it back with PdfPig, either as one text
 * or page by page, so the tests can look for the employee, the calculated payout and the order of
 * the sections. Every render runs inside ImPro, which switches the static program edition to
 * PROfessional and restores the previous edition afterwards. Because this switch is global, the
 * tests share a collection that turns off parallel runs. The print object is emptied first and
 * then gets only the sections a test names, so each PDF holds just what that test checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Reports;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Tests that switch the program edition run alone, so no other test sees the switched edition.
    /// </summary>
    [CollectionDefinition("Programmedition", DisableParallelization = true)]
    public class ProgrammeditionCollection
    {
    }

    /// <summary>
    /// The salary report rendered to PDF and read back (the payslip section with the employee's
    /// birth date and the payout the calculator computed), made in the PROfessional edition, the
    /// edition a build starts in. 4,000 € gross in June 2024, tax class 1.
    /// </summary>
    [Collection("Programmedition")]
    public class GehaltsrechnerPdfTests
    {
        /// <summary>
        /// Builds a fresh case for an employee born 1 May 1980 in North Rhine-Westphalia with
        /// statutory health insurance and 4,000 € gross, forecast from June 2024.
        /// </summary>
        private static Daten Daten()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 6, 1) };
            fall.Kunde.Vorname = "Max";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1980, 5, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Bundesland = eBundesland.NordrheinWestfalen;
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            return new Daten { Fall = fall };
        }

        /// <summary>
        /// Unchecks every entry the print object starts with, then adds one selected entry per
        /// section name, so only the named sections are printed.
        /// </summary>
        private static gehaltsrechner_print_object PrintObject(params string[] abschnitte)
        {
            var po = new gehaltsrechner_print_object();
            print_object.uncheck_rec(po.PrintArgsList);
            foreach (string abschnitt in abschnitte)
                po.PrintArgsList.Add(new print_args_entry(abschnitt, true));
            return po;
        }

        /// <summary>
        /// The GUID file name keeps parallel or repeated runs from sharing a file, and the finally
        /// block deletes it even when rendering or reading throws. The text of all pages is joined
        /// word by word with spaces, so a search has to match words in their printed order.
        /// </summary>
        private static string Text(DWrapper dw, out int seiten)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                dw.generate_pdf(file);
                using (var doc = PdfDocument.Open(file))
                {
                    seiten = doc.NumberOfPages;
                    return string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Works like Text but returns one string per page, so a test can check on which page a
        /// section starts.
        /// </summary>
        private static List<string> Seiten(DWrapper dw)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                dw.generate_pdf(file);
                using (var doc = PdfDocument.Open(file))
                    return doc.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))).ToList();
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The try/finally puts the earlier edition back even when the callback throws. Without it,
        /// later tests would run in PROfessional.
        /// </summary>
        private static T ImPro<T>(Func<T> f)
        {
            eFPVersion vorher = Registrierung.FPVersionStatic;
            Registrierung.FPVersionStatic = eFPVersion.PROfessional;
            try
            {
                return f();
            }
            finally
            {
                Registrierung.FPVersionStatic = vorher;
            }
        }

        [Fact]
        public void PayslipPrintHoldsTheEmployeeAndTheComputedPayout()
        {
            string text = null;
            string auszahlung = null;
            // The callback returns 0 only because ImPro needs a result type; the real outputs are
            // captured in the outer variables.
            ImPro(() =>
            {
                Daten daten = Daten();
                var rechner = new GehaltsrechnerKomplett(daten.Fall) { Eingabe = daten.Gehaltsrechner };
                rechner.Berechnen(false);
                // Below the gross, so the figure looked for is the payout and not the gross again.
                Assert.True(rechner.Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag < 4000);
                auszahlung = rechner.Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag.toEuroString();
                // The report is rendered from a second, freshly built case rather than from the
                // calculator above, so the payout it prints must come from its own calculation.
                DWrapper dw = new SalaryReportWriter(Daten(), new Einstellungen()).Render(PrintObject("Aktuell"));
                text = Text(dw, out _);
                return 0;
            });

            Assert.Contains("Lohn-/Gehaltszettel", text);
            Assert.Contains(new DateTime(1980, 5, 1).ToShortDateString(), text);
            // Only the part before the first space is looked for, which is the figure without its
            // currency sign.
            Assert.Contains(auszahlung.Split(' ')[0], text);
        }

        [Fact]
        public void AdvisorSummaryDrawsTheOrderConfirmationNoticeAndGoesOnOnTheNextPage()
        {
            List<string> seiten = ImPro(() => Seiten(new SalaryReportWriter(Daten(), new Einstellungen()).Render(PrintObject("Unterlagen Berater"))));

            // FindIndex returns -1 when no page holds the word, which the next assertion rejects
            // for the notice.
            int hinweis = seiten.FindIndex(t => t.Contains("Auftragsbestätigung"));
            int tarif = seiten.FindIndex(t => t.Contains("Tarifgebundenheit"));
            Assert.True(hinweis >= 0);
            Assert.Contains("Beraterauszug", seiten[hinweis]);
            // The tariff section has to start exactly one page after the notice, not on the same
            // page and not later.
            Assert.Equal(hinweis + 1, tarif);
        }

        [Fact]
        public void ConsultationSummaryListsAnActiveComponentOnceUnderItsGroup()
        {
            string text = ImPro(() =>
            {
                Daten daten = Daten();
                // Switches on one salary component with 50 €, so the summary has exactly one
                // active component to list.
                daten.Fall.Kunde.LohnOptimierungen.WarenUndBezingutschein.Aktiv = true;
                daten.Fall.Kunde.LohnOptimierungen.WarenUndBezingutschein.Betrag = 50;
                return Text(new SalaryReportWriter(daten, new Einstellungen()).Render(PrintObject("Anlagen und Beratungsprotokoll")), out _);
            });

            Assert.Contains("Beratungsprotokoll / Zusammenfassung", text);
            // Counts the occurrences of the label in the whole PDF text: it must appear exactly
            // once, not once per group or page.
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(text, "MasterCard:").Count);
        }
    }
}
