/*
 * Tests GarantieSimulation, which splits a single payment and monthly savings between a covering
 * fund that secures the guarantee and a free part. The free part follows index series or an
 * assumed return. Reihe builds monthly series from a formula. Eingaben sets up two variants of
 * 10,000 at 2 % guarantee interest, one guaranteeing 100 % and one 80 %, and Rechne runs a new
 * simulation on the given series. The series dictionary is keyed by the index names the inputs
 * switch on, and the last test renders the report to PDF and reads its text back.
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
    public class GarantieSimulationTests
    {
        /// <summary>
        /// All series start here, and the inputs' von is set to the same value, so the data and the
        /// simulation window line up.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2010, 1, 1);

        /// <summary>
        /// Monthly points from Start, the value of month t given by wert(t).
        /// </summary>
        private static List<DatenPunktCompact> Reihe(int monate, Func<int, double> wert)
        {
            // monate + 1 points, month 0 through month monate, so 12 gives 13 points spanning one
            // year.
            return Enumerable.Range(0, monate + 1)
                .Select(t => new DatenPunktCompact { Date = Start.AddMonths(t), Wert = wert(t) })
                .ToList();
        }

        private static GarantieSimulationEingaben Eingaben(int jahre)
        {
            // Only DAX is active, and the mix comes from the series rather than from Rendite.
            var e = new GarantieSimulationEingaben { VorgabeAnlagemix = true, DaxAktiv = true, Anlagedauer = jahre, von = Start };
            e.Berechnung1.Einmalanlage = 10000;
            e.Berechnung1.Garantieniveau = 100;
            e.Berechnung1.Garantiezinssatz = 2;
            e.Berechnung2.Einmalanlage = 10000;
            e.Berechnung2.Garantieniveau = 80;
            e.Berechnung2.Garantiezinssatz = 2;
            return e;
        }

        private static GarantieSimulationErgebnisse Rechne(GarantieSimulationEingaben eingaben, Dictionary<string, List<DatenPunktCompact>> reihen)
        {
            // A new simulation on each call, so the same inputs can be changed and run again.
            var simulation = new GarantieSimulation(reihen) { Eingaben = eingaben };
            simulation.Berechnen();
            return simulation.Ergebnisse;
        }

        [Fact]
        public void GuaranteeIsFinancedByItsPresentValueAndTheRestFollowsTheIndex()
        {
            // The DAX doubles in the one year.
            var reihen = new Dictionary<string, List<DatenPunktCompact>> { { "DAX", Reihe(12, t => 100 * Math.Pow(2, t / 12.0)) } };

            GarantieSimulationErgebnisse r = Rechne(Eingaben(1), reihen);

            // 100 %: 10,000 / 1.02 in the covering fund, the rest doubles.
            double barwert = 10000 / 1.02;
            // The 10,000 guarantee discounted one year at 2 % is about 9,803.92 in the covering
            // fund, which grows back to 10,000; the other 196.08 doubles to 392.16, giving about
            // 10,392.16.
            Assert.Equal(barwert, r.MonateSumme.Berechnung1.BarwertSparrate, 6);
            Assert.Equal(10000, r.Monate.Last().Berechnung1.KapitalDeckungsstock, 6);
            Assert.Equal(10000 + 2 * (10000 - barwert), r.Berechnung1.AblaufleistungMitBarwert, 6);
            Assert.Equal(10000, r.Berechnung1.SummeGarantieniveau, 6);
            // With a term of one year the effective rate is the plain gain on 10,000.
            Assert.Equal((r.Berechnung1.AblaufleistungMitBarwert / 10000 - 1) * 100, r.Berechnung1.Effektivzins, 4);
            // 80 %: less in the covering fund, more in the index.
            Assert.Equal(8000 + 2 * (10000 - 8000 / 1.02), r.Berechnung2.AblaufleistungMitBarwert, 6);
            // For the 80 % variant, 8,000 / 1.02 ≈ 7,843.14 goes to the fund and 2,156.86 doubles
            // to 4,313.73, giving about 12,313.73; the tolerable loss is the share of that which
            // can be lost before only the 8,000 guarantee is left.
            Assert.Equal((r.Berechnung2.AblaufleistungMitBarwert - 8000) / r.Berechnung2.AblaufleistungMitBarwert * 100, r.Berechnung2.VerkraftbarerVerlustInProzentAufGarantie, 6);
            Assert.Equal("01.2010 - 12.2010", r.Zeitraum);
            // Twelve monthly rows for one year, although the series has 13 points.
            Assert.Equal(12, r.Monate.Count);
            // The index doubled, so its performance is 100 %.
            Assert.Equal(100, r.Wertentwicklung, 6);
            Assert.Contains("Variante 2 liegt um", r.Fazit);
        }

        [Fact]
        public void GuaranteeHoldsWhenTheIndexFalls()
        {
            // The index halves: the 100 % variant still pays back the payments.
            var reihen = new Dictionary<string, List<DatenPunktCompact>> { { "DAX", Reihe(24, t => 100 - 50 * t / 24.0) } };
            // The series falls linearly from 100 to 50 over 24 months.
            GarantieSimulationEingaben eingaben = Eingaben(2);
            eingaben.Berechnung1.Sparbeitrag = 100;

            GarantieSimulationErgebnisse r = Rechne(eingaben, reihen);

            // 10,000 plus 24 × 100 = 12,400.
            Assert.Equal(12400, r.Berechnung1.SummeBeitraege, 6);
            Assert.True(r.Berechnung1.AblaufleistungMitBarwert >= r.Berechnung1.SummeBeitraege);
            // The 80 % variant ends below its payments but not below its guarantee.
            Assert.True(r.Berechnung2.AblaufleistungMitBarwert < r.Berechnung2.SummeBeitraege);
            Assert.True(r.Berechnung2.AblaufleistungMitBarwert >= r.Berechnung2.SummeGarantieniveau);
            Assert.True(r.Berechnung2.VerkraftbarerVerlustInProzentAufEinzahlung < 0);
        }

        [Fact]
        public void RebalancingResetsTheMixToEqualPartsEveryYear()
        {
            // A doubles in the first year and halves in the second; B stays flat.
            var reihen = new Dictionary<string, List<DatenPunktCompact>>
            {
                { "DAX", Reihe(24, t => t <= 12 ? 100 + 100 * t / 12.0 : 200 - 100 * (t - 12) / 12.0) },
                { "REX", Reihe(24, t => 100) },
            };
            // DAX rises linearly to 200 at month 12 and falls back to 100 at month 24, while REX
            // stays at 100.
            GarantieSimulationEingaben eingaben = Eingaben(2);
            eingaben.RexAktiv = true;
            // Variant 1 has no guarantee, so all of its 10,000 follows the mix.
            eingaben.Berechnung1.Garantieniveau = 0;

            GarantieSimulationErgebnisse ohne = Rechne(eingaben, reihen);
            eingaben.RebalancingVerwenden = true;
            GarantieSimulationErgebnisse mit = Rechne(eingaben, reihen);

            // Held: both halves end where they began. Rebalanced after a year at 1.5: 1.5 * (0.5 + 1) / 2.
            Assert.Equal(10000, ohne.Berechnung1.AblaufleistungMitBarwert, 6);
            // After a year, the DAX half is 10,000 and REX 5,000; the 15,000 is reset to 7,500
            // each, then DAX halves to 3,750 while REX stays at 7,500, giving 11,250.
            Assert.Equal(11250, mit.Berechnung1.AblaufleistungMitBarwert, 6);
            // Wertentwicklung is a yearly rate: the mix grew by a factor of 1.125 over two years,
            // hence the square root.
            Assert.Equal((Math.Sqrt(1.125) - 1) * 100, mit.Wertentwicklung, 6);
            Assert.StartsWith("DAX 50,00 %, REX 50,00 %", mit.AnlageMix);
        }

        [Fact]
        public void IndexWithoutDataForTheTermIsLeftOutOfTheMix()
        {
            var reihen = new Dictionary<string, List<DatenPunktCompact>>
            {
                { "DAX", Reihe(12, t => 100) },
                // Gold ends a month early.
                { "Gold", Reihe(11, t => 100) },
            };
            GarantieSimulationEingaben eingaben = Eingaben(1);
            eingaben.GoldAktiv = true;

            // Gold lacks the last month, so only DAX carries the mix, and the conclusion names the
            // index that was left out.
            GarantieSimulationErgebnisse r = Rechne(eingaben, reihen);
            Assert.StartsWith("DAX 100,00 %", r.AnlageMix);
            Assert.Contains("nicht im Anlagemix: Gold", r.Fazit);

            eingaben.DaxAktiv = false;
            // With DAX off, no active index has data: there are no months, no comparison chart,
            // and the conclusion says so.
            r = Rechne(eingaben, reihen);
            Assert.Empty(r.Monate);
            Assert.Null(r.ChartVergleich);
            Assert.Contains("keine Datenreihen", r.Fazit);
        }

        [Fact]
        public void WithoutMixTheFreePartGrowsAtTheAssumedReturn()
        {
            GarantieSimulationEingaben eingaben = Eingaben(1);
            // Without a given mix the free part grows at Rendite and needs no series, so an empty
            // dictionary is passed.
            eingaben.VorgabeAnlagemix = false;
            eingaben.Rendite = 5;
            eingaben.Berechnung2.Garantieniveau = 0;

            GarantieSimulationErgebnisse r = Rechne(eingaben, new Dictionary<string, List<DatenPunktCompact>>());

            // No guarantee, so the result is 10,000 × 1.05.
            Assert.Equal(10500, r.Berechnung2.AblaufleistungMitBarwert, 6);
            Assert.Equal(5, r.Berechnung2.Effektivzins, 4);
            Assert.Equal(string.Empty, r.AnlageMix);
        }

        [Fact]
        public void ReportShowsTheClientAndTheMaturityValueOfBothVariants()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1) };
            // The cover page prints the name with salutation the program forms from these.
            fall.Kunde.Anrede = eAnrede.Frau;
            fall.Kunde.Vorname = "Erika";
            fall.Kunde.Nachname = "Mustermann";
            GarantieSimulationEingaben eingaben = Eingaben(1);
            eingaben.VorgabeAnlagemix = false;
            eingaben.Rendite = 5;
            eingaben.Berechnung2.Garantieniveau = 0;
            Daten daten = new Daten { Fall = fall, Garantiesimulation = eingaben };

            // The report is built from the case and the simulation inputs; generate_pdf writes it
            // to a temporary file that PdfPig reads back.
            DWrapper dw = new GuaranteeSimulationReport(daten, new Einstellungen()).BuildPdf(new garantie_simulation_print_object());
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                dw.generate_pdf(file);
                using (var doc = PdfDocument.Open(file))
                {
                    string text = string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                    // The words of all pages are joined with spaces; the amount is searched
                    // without its euro sign, which stands as a separate word after the number.
                    Assert.Contains("Mustermann", text);
                    // Variant 2 has no guarantee: 10,000 at 5 % for a year.
                    Assert.Contains(10500.0.toEuroString().Split(' ')[0], text);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
