using System;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The pay table viewer on the shipped federal tables of 2004 (Anlage IV BBesG as of the
    /// BBVAnpG 2003/2004, BGBl. I 2003 S. 1798).
    /// </summary>
    public class BesoldungstabellenTests
    {
        [Fact]
        public void BerechnenZeigtDieNeuesteTabelleWennDieGewaehlteFehlt()
        {
            // As the view model does it: fresh inputs (Bund, table "2022"), then Berechnen.
            Besoldungstabellen rechner = new Besoldungstabellen();
            rechner.Eingaben = new BesoldungstabellenEingaben();
            rechner.Berechnen();

            BesoldungstabellenErgebnisse e = rechner.Ergebnisse;
            BesoldungstabellenAEintrag a13 = e.BesoldungstabelleA.Single(z => z.Gruppe == "A 13");
            // A 13 starts in step 3: 2.880,96 € there, 3.920,58 € in step 12, nothing before.
            Assert.Equal(0, a13.WertStufe2);
            Assert.Equal(2880.96, a13.WertStufe3);
            Assert.Equal(3920.58, a13.WertStufe12);
            Assert.Equal(15, e.BesoldungstabelleA.Count);
            Assert.Equal("(gültig ab 01.08.2004)", e.HinweisGueltig);
            Assert.Contains("2022", e.WichtigerHinweis);
            Assert.Contains("2004a", e.WichtigerHinweis);
            // Steps 1 to 12 are shown, step 0 and 13 are not; scheme B has no rows here.
            Assert.Equal(eVisibility.Visible, e.BesoldungstabelleAHelper.ZeigeSpalte1);
            Assert.Equal(eVisibility.Visible, e.BesoldungstabelleAHelper.ZeigeSpalte12);
            Assert.Equal(eVisibility.Collapsed, e.BesoldungstabelleAHelper.ZeigeSpalte0);
            Assert.Equal(eVisibility.Collapsed, e.BesoldungstabelleAHelper.ZeigeSpalte13);
            Assert.Empty(e.BesoldungstabelleB);
        }

        [Fact]
        public void TabelleNachName()
        {
            Assert.Equal(new DateTime(2004, 4, 1), BesoldungstabellenHelper.GetBesoldungstabelle(eBundeslandBesoldungstabelle.Bund, eBesoldungstabellenAll.Tabelle2004, false).GueltigAb);
            // An unknown name fails without the fallback and gives the newest table with it.
            Assert.Throws<Exception>(() => BesoldungstabellenHelper.GetBesoldungstabelle(eBundeslandBesoldungstabelle.Bund, eBesoldungstabellenAll.Tabelle2022, false));
            Assert.Equal("2004a", BesoldungstabellenHelper.GetBesoldungstabelle(eBundeslandBesoldungstabelle.Bund, eBesoldungstabellenAll.Tabelle2022, true).Name);
        }
    }
}
