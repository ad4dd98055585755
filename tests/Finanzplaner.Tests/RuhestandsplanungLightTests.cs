using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class RuhestandsplanungLightTests
    {
        /// <summary>
        /// A single client born 1.1.1977, forecast 1.1.2024: 20 years to the pension at 67, 23 years
        /// of payout to 90, 2 % inflation, 2,000 € wanted in today's money, a statutory pension of
        /// 1,800 € a month; returns of 0 % so the figures can be checked by hand.
        /// </summary>
        private static Fall Fall(double wunschsparrate = 0)
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1), Inflationsrate = 2 };
            fall.Kunde.Geburtsdatum = new DateTime(1977, 1, 1);
            fall.Kunde.Rentenangaben.GewuenschterRentenbeginn = new Alter(67);
            fall.Kunde.Rentenangaben.Berechnung_bis = new Alter(90);
            fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand = 2000;
            fall.EingabenRuhestandsplanung.RenditeSparrate = 0;
            fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase = 0;
            fall.EingabenRuhestandsplanung.Wunschsparrate = wunschsparrate;
            var grv = new Vorsorge { Vorsorgeart = eVorsorgeart.GesetzlicheAltersrente, Zuordnung = eZuordnung.Kunde };
            grv.ZahlungsstromAuszahlungsphase.Betrag = 1800;
            grv.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;
            fall.Vorsorgen.Liste.Add(grv);
            return fall;
        }

        [Fact]
        public void GapAtPensionStartAndTheSavingsRateThatClosesIt()
        {
            var plan = new RuhestandsplanungLight(Fall());
            plan.Berechnen();
            var e = plan.Ergebnisse;

            // 2,000 × 1.02^20 = 2,971.89; less 1,800 statutory pension = 1,171.89 a month.
            Assert.Equal(20, e.JahreBisRentenbeginn);
            Assert.Equal(2971.89, e.BedarfRentenbeginn, 2);
            Assert.Equal(1800, e.VersorgungGesetzlich, 6);
            Assert.Equal(1171.89, e.Versorgungsluecke, 2);
            // 23 years × 12 months of the gap at 0 %, saved over 20 × 12 months.
            Assert.Equal(e.Versorgungsluecke * 276, e.Kapitalbedarf, 6);
            Assert.Equal(e.Kapitalbedarf / 240, e.BenoetigteSparrate, 6);
            // The chart of the gap: need on the left, pension plus gap on the right, both the same height.
            Assert.Equal(e.BedarfRentenbeginn, e.EinnahmenChartSimple.Entries[0].yAxisOneValue, 6);
            var rechts = e.EinnahmenChartSimple.Entries[1];
            Assert.Equal(e.BedarfRentenbeginn, rechts.yAxisOneValue + rechts.yAxisTwoValue + rechts.yAxisThreeValue, 6);
        }

        [Fact]
        public void StartingLaterNeedsAHigherRateAndACoveredNeedNeedsNone()
        {
            var plan = new RuhestandsplanungLight(Fall());
            plan.Berechnen();
            var raten = plan.Ergebnisse.AltersarmutChart.Entries;
            // Start today, in 5 and in 10 years: the same capital over 240, 180 and 120 months.
            Assert.Equal(3, raten.Count);
            Assert.Equal(raten[0].yAxisOneValue * 2, raten[2].yAxisOneValue, 6);
            Assert.True(raten[1].yAxisOneValue > raten[0].yAxisOneValue);

            Fall gedeckt = Fall();
            gedeckt.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand = 1000;
            plan = new RuhestandsplanungLight(gedeckt);
            plan.Berechnen();
            Assert.Equal(0, plan.Ergebnisse.Versorgungsluecke);
            Assert.Equal(0, plan.Ergebnisse.BenoetigteSparrate);
        }

        [Fact]
        public void DesiredSavingsRateBuysAPensionOverThePayoutYears()
        {
            var plan = new RuhestandsplanungLight(Fall(wunschsparrate: 230));
            plan.Berechnen();
            // 230 € × 240 months = 55,200 €, paid out over 276 months = 200 € a month.
            Assert.Equal(200, plan.Ergebnisse.RenteAusWunschsparrate, 6);
        }
    }
}
