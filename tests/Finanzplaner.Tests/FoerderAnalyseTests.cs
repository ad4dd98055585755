using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The subsidy analysis (Förderanalyse) as its view model calls it: one net contribution bought in five ways.
    /// </summary>
    public class FoerderAnalyseTests
    {
        [Fact]
        public void EachWayCostsTheGivenNetContributionAMonth()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Geburtsdatum = new DateTime(1980, 3, 15);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 5000;
            // The calculation ends as entered at 79 years 9 months: reached on 14.12.2059, so on 1.1.2060.
            fall.Kunde.Rentenangaben.Berechnung_bis = new Alter(79, 9);
            fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand = 2500;
            fall.FoerderRechnerEingaben.ZusaetzlicherNettobeitrag = 100;
            FoerderAnalyseRechner rechner = new FoerderAnalyseRechner(fall) { Zuordnung = eZuordnung.Kunde };

            rechner.Berechnen(false);

            FoerderAnalyseRechnerErgebnisse e = rechner.Ergebnisse;
            Assert.NotEmpty(e.JahreVergleich);
            Assert.NotEmpty(e.JahreRenten);
            // Basisrente and Direktversicherung cost about the given net contribution a month (from the first month to the pension start) ...
            Assert.InRange(e.JahreVergleichDS.BasisRente.Netto, 90, 110);
            Assert.InRange(e.JahreVergleichDS.DV.Netto, 90, 110);
            // ... for a gross contribution well above it: tax and social insurance bear part of it (about a third and more at this salary).
            // The salary is taken from the Gehaltsangaben (no income entry): Basisrente saves income tax (about 158 gross),
            // Direktversicherung income tax and social insurance (about 174 gross).
            Assert.InRange(e.JahreVergleichDS.BasisRente.Brutto, 135, 185);
            Assert.InRange(e.JahreVergleichDS.DV.Brutto, 140, 200);
            // ... and the plan without subsidy costs its gross.
            Assert.Equal(e.JahreVergleichDS.Auszahlplan.Brutto, e.JahreVergleichDS.Auszahlplan.Netto, 0);
        }
    }
}
