using System;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The unemployment benefit as the salary calculator runs it (ArbeitslosengeldRechner with the
    /// SV gross, one-off payment, tax class and child allowance of the payslip).
    /// </summary>
    public class ArbeitslosengeldTests
    {
        private static ArbeitslosengeldRechner Rechne(double kinderfreibetrag)
        {
            var rechner = new ArbeitslosengeldRechner();
            rechner.Eingaben.PrognoseDatum = new DateTime(2024, 6, 1);
            rechner.Eingaben.SVBrutto = 4000;
            rechner.Eingaben.Sonderzahlung = 0;
            rechner.Eingaben.Steuerklasse = 1;
            rechner.Eingaben.SteuerklasseFaktor = 1;
            rechner.Eingaben.Kinderfreibetrag = kinderfreibetrag;
            rechner.Berechnen();
            return rechner;
        }

        [Fact]
        public void Leistungssatz_60_Prozent_ohne_und_67_Prozent_mit_Kind()
        {
            var ohne = Rechne(0).Ergebnisse;
            var mit = Rechne(1).Ergebnisse;

            // 12 x 4,000 / 365 = 131.51 € a day; the social-insurance flat rate 21 % = 27.62 €.
            Assert.Equal(131.51, ohne.Bemessungsentgelt, 2);
            Assert.Equal(27.62, ohne.SozialversicherungsPauschale, 2);
            // The wage tax of the daily amount is deducted; below the 2024 exemption limit no Soli.
            Assert.True(ohne.Lohnsteuer > 0);
            Assert.Equal(0, ohne.Soli, 2);
            Assert.Equal(131.51 - 27.62 - ohne.Lohnsteuer, ohne.Leistungsentgelt, 2);
            Assert.Equal(Math.Round(ohne.Leistungsentgelt * 0.6, 2), ohne.Leistungssatz, 2);
            Assert.Equal(Math.Round(mit.Leistungsentgelt * 0.67, 2), mit.Leistungssatz, 2);
            // Paid for 30 days a month.
            Assert.Equal(30 * ohne.Leistungssatz, ohne.Zahlbetrag, 2);
        }
    }
}
