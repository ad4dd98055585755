using System.IO;
using DocumentFormat.OpenXml.Packaging;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.TabellenRechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The savings calculators without a report of their own: Inflationsverlust, Erforderliche
    /// Sparrate and Prämiensparen, each through its engine as its view model calls it.
    /// </summary>
    public class TabellenrechnerTests
    {
        /// <summary>
        /// 10,000 € lose value at 2 % a year: after 3 years 10,000 / 1.02^3 = 9,423.22 €.
        /// </summary>
        [Fact]
        public void InflationsverlustZinstDasKapitalJaehrlichAb()
        {
            var rechner = new InflationsVerlust();
            rechner.Eingaben.Anfangkapital = 10000;
            rechner.Eingaben.Details1.Rendite = 2;

            rechner.Berechnen();

            Assert.Equal(9423.22, rechner.Ergebnisse.Jahre[2].Ergebnis1, 2);
            Assert.Equal(10000, rechner.Ergebnisse.Jahre[2].Ergebnis2, 2);
        }

        /// <summary>
        /// 12,000 € in 10 years without return need 12,000 / 120 = 100 € a month.
        /// </summary>
        [Fact]
        public void ErforderlicheSparrateOhneRenditeTeiltDasZielAufDieMonate()
        {
            var rechner = new ErforderlicheSparrate();
            rechner.Eingaben.Sparziel = 12000;

            rechner.Berechnen();

            Assert.Equal(100, rechner.Ergebnisse.Jahre[9].Ergebnis1, 2);
        }

        /// <summary>
        /// 1,000 € once and 100 € a month for a year without interest; the 20 % bonus at the end of
        /// the term is paid on the 1,200 € of rates only: 1,000 + 1,200 + 240 = 2,440 €.
        /// </summary>
        [Fact]
        public void PraemiensparenZahltDenSchlussbonusNurAufDieRaten()
        {
            var rechner = new PraemienSparen();
            rechner.Clear();
            rechner.Eingaben.Steuerart = eSteuerart.Keine;
            rechner.Eingaben.Einmalanlage = 1000;
            rechner.Eingaben.Sparrate = 100;
            rechner.Eingaben.DauerEinzahlung = new Alter(1);
            rechner.Eingaben.DauerBerechnung = new Alter(1);
            rechner.Eingaben.PraemieZumLaufzeitende = 20;

            rechner.Berechen();

            Assert.Equal(2440, rechner.Ergebnis.Ablaufleistung, 2);
        }

        [Fact]
        public void KapitalberechnungMitAnlageanteilenLaesstSichZuruecksetzen()
        {
            var daten = new Finanzplaner.Berechnung.KapitalberechnungDaten(40, 60) { Kapital = 10000 };

            daten.Zuruecksetzen();

            Assert.Equal(0, daten.AnlBasisAnteil);
            Assert.Equal(0, daten.Kapital);
        }

        /// <summary>
        /// Exporting over an older, longer file of the same name leaves a readable workbook and
        /// no old tail bytes.
        /// </summary>
        [Fact]
        public void ErforderlicheEinmalanlageExportUeberschreibtEineLaengereDatei()
        {
            var rechner = new ErforderlicheEinmalanlage();
            rechner.Eingaben.Sparziel = 100000;
            rechner.Eingaben.Details1.Rendite = 5;
            rechner.Berechnen();
            string datei = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(datei, new byte[1000000]);

                rechner.ExportToExcel(datei);

                Assert.True(new FileInfo(datei).Length < 1000000);
                using (var doc = SpreadsheetDocument.Open(datei, false))
                    Assert.NotNull(doc.WorkbookPart);
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
