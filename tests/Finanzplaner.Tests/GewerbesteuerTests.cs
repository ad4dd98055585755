/*
 * Runs the trade-tax calculator the way its view model does: setting the inputs, calling Berechnen
 * and reading the results. Each test checks one rule against hand-worked figures: the allowance
 * set by legal form, rounding down to full 100 €, additions and reductions, and a planned change
 * in profit compared with the current result.
 */
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Gewerbesteuerrechner as its view model runs it (Eingaben set, Berechnen). Figures by hand
    /// from § 11 GewStG: allowance, Gewerbeertrag rounded down to full 100 €, Messzahl 3.5 %,
    /// times the Hebesatz.
    /// </summary>
    public class GewerbesteuerTests
    {
        [Fact]
        public void Einzelunternehmen_Freibetrag_24500_und_Hebesatz_400()
        {
            var rechner = new GewerbesteuerRechner();
            rechner.Eingaben.Rechtsform = eRechtsform.Einzelunternehmen;
            rechner.Eingaben.Gewerbeertrag = 60000;
            rechner.Eingaben.Hebesatz = 400;
            rechner.Berechnen();

            // 60,000 - 24,500 = 35,500; 3.5 % = 1,242.50; x 400 % = 4,970.
            Assert.Equal(35500, rechner.Ergebnisse.GewerbeertragGerundet, 2);
            Assert.Equal(1242.50, rechner.Ergebnisse.Steuermessbetrag, 2);
            Assert.Equal(4970, rechner.Ergebnisse.Gewerbesteuer, 2);
            // The net after tax is the profit less the tax: 60,000 - 4,970 = 55,030.
            Assert.Equal(55030, rechner.Ergebnisse.NettoNachSteuer, 2);
        }

        [Fact]
        public void JuristischePerson_Freibetrag_5000_rundet_ab_und_vergleicht_die_Aenderung()
        {
            var rechner = new GewerbesteuerRechner();
            rechner.Eingaben.Rechtsform = eRechtsform.JuristischePerson;
            rechner.Eingaben.Gewerbeertrag = 100000;
            // The addition amount is added to the profit before the allowance is taken off.
            rechner.Eingaben.Hinzurechnungsbetrag = 2080;
            rechner.Eingaben.Hebesatz = 490;
            rechner.Eingaben.Aenderungsbetrag = -10000;
            rechner.Berechnen();

            // 100,000 + 2,080 - 5,000 = 97,080, rounded down to 97,000; x 3.5 % x 490 % = 16,635.50.
            Assert.Equal(5000, rechner.Ergebnisse.Freibetrag, 2);
            Assert.Equal(97000, rechner.Ergebnisse.GewerbeertragGerundet, 2);
            Assert.Equal(16635.50, rechner.Ergebnisse.Gewerbesteuer, 2);
            // 97,080 - 10,000 = 87,080 -> 87,000; x 3.5 % x 490 % = 14,920.50.
            Assert.Equal(14920.50, rechner.Ergebnisse.GewerbesteuernachAenderung, 2);
            // The difference is the tax after the change less the current tax: 14,920.50 -
            // 16,635.50 = -1,715.
            Assert.Equal(-1715, rechner.Ergebnisse.GewerbesteuerDifferenz, 2);
        }

        [Fact]
        public void Kapitalgesellschaft_ohne_Freibetrag()
        {
            var rechner = new GewerbesteuerRechner();
            rechner.Eingaben.Rechtsform = eRechtsform.Kapitalgesellschaft;
            rechner.Eingaben.Gewerbeertrag = 50000;
            rechner.Eingaben.Hebesatz = 400;
            rechner.Berechnen();

            // No allowance for a corporation: 50,000 x 3.5 % x 400 % = 7,000.
            Assert.Equal(0, rechner.Ergebnisse.Freibetrag, 2);
            // 50,000 is already a multiple of 100, so the rounding changes nothing here.
            Assert.Equal(7000, rechner.Ergebnisse.Gewerbesteuer, 2);
        }

        [Fact]
        public void Ertrag_unter_dem_Freibetrag_ergibt_keine_Steuer()
        {
            var rechner = new GewerbesteuerRechner();
            rechner.Eingaben.Rechtsform = eRechtsform.Personengesellschaft;
            rechner.Eingaben.Gewerbeertrag = 20000;
            // The reduction brings the profit to 19,000, below the partnership's allowance, so the
            // result after the allowance is 0 and not negative. No Hebesatz is needed for that.
            rechner.Eingaben.Kuerzungsbetrag = 1000;
            rechner.Berechnen();

            Assert.Equal(0, rechner.Ergebnisse.GewerbeertragNachFreibetrag, 2);
            Assert.Equal(0, rechner.Ergebnisse.Gewerbesteuer, 2);
        }

        [Fact]
        public void Aenderung_unter_dem_Freibetrag_zaehlt_ab_dem_ungekappten_Ertrag()
        {
            var rechner = new GewerbesteuerRechner();
            rechner.Eingaben.Rechtsform = eRechtsform.Einzelunternehmen;
            rechner.Eingaben.Gewerbeertrag = 20000;
            rechner.Eingaben.Hebesatz = 400;
            // A change of +10,000 is added to the profit before the allowance. Had it been added
            // to the capped 0, the base would be 10,000 instead of 5,500.
            rechner.Eingaben.Aenderungsbetrag = 10000;
            rechner.Berechnen();

            // 20,000 + 10,000 - 24,500 = 5,500; x 3.5 % x 400 % = 770.
            Assert.Equal(0, rechner.Ergebnisse.Gewerbesteuer, 2);
            Assert.Equal(5500, rechner.Ergebnisse.GewerbeertragNachAenderungGerundet, 2);
            Assert.Equal(770, rechner.Ergebnisse.GewerbesteuernachAenderung, 2);
        }
    }
}
