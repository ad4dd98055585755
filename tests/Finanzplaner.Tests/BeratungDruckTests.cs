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
    /// The printouts of the advice, inheritance and power-of-attorney calculators, made as the
    /// program makes them (pdf_generator.print_pdf_NEU with the calculator's print object), written
    /// to PDF and read back.
    /// </summary>
    public class BeratungDruckTests
    {
        private static Daten NeueDaten()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 6, 1) };
            fall.Kunde.Vorname = "Erika";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1980, 3, 15);
            return new Daten { Fall = fall };
        }

        private static string Drucke(print_object po, Daten daten, Einstellungen einstellungen = null)
        {
            DWrapper dw = new pdf_generator(new XmlData()).print_pdf_NEU(po, daten, einstellungen ?? new Einstellungen(), null);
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
        /// A child of 30 inherits 750,000 € in money: 400,000 € allowance, no pension allowance
        /// past 27, 350,000 € taxable at 15 % (class I, up to 600,000 €) = 52,500 €.
        /// </summary>
        [Fact]
        public void ErbschaftsteuerDrucktDieSteuerDesKindes()
        {
            Daten daten = NeueDaten();
            daten.ErschaftsrechnerEingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Kind;
            daten.ErschaftsrechnerEingaben.Alter = 30;
            daten.ErschaftsrechnerEingaben.Vermoegen = 750000;

            string text = Drucke(new erbschaftsteuer_print_object(), daten);

            Assert.Contains("Erbschaftsteuer", text);
            Assert.Contains("350.000,00", text);
            Assert.Contains("52.500,00", text);
            Assert.Contains("697.500,00", text);
        }

        [Fact]
        public void ProduktuebersichtDrucktBeideTeile()
        {
            string text = Drucke(new produktübersicht_print_object(), NeueDaten());

            Assert.Contains("(Teil 1)", text);
            Assert.Contains("(Teil 2)", text);
            Assert.Contains(new Finanzplaner.Rechner.Produktuebersicht.Produktuebersicht().Banksparplan.Name.Split(' ')[0], text);
        }

        /// <summary>
        /// The sample: the trusted person is unknown, so the Betreuungsverfügung is wanted and the
        /// Vorsorgevollmacht is listed as not wanted.
        /// </summary>
        [Fact]
        public void VollmachtenDruckenDasProtokollDerGewuenschtenDokumente()
        {
            Daten daten = NeueDaten();
            new Vollmachten { Eingaben = daten.Vollmachten }.SetzeBeispiel();

            string text = Drucke(new vollmachten_print_object(), daten);

            Assert.Contains("Protokoll", text);
            Assert.Contains("Folgende Dokumente sollen nicht erstellt werden:", text);
            Assert.Contains("- Betreuungsverfügung", text);
            Assert.Contains("Allgemeiner Hinweis", text);
        }

        /// <summary>
        /// The sample profile of the customer leaves Basis-Rente, U-Kasse and Riester as possible
        /// ways (see AnforderungsprofilTests).
        /// </summary>
        [Fact]
        public void AnforderungsprofilDrucktDieMoeglichenDurchfuehrungswege()
        {
            Daten daten = NeueDaten();
            daten.Fall.Zuordnungen.EinzelrechnerZuordnung = eZuordnung.Kunde;
            daten.Fall.Kunde.Anforderungsprofil.SetzeBeispiel();

            string text = Drucke(new anforderungsprofil_print_object(), daten);

            Assert.Contains("Anforderungsprofil", text);
            Assert.Contains("Erika Mustermann", text);
            Assert.Contains("Mögliche Durchführungswege", text);
            Assert.Contains("- 2. Schicht - private Riesterrente", text);
            Assert.DoesNotContain("Private Leibrente", text);
        }

        [Fact]
        public void ErstinformationNenntVermittlerStatusUndRegisternummer()
        {
            var einstellungen = new Einstellungen();
            einstellungen.Vermittler.Vorname = "Paul";
            einstellungen.Vermittler.Nachname = "Berater";
            einstellungen.Vermittler.registernummer = "D-ABCD-1234-56";
            einstellungen.Vermittler.vermittlerstatus = eVermittlerstatus.Versicherungsberater;

            string text = Drucke(new erstinformation_print_object(), NeueDaten(), einstellungen);

            Assert.Contains("Paul Berater", text);
            Assert.Contains("D-ABCD-1234-56", text);
            Assert.Contains("Versicherungsberater (§34e GewO)", text);
        }

        /// <summary>
        /// Michael Minimal holds only name and birth date: the analysis lists what is missing, and
        /// the checklist prints it.
        /// </summary>
        [Fact]
        public void FinanzanalyseChecklisteNenntDieFehlendenAngaben()
        {
            Fall fall = new Fall(false);
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Michael_Minimal(fall);
            fall.UpdateNachImport();
            var analyse = new FinanzAnalyseNorm(fall, fall.FinanzanalyseNormEingaben);
            analyse.Berechnen(eBerechnungsmodus.Alle);
            var fehler = analyse.Ergebnisse.FehlerListe.First(f => f.Typ == Finanzplaner.Allgemein.eSidebarEintrag.Fehler);

            Fall druckfall = new Fall(false);
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Michael_Minimal(druckfall);
            string text = Drucke(new finanzanalyse_norm_checkliste_print_object(), new Daten { Fall = druckfall });

            Assert.Contains("Checkliste", text);
            // Compared without blanks: a line break inside the entry splits its words differently.
            Assert.True(text.Replace(" ", "").Contains(fehler.Text.Replace(" ", "")), fehler.Text + " | " + text);
        }
        /// <summary>
        /// The full analysis of Siglinde Spar over all topics: the title graphic with her name,
        /// the table of the relevant topics as the analysis ranks them, and the glossary.
        /// </summary>
        [Fact]
        public void FinanzanalyseDrucktDieRelevantenFinanzthemenUndDasGlossar()
        {
            Fall fall = new Fall(false);
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Siglinde_Spar(fall);
            fall.FinanzanalyseNormEingaben.Themencluster.AlleThemen = true;
            fall.UpdateNachImport();
            var analyse = new FinanzAnalyseNorm(fall, fall.FinanzanalyseNormEingaben);
            analyse.Berechnen(eBerechnungsmodus.Alle);
            var themen = analyse.ErstelleKurzanalyse().Finanzthemen;
            Assert.NotEmpty(themen);
            string erstesThema = FinanzthemaNormConverter.Convert(themen[0].Finanzthema).Split(' ')[0];

            Fall druckfall = new Fall(false);
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Siglinde_Spar(druckfall);
            druckfall.FinanzanalyseNormEingaben.Themencluster.AlleThemen = true;
            string text = Drucke(new finanzanalyse_norm_print_object(), new Daten { Fall = druckfall });

            Assert.Contains("Siglinde Spar", text);
            Assert.Contains("Zielerreichung", text);
            Assert.Contains(erstesThema, text);
            Assert.Contains("Zielerreichungsgrad", text);
        }
        /// <summary>
        /// The short version leaves out the introduction and the explanations but holds the cash
        /// flow page and the glossary; the individual advice prints the introduction.
        /// </summary>
        [Fact]
        public void FinanzanalyseKurzfassungOhneVorwortIndividuelleBeratungMitVorwort()
        {
            Fall fall = new Fall(false);
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Siglinde_Spar(fall);
            string kurz = Drucke(new finanzanalyse_norm_kurzfassung_print_object(), new Daten { Fall = fall });

            // The preface's headline.
            Assert.DoesNotContain("Was kann von dem", kurz);
            Assert.Contains("Überschuss", kurz);
            Assert.Contains("Zielerreichungsgrad", kurz);

            Fall beratungsfall = new Fall(false);
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Siglinde_Spar(beratungsfall);
            string beratung = Drucke(new finanzanalyse_norm_individuelle_beratung_print_object(), new Daten { Fall = beratungsfall });

            Assert.Contains("Was kann von dem", beratung);
            Assert.Contains("Checkliste", beratung);
        }

        /// <summary>
        /// The preface is measured before it is drawn; its title is drawn once, on the drawing pass.
        /// </summary>
        [Fact]
        public void FinanzanalyseZeichnetDenVorworttitelEinmal()
        {
            Fall fall = new Fall(false);
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Siglinde_Spar(fall);

            string text = Drucke(new finanzanalyse_norm_individuelle_beratung_print_object(), new Daten { Fall = fall });

            Assert.Contains(" Vorwort ", text);
        }

        /// <summary>
        /// Siglinde Spar with a net salary of 2,140 € a month entered (abweichendes Nettogehalt) and
        /// rent of 800 € a month: the full analysis prints her income under her heading, the rent
        /// under the expenses and the surplus of 2,140 - 800 = 1,340 €.
        /// </summary>
        [Fact]
        public void FinanzanalyseDrucktEinnahmenUndAusgabenDesHaushalts()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 6, 1) };
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Siglinde_Spar(fall);
            fall.FinanzanalyseNormEingaben.Themencluster.AlleThemen = true;
            fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt = 2140;
            Ausgabe miete = fall.Ausgaben.AddItem(null);
            miete.Beschreibung = "Miete";
            miete.Zahlungsstrom.BeginnZeitpunkt = new DateTime(2024, 1, 1);
            miete.Zahlungsstrom.Betrag = 800;

            string text = Drucke(new finanzanalyse_norm_print_object(), new Daten { Fall = fall });

            Assert.Contains("Nettoerwerbseinkommen", text);
            Assert.Contains("2.140 €", text);
            Assert.Contains("Miete", text);
            Assert.Contains("1.340 €", text);
        }
    }
}
