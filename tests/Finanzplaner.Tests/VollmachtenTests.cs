using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Vorsorgeverfügungen (Vollmachten) as the calculator runs them: inputs set, Berechnen. The
    /// visible topics decide which documents are listed as wanted or not wanted and which columns
    /// the chart shows.
    /// </summary>
    public class VollmachtenTests
    {
        [Fact]
        public void Beispiel_listet_die_Dokumente_der_vier_Themen_und_baut_vier_Saeulen()
        {
            var vollmachten = new Vollmachten();
            vollmachten.SetzeBeispiel();
            vollmachten.Berechnen();

            // Trusted person unknown: both Betreuungsverfügung (wanted) and Vorsorgevollmacht
            // (not ticked) are shown; no business, no organ donation.
            Assert.Equal(new List<string> { "Betreuungsverfügung", "Patientenverfügung", "Sorgerechtsverfügung", "Testament" }, vollmachten.Ergebnisse.VollmachtenGewünscht);
            Assert.Equal(new List<string> { "Vorsorgevollmacht" }, vollmachten.Ergebnisse.VollmachtenNichtGewünscht);
            Assert.Equal(eVisibility.Visible, vollmachten.Ergebnisse.ZeigeGeneralvollmacht);

            VollmachtenChartModel chart = vollmachten.Ergebnisse.ChartModel;
            Assert.Equal(4, chart.AnzahlKaesten);
            Assert.Equal(2, chart.Saeulen[0].Kasten.KleinerKaesten.Count);
            Assert.Equal("Patienten- verfügung", chart.Saeulen[1].Kasten.KleinerKaesten.Single().Text);
        }

        [Fact]
        public void Erneutes_Rechnen_haengt_keine_Saeulen_an_und_ein_Thema_braucht_keine_Generalvollmacht()
        {
            var vollmachten = new Vollmachten();
            vollmachten.Eingaben.Alltagsangelegenheiten = true;
            vollmachten.Eingaben.VertrauenesPersonVorhanden = eJaNeinUnbekannt.Ja;
            vollmachten.Eingaben.Vorsorgevollmacht = true;
            vollmachten.Berechnen();
            vollmachten.Berechnen();

            Assert.Equal(1, vollmachten.Ergebnisse.ChartModel.AnzahlKaesten);
            Assert.Equal(new List<string> { "Vorsorgevollmacht" }, vollmachten.Ergebnisse.VollmachtenGewünscht);
            Assert.Empty(vollmachten.Ergebnisse.VollmachtenNichtGewünscht);
            Assert.Equal(eVisibility.Collapsed, vollmachten.Ergebnisse.ZeigeBetreuungsverfuegung);
            Assert.Equal(eVisibility.Collapsed, vollmachten.Ergebnisse.ZeigeGeneralvollmacht);
            // A single box hangs on a straight line without a crossbar.
            Assert.Equal("M0,0 L0,60", vollmachten.Ergebnisse.Path);
        }

        [Fact]
        public void Ohne_Krankheitsthema_wird_die_Organspendeverfuegung_nicht_mehr_gelistet()
        {
            var vollmachten = new Vollmachten();
            vollmachten.Eingaben.SchwereKrankheitenSterbeProzess = true;
            vollmachten.Eingaben.Organspende = true;
            vollmachten.Berechnen();
            vollmachten.Eingaben.SchwereKrankheitenSterbeProzess = false;
            vollmachten.Berechnen();

            Assert.DoesNotContain("Organspendeverfügung", vollmachten.Ergebnisse.VollmachtenGewünscht.Concat(vollmachten.Ergebnisse.VollmachtenNichtGewünscht));
        }
    }
}
