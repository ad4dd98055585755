using System;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The reports of the savings, interest and capital calculators, each through the print
    /// generator as "Drucken" calls it, written as PDF and read back.
    /// </summary>
    public class SparenDruckTests
    {
        private static Daten Daten()
        {
            var daten = new Daten();
            daten.Fall.Kunde.Vorname = "Max";
            daten.Fall.Kunde.Nachname = "Mustermann";
            return daten;
        }

        internal static string Drucken(print_object po, Daten daten)
        {
            DWrapper dw = new pdf_generator(new XmlData()).print_pdf_NEU(po, daten, new Einstellungen(), null);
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
        /// 123,000 € without return paid out over 10 years: 123,000 / 120 = 1,025 € a month.
        /// </summary>
        [Fact]
        public void KapitalverrentungDrucktDieMonatlicheEntnahme()
        {
            Daten daten = Daten();
            daten.KapitalVerrentungEingaben.Anfangkapital = 123000;

            string text = Drucken(new kapitalverrentung_print_object(), daten);

            Assert.Contains("Kapitalverrentung", text);
            Assert.Contains("1.025", text);
        }

        /// <summary>
        /// 1,025 € a month for 10 years without return need 1,025 * 120 = 123,000 €.
        /// </summary>
        [Fact]
        public void KapitalbedarfDrucktDasErforderlicheKapital()
        {
            Daten daten = Daten();
            daten.KapitalbedarfEingaben.Entnahme = 1025;

            string text = Drucken(new kapitalbedarf_print_object(), daten);

            Assert.Contains("Kapitalbedarf", text);
            Assert.Contains("123.000", text);
        }

        /// <summary>
        /// 100,000 € in 10 years at 5 % a year need 100,000 / 1.05^10 = 61,391.33 € today.
        /// </summary>
        [Fact]
        public void ErforderlicheEinmalanlageDrucktDenBarwertDesSparziels()
        {
            Daten daten = Daten();
            daten.ErforderlicheEinmalanlage.Sparziel = 100000;
            daten.ErforderlicheEinmalanlage.Details1.Rendite = 5;

            string text = Drucken(new erforderliche_einmalanlage_print_object(), daten);

            Assert.Contains("Einmalanlage", text);
            Assert.Contains("61.391", text);
        }

        /// <summary>
        /// 10,000 € at 2 % inflation after 3 years: 10,000 * 1.02^3 = 10,612.08 €.
        /// </summary>
        [Fact]
        public void InflationsausgleichDrucktDasAufgezinsteKapital()
        {
            Daten daten = Daten();
            daten.Inflationsausgleich.Anfangkapital = 10000;
            daten.Inflationsausgleich.Details1.Rendite = 2;

            string text = Drucken(new inflationsausgleich_print_object(), daten);

            Assert.Contains("Inflationsausgleich", text);
            Assert.Contains("10.612", text);
        }

        /// <summary>
        /// 500 € a month for 5 years without return and inflation need 30,000 €.
        /// </summary>
        [Fact]
        public void SparzielfinanzierungDrucktDieErforderlicheEinmalanlage()
        {
            Daten daten = Daten();
            daten.Sparzielfinanzierung.Clear();
            daten.Sparzielfinanzierung.RenditeAnsparphase = 0;
            daten.Sparzielfinanzierung.RenditeAuszahlungsphase = 0;
            daten.Sparzielfinanzierung.Inflationsrate = 0;

            string text = Drucken(new sparzielfinanzierungs_print_object(), daten);

            Assert.Contains("Sparzielfinanzierung", text);
            Assert.Contains("30.000,00", text);
        }

        /// <summary>
        /// 120,000 € at 6 % a year, withdrawn at the start of each month: with the monthly rate
        /// i = 1.06^(1/12) - 1 the withdrawal that keeps the capital is 120,000 * i / (1 + i) = 581.28 €.
        /// </summary>
        [Fact]
        public void ZinsentnahmeDrucktDieMonatlichenZinsen()
        {
            Daten daten = Daten();
            daten.Zinsentnahme.Anfangkapital = 120000;
            daten.Zinsentnahme.Details1.Rendite = 6;

            string text = Drucken(new zinsentnahme_print_object(), daten);

            Assert.Contains("Zinsentnahme", text);
            Assert.Contains("mögliche Entnamhme: 581,28 €", text);
        }

        [Fact]
        public void DeckungsstockDrucktDieAnlageverteilungDerLebensversicherer()
        {
            Daten daten = Daten();
            daten.DeckungsstockLV.Anlageverteilung.Jahr = "2017";

            string text = Drucken(new deckungsstock_lv_print_object(), daten);

            // The shipped table's row for 2017 (GDV/BaFin): Renten 86.1 %, Aktien 4.7 %.
            Assert.Contains("Anlageverteilung der Lebensversicherer 2017", text);
            Assert.Contains("Renten " + (86.1).ToString("0.0") + " %", text);
            Assert.Contains("Aktien " + (4.7).ToString("0.0") + " %", text);
        }

        /// <summary>
        /// 10,000 € and 100 € a month without return: after 10 years 10,000 + 120 * 100 = 22,000 €.
        /// </summary>
        [Fact]
        public void SparplanAnlageDrucktDasGuthabenNachJahren()
        {
            Daten daten = Daten();
            daten.SparplanAnlageEingaben.Anfangkapital = 10000;
            daten.SparplanAnlageEingaben.Sparrate = 100;

            string text = Drucken(new sparplananlage_print_object(), daten);

            Assert.Contains("Sparplan + Anlage", text);
            Assert.Contains("22.000", text);
        }

        /// <summary>
        /// 123,000 € in 10 years without return need 123,000 / 120 = 1,025 € a month; the report
        /// prints the required savings rate, not the figures of Sparplan + Anlage.
        /// </summary>
        [Fact]
        public void ErforderlicheSparrateDrucktDieRateNachJahren()
        {
            Daten daten = Daten();
            daten.ErforderlicheSparrate.Sparziel = 123000;
            daten.SparplanAnlageEingaben.Anfangkapital = 7777;

            string text = Drucken(new erforderliche_sparrate_print_object(), daten);

            Assert.Contains("Erforderliche Sparrate", text);
            Assert.Contains("1.025", text);
            Assert.DoesNotContain("7.777", text);
        }

        /// <summary>
        /// 10,000 € at 2 % inflation are worth 10,000 / 1.02^3 = 9,423.22 € after 3 years.
        /// </summary>
        [Fact]
        public void InflationsverlustDrucktDieKaufkraftNachJahren()
        {
            Daten daten = Daten();
            daten.Inflationsverlust.Anfangkapital = 10000;
            daten.Inflationsverlust.Details1.Rendite = 2;

            string text = Drucken(new inflationsverlust_print_object(), daten);

            Assert.Contains("Inflationsverlust", text);
            Assert.Contains("9.423", text);
        }

        /// <summary>
        /// 10,000 € and 100 € a month for 10 years without return end at 22,000 €.
        /// </summary>
        [Fact]
        public void FinanzrechnerDrucktDasEndkapital()
        {
            Daten daten = Daten();
            daten.Multitool.BerechnungsTyp = eBerechnungsTypMultitool.Ablaufleistung;
            MultitoolBerechnung b = daten.Multitool.Berechnung1;
            b.Anfangskapital = 10000;
            b.Sparrate = 100;
            b.Zahlungsweise = eZahlungsweise.Monat;
            b.Rendite = 0;
            b.Einzahlungsdauer = new Alter(10);
            b.BerechnungsDauer = new Alter(10);

            string text = Drucken(new multitool_print_object(), daten);

            Assert.Contains("Finanzrechner", text);
            Assert.Contains("22.000,00", text);
        }

        /// <summary>
        /// 10,000 € paid once that return 16,288.95 € after 10 years earn 5 % a year (1.05^10 = 1.628895).
        /// </summary>
        [Fact]
        public void RenditerechnerDrucktDieRenditeVorSteuern()
        {
            Daten daten = Daten();
            var d = daten.RenditeRechner.Berechnung1;
            d.EinmalanlageBrutto = 10000;
            d.Einzahlungsdauer.Copy(new Alter(10));
            d.Anlagedauer.Copy(new Alter(10));
            d.ErwarteteAuszahlungVorSteuern = 16288.95;

            string text = Drucken(new renditerechner_print_object(), daten);

            Assert.Contains("Renditerechner", text);
            Assert.Contains("5,00", text);
        }

        /// <summary>
        /// The copy button takes the income-share taxation with its age into the second calculation,
        /// so both pay out the same after tax, and less than before tax.
        /// </summary>
        [Fact]
        public void RenditerechnerKopieRechnetMitDerErtragsanteilSteuer()
        {
            var rechner = Daten().RenditeRechner;
            var d = rechner.Berechnung1;
            d.EinmalanlageBrutto = 10000;
            d.Einzahlungsdauer.Copy(new Alter(10));
            d.Anlagedauer.Copy(new Alter(10));
            d.ErwarteteAuszahlungVorSteuern = 16288.95;
            d.SteuerEingaben.Steuern = eSteuerart.Ertragsanteil;
            d.SteuerEingaben.AlterBeiRentenbeginn = new Alter(62);
            d.SteuerEingaben.Steuerbelastung = 30;

            rechner.CopyDetail(rechner.Berechnung1, rechner.Berechnung2);
            rechner.Berechnen();

            Assert.True(d.Ergebnisse.Auszahlung_nach_Steuern < 16288.95);
            Assert.Equal(d.Ergebnisse.Auszahlung_nach_Steuern, rechner.Berechnung2.Ergebnisse.Auszahlung_nach_Steuern, 2);
        }

        /// <summary>
        /// 10,000 € lose purchasing power at 2 % a year: after 10 years 10,000 / 1.02^10 = 8,203.48 €.
        /// </summary>
        [Fact]
        public void InflationsrechnerDrucktDenKaufkraftverlust()
        {
            Daten daten = Daten();
            daten.Inflationsrechner.KaufkraftverlustStartkapital = 10000;
            daten.Inflationsrechner.KaufkraftverlustInflationsrate = 2;
            daten.Inflationsrechner.KaufkraftverlustJahre = new Alter(10);

            string text = Drucken(new inflationsrechner_print_object(), daten);

            Assert.Contains("Inflationsrechner", text);
            Assert.Contains("8.203,48", text);
        }

        /// <summary>
        /// 500 € a month at 100, 80, 50, 80 and 100 buy 32.5 units, worth 3,250 € at 100 in June.
        /// </summary>
        [Fact]
        public void CostAverageDrucktDenVerkaufswert()
        {
            Daten daten = Daten();
            CostAverageEingaben e = daten.CostAverageRechnerEingaben;
            e.Investition = 500;
            e.KursFebruar = 80;
            e.KursMaerz = 50;
            e.KursApril = 80;
            e.KursMai = 100;
            e.Verkauf = 100;
            e.Beitragsoption = eCABeitragsoptionen.ohneGarantie;

            string text = Drucken(new costaverage_print_object(), daten);

            Assert.Contains("Cost-Average-Effekt", text);
            Assert.Contains("3.250,00", text);
        }

        /// <summary>
        /// 100 € a month for 10 years: 12,000 € paid in.
        /// </summary>
        [Fact]
        public void KostenrechnerDrucktDieEinzahlungen()
        {
            Daten daten = Daten();
            KostenRechnerEingaben e = daten.KostenRechner.Berechnung1.Eingaben;
            e.Sparrate = 100;
            e.Laufzeit = 10;

            string text = Drucken(new kostenrechner_print_object(), daten);

            Assert.Contains("Kostenrechner", text);
            Assert.Contains("12.000,00", text);
        }

        /// <summary>
        /// The report names the period of the inputs.
        /// </summary>
        [Fact]
        public void DaxChartDrucktDenAnlagezeitraum()
        {
            Daten daten = Daten();
            daten.DaxChartRechner.bis = new DateTime(2010, 1, 1);
            daten.DaxChartRechner.von = new DateTime(2000, 1, 1);

            string text = Drucken(new daxchart_print_object(), daten);

            Assert.Contains("DAX, REX und Gold", text);
            Assert.Contains("01.2000 bis 01.2010", text);
        }

        /// <summary>
        /// The period ends in December 2014, where the shipped deposit rates end: 10,000 € over 5 years keep
        /// their purchasing power with 10,000 * 99.5 / 92.9 (consumer price index, December 2009) = 10,710.44 €,
        /// and in gold grow to 10,000 * 973.68 / 778.50 = 12,507.13 €.
        /// </summary>
        [Fact]
        public void HistorischeChartsDruckenDenInflationsausgleich()
        {
            Daten daten = Daten();
            daten.HistorischeCharts.Zeitraum = Finanzplaner.HistorischeCharts.eZeitraum._05_Jahre;

            string text = Drucken(new historischcharts_print_object(), daten);

            Assert.Contains("Historische Charts", text);
            Assert.Contains("10.710,44", text);
            Assert.Contains("12.507,13", text);
        }
    }
}
