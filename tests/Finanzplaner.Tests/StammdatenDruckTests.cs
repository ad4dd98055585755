/*
 * Tests that a married couple's master data reach the printed PDF through several print paths: the
 * tax-relief printer, the customer-management print through pdf_generator with its preselected
 * parts, and MasterDataPrinter drawing onto a prepared page with some parts switched off. Each
 * test builds the same couple, renders a DWrapper, and turns the PDF into one string of words. The
 * words are joined by single spaces in page order, so the assertions match phrases that run across
 * table cells and wrapped lines.
 */
using System;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Reports;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    public class StammdatenDruckTests
    {
        /// <summary>
        /// Renders the wrapper to a temporary PDF and reads back the words of every page. The
        /// finally block deletes the file even when generation or parsing throws, and it runs only
        /// after the using block has closed the document.
        /// </summary>
        private static string Text(DWrapper dw)
        {
            // The "N" format gives 32 hex digits without dashes, so each call gets its own file
            // name.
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

        /// <summary>
        /// Builds the shared case: a married couple, one active child, an e-mail address, a note
        /// and the forecast date 1 January 2024. The child's age in the printout is measured at
        /// that date.
        /// </summary>
        private static Fall Ehepaar()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.verheiratet, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Vorname = "Erika";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1980, 3, 15);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Kontaktdaten.EMail = "erika@example.org";
            fall.Partner.Vorname = "Max";
            fall.Partner.Nachname = "Mustermann";
            fall.Partner.Geburtsdatum = new DateTime(1978, 7, 1);
            Kind kind = fall.Kinder.AddItem();
            kind.Aktiv = true;
            kind.Vorname = "Lena";
            kind.Nachname = "Mustermann";
            kind.Geburtsdatum = new DateTime(2015, 5, 1);
            fall.Notizen = "Beratungstermin im Mai";
            return fall;
        }

        /// <summary>
        /// Der Steuerentlastungsrechner druckt vor seinem Ergebnis die Stammdaten des Ehepaars mit
        /// Kontaktdaten, Kindern und Notizen.
        /// </summary>
        [Fact]
        public void SteuerentlastungDrucktDieStammdaten()
        {
            // The printer takes Daten wrapping the case and default settings. Its document goes
            // through Text like every other path.
            string text = Text(new TaxReliefPrinter(new Daten { Fall = Ehepaar() }, new Einstellungen()).CreateDocument(false, true));

            Assert.Contains("Erika", text);
            Assert.Contains("Max", text);
            Assert.Contains("Lena", text);
            Assert.Contains("erika@example.org", text);
            Assert.Contains("Beratungstermin", text);
        }

        /// <summary>
        /// "Kundenverwaltung drucken" über pdf_generator, wie das Programm es aufruft: die
        /// Überschrift mit beiden Namen, die Stammdaten des Ehepaars und das Alter des Kindes am
        /// Prognosedatum (01.05.2015 bis 01.01.2024: 8 Jahre und 8 Monate).
        /// </summary>
        [Fact]
        public void KundenverwaltungDrucktDieStammdaten()
        {
            // The print object is used as created, so only its preselected parts are printed.
            var po = new Finanzplaner.PDFGenerator.kundenverwaltung_print_object();

            string text = Text(new Finanzplaner.PDFGenerator.pdf_generator(new XmlData()).print_pdf_NEU(po, new Daten { Fall = Ehepaar() }, new Einstellungen(), null));

            Assert.Contains("Stammdaten für Erika Mustermann und Max Mustermann", text);
            Assert.Contains("Lena Mustermann", text);
            Assert.Contains("(8 J. 8 M.)", text);
            Assert.Contains("erika@example.org", text);
            // Kein gewünschter Rentenbeginn erfasst: der Beginn der Regelaltersrente mit dem Alter, zu dem er gehört
            // (Erika, geboren 15.03.1980, wird 67 am 14.03.2047; Max, geboren 01.07.1978, am 30.06.2045).
            Assert.Contains("Rentenbeginn - 04.2047 (67 J. 0 M.) - 07.2045 (67 J. 0 M.)", text);
        }

        /// <summary>
        /// "Kundenverwaltung drucken" mit den vorgewählten Teilen druckt auch die Darlehensübersicht
        /// und den Tilgungsplan, die Altersvorsorgenübersicht, den Anhang (zu versteuerndes
        /// Einkommen, Einkommensentwicklung, Günstigerprüfung je Person, Ziele, Privatbilanz), das
        /// Nettoeinkommen und die Versicherungsübersichten.
        /// </summary>
        [Fact]
        public void KundenverwaltungDrucktAnhangDarlehenUndVersicherungen()
        {
            Fall fall = Ehepaar();
            // The forecast moves to 2025, so the loan, income and comparison tables asserted below
            // are for 2025.
            fall.Prognosedatum = new DateTime(2025, 1, 1);
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            // The loan comes from FinanzierungsrechnerTests. The figures asserted below are
            // 100,000 € at 3 % interest with a rate of 416.67 €.
            var darlehen = FinanzierungsrechnerTests.Annuitaetendarlehen();
            darlehen.Eingaben.Beschreibung = "Baufinanzierung";
            darlehen.Eingaben.Aktiv = true;
            fall.Darlehen.AddItem(darlehen);
            fall.Ziele.Liste.Add(new Ziel { Aktiv = true, Beschreibung = "Weltreise" });
            Vorsorge rente = fall.Vorsorgen.AddItem();
            rente.Aktiv = true;
            rente.Vorsorgeart = eVorsorgeart.PrivateRentenversicherung;
            // The contract belongs to the customer, which the overview prints as "Kunde" in the
            // person column.
            rente.Zuordnung = eZuordnung.Kunde;
            rente.Gesellschaft = "Muster Leben";
            rente.Beschreibung = "Privatrente";
            rente.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = new DateTime(2024, 1, 1);
            rente.ZahlungsstromEinzahlungsphase.EndZeitpunkt = new DateTime(2044, 12, 1);
            rente.ZahlungsstromEinzahlungsphase.Betrag = 100;
            // With the action set to alternative, the comparison table shows the offer company and
            // the alternative payment next to the existing contract.
            var hausrat = fall.SonstigeVersicherungen.AddItem(new SonstigeVersicherung(fall)
            {
                Aktiv = true, Versicherungssparte = eVersicherungssparte.Hausrat, Gesellschaft = "Muster AG",
                GesellschaftAlternative = "Beispiel AG", Aktion = eVersicherungAktion.alternative
            });
            hausrat.Einzahlung.BeginnZeitpunkt = new DateTime(2024, 1, 1);
            hausrat.Einzahlung.Betrag = 50;
            hausrat.EinzahlungAlternative.BeginnZeitpunkt = new DateTime(2024, 1, 1);
            hausrat.EinzahlungAlternative.Betrag = 40;
            var daten = new Daten { Fall = fall };
            // Vor der Auszahlung des Darlehens: die Bilanz hat keine Verbindlichkeit.
            daten.PrivatBilanz.BilanzDatum = new DateTime(2023, 6, 1);

            string text = DruckText.Drucke(new Finanzplaner.PDFGenerator.kundenverwaltung_print_object(), daten);

            // 100.000 € · (3 % + 2 %) / 12 = 416,67 € Rate; 2025 zwölf Raten: 12 · 416,67 = 5.000,04 €.
            Assert.Contains("Darlehensübersicht", text);
            Assert.Contains("Baufinanzierung 100.000,00 € 3,00 % 416,67 €", text);
            Assert.Contains("Tilgungsplan Baufinanzierung", text);
            // Twelve rates fall into 2025 because the forecast starts on 1 January 2025.
            Assert.Contains("2025 5.000,04 €", text);
            // 4.000 € Gehalt im Monat: 48.000 € im Jahr, abzüglich 1.230 € Arbeitnehmer-Pauschbetrag
            // 46.770 € Gesamtbetrag der Einkünfte.
            Assert.Contains("Ermittlung zu versteuerndes Einkommen 2025 Summe der Einkünfte aus den Einkunftsarten 48.000,00 € Gesamtbetrag der Einkünfte 46.770,00 €", text);
            // The monthly average and the yearly value: 4,000 € and 12 · 4,000 = 48,000 €.
            Assert.Contains("Ermittlung Nettoeinkommen 2025 ø-Monatswert Jahreswert Bruttoeinkünfte 4.000,00 € 48.000,00 €", text);
            Assert.Contains("Steuersätze", text);
            // A Günstigerprüfung is printed for each of the two persons, each under its own name.
            Assert.Contains("Günstigerprüfung 2025 Erika Mustermann: Neues Recht (AltEinkG)", text);
            Assert.Contains("Günstigerprüfung 2025 Max Mustermann: Neues Recht (AltEinkG)", text);
            Assert.Contains("Weltreise", text);
            // Die Zeile der Rentenversicherung (zweizeilige Zellen zeilenweise gelesen), 100 € monatlich
            // von 01.2024 bis 12.2044, und der Abschnitt im Inhaltsverzeichnis.
            Assert.Contains("Altersvorsorgenübersicht Art Gesellschaft / Beschreibung Person Beitrag Laufzeit Leistung Private Muster Leben Kunde 100,00 € 01.2024 - Rentenversicherung Privatrente monatlich 12.2044 (Kapitalgebunden)", text);
            // The table of contents entry is the heading, a dot leader, a space and a page number.
            Assert.Matches("Altersvorsorgenübersicht \\.+ \\d", text);
            Assert.Contains("Privatbilanz zum", text);
            // Hausrat 50 € monatlich, Angebot 40 €: 600 € und 480 € im Jahr, 120 € weniger.
            Assert.Contains("Vertragsübersicht", text);
            Assert.Contains("Angebotsvergleich 2025 Sparte Gesellschaft Angebot Beitrag Angebot Differenz Hausratversicherung Muster AG Beispiel AG 600,00 € 480,00 € -120,00 €", text);
            // With one contract, the totals equal its row: 600 €, 480 € and a difference of −120
            // €.
            Assert.Contains("Beiträge der bestehenden Verträge 600,00 € Beiträge nach den Angeboten 480,00 € Differenz -120,00 €", text);
        }

        /// <summary>
        /// Abgeschaltete Teile fehlen im Ausdruck; eine leere Liste druckt keine Tabelle.
        /// </summary>
        [Fact]
        public void AbgeschalteteTeileFehlen()
        {
            Fall fall = Ehepaar();
            // The options are built with positional flags, and then the contact data and notes are
            // switched off by name.
            var optionen = new Finanzplaner.PDFGenerator.stammdaten_bools(true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, false, true, true, true, false, true, true, true, false, true, true, true, true, true);
            optionen.print_kontaktdaten = false;
            optionen.print_notizen = false;
            var einstellungen = new Einstellungen();
            // The wrapper must be prepared and given a page before fill_page can draw onto it.
            var pdf = new Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived(einstellungen.Optionen, Finanzplaner.PDFGenerator.PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("Test", "Stammdaten");
            pdf.AddPage();

            // Drawing starts at the top border distance, and fill_page returns the y position
            // where its output ended.
            double y = new MasterDataPrinter().fill_page(fall, einstellungen, pdf, Finanzplaner.PDFGenerator.PdfConstants.distance_border_top, optionen, null);

            // A larger y than the start shows that something was drawn.
            Assert.True(y > Finanzplaner.PDFGenerator.PdfConstants.distance_border_top);
            string text = Text(pdf.getDrawingWrapper());
            Assert.Contains("Lena", text);
            // The heading is missing along with the e-mail, so the whole contact block is gone.
            Assert.DoesNotContain("Kontaktdaten", text);
            Assert.DoesNotContain("erika@example.org", text);
            Assert.DoesNotContain("Beratungstermin", text);
            // Weder Darlehen noch Immobilien erfasst: keine Tabelle dafür.
            Assert.DoesNotContain("Darlehen", text);
        }
    }
}
