/*
 * Exercises the norm-based financial analysis from its small parts up to full runs. The small
 * parts are the need-field choice that decides which topics are only possibly relevant, the topic
 * name converters, the per-stage score and the sorting and numbering of entries. The pension paid
 * out of a capital is checked as well. Single topics are computed on cases built in code: debt (RF
 * 19) through Vermoegensbilanz and THB, and liquidity (RF 18, RF 27), sick pay (RF 5) and interest
 * change (RF 30) through FinanzAnalyseNorm.Berechnen. Results land in the entries of
 * FinanzAnalyseNorm_Eingaben.Liste, which the assertions look up by topic and by person or
 * contract.
 */
using System.Collections.Generic;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    public class FinanzanalyseNormTests
    {
        /// <summary>
        /// Builds an entry by hand with the fields that scoring and sorting read. Rangfolge is the
        /// enum value plus one, so an entry's rank follows the topic's order in eFinanzthemaNorm,
        /// and ZuordnungSort mirrors the person as a number.
        /// </summary>
        private static FinanzanalyseNormEintrag Eintrag(eFinanzthemaNorm thema, eZuordnung zuordnung, double zielerreichung)
        {
            return new FinanzanalyseNormEintrag()
            {
                FinanzThemaNorm = thema,
                FinanzThema = FinanzthemaNormConverter.Convert(thema),
                Rangfolge = (int)thema + 1,
                Zuordnung = zuordnung,
                ZuordnungSort = (int)zuordnung,
                Zielerreichung = zielerreichung
            };
        }

        /// <summary>
        /// GetMoeglicherweiseRelevanz gives false for a topic inside a chosen need field, which is
        /// then evaluated, and true for a topic outside every chosen field.
        /// </summary>
        [Fact]
        public void OnlyTopicsOfTheChosenNeedFieldsAreEvaluated()
        {
            // Haftung chosen: vehicle liability (Haftung + Mobilität) is evaluated, retirement
            // provision (Vorsorge für das Alter) is only "possibly relevant".
            var cluster = new FinanzanalyseNormThemencluster() { Haftung = true };
            Assert.False(cluster.GetMoeglicherweiseRelevanz(eFinanzthemaNorm.RF08_HaftungsrisikoKraftfahrzeuge));
            Assert.False(cluster.GetMoeglicherweiseRelevanz(eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko));
            Assert.True(cluster.GetMoeglicherweiseRelevanz(eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz));
            Assert.True(cluster.GetMoeglicherweiseRelevanz(eFinanzthemaNorm.RF32_RisikoAusVerlustBeschaedigungHausrat));

            // Mobilität alone also reaches vehicle liability through its second need field.
            var mobil = new FinanzanalyseNormThemencluster() { Mobilitaet = true };
            // False here shows that a topic with two need fields counts as chosen when either of
            // them is chosen.
            Assert.False(mobil.GetMoeglicherweiseRelevanz(eFinanzthemaNorm.RF08_HaftungsrisikoKraftfahrzeuge));
            // General liability has no Mobilität need field, so it stays only possibly relevant.
            Assert.True(mobil.GetMoeglicherweiseRelevanz(eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko));

            var alle = new FinanzanalyseNormThemencluster() { AlleThemen = true };
            // AlleThemen puts every topic in scope, so even retirement provision is no longer only
            // possibly relevant.
            Assert.False(alle.GetMoeglicherweiseRelevanz(eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz));
            // The text describes the Haftung choice of cluster, not that of alle, and is compared
            // character for character.
            Assert.Equal("H & R = Haftung und Rechtsschutz / Vermögensschutz (H & R)", cluster.GetAuswahlString());
        }

        [Fact]
        public void TopicNamesConvertBackAndUnknownNamesGiveUndefined()
        {
            string name = FinanzthemaNormConverter.Convert(eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve);
            Assert.Equal("Aufbau Liquiditätsreserve", name);
            // The converter works both ways: the display name turns back into the same enum value.
            Assert.Equal(eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve, FinanzthemaNormConverter.Convert(name));
            // An unknown name does not throw here; it maps to Undefined.
            Assert.Equal(eFinanzthemaNorm.Undefined, FinanzthemaNormConverter.Convert("kein Finanzthema"));
            // Undefined belongs to no need field, and the result is an empty collection rather
            // than null, since Assert.Empty fails on null.
            Assert.Empty(BedarfsfeldConverter.GetBedarfsfelderFromFinanzthemthema(eFinanzthemaNorm.Undefined));
        }

        /// <summary>
        /// Each stage takes the plain mean of its rated topics, and the total is the mean of all
        /// rated topics, not of the stage means. Worked: stage 1 holds 100, 40 and 70, giving 210 /
        /// 3 = 70. Stage 2 holds only the -1 entry, so it is present with score 0. Stage 3 holds
        /// 10. The total is (100 + 40 + 70 + 10) / 4 = 55, where averaging the stages would give
        /// 26.67.
        /// </summary>
        [Fact]
        public void ScoreAveragesRatedTopicsPerStageWithoutWeights()
        {
            var score = new FinanzAnalyseNormFinanzscoreEintrag("Haushalt");
            score.AddThema(Eintrag(eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko, eZuordnung.Kunde, 100));
            score.AddThema(Eintrag(eFinanzthemaNorm.RF03_ArbeitskraftverlustErwerbsunfaehigkeitGrundschutz, eZuordnung.Kunde, 40));
            score.AddThema(Eintrag(eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz, eZuordnung.Kunde, 70));
            // -1: not rateable; it is listed in its stage but left out of every mean.
            score.AddThema(Eintrag(eFinanzthemaNorm.RF23_ArbeitskraftverlustErwerbsunfaehigkeit, eZuordnung.Kunde, -1));
            score.AddThema(Eintrag(eFinanzthemaNorm.RF42_WeitereIndividuelleZiele, eZuordnung.Kunde, 10));

            // The scores are read only after Update, which derives them from the entries added so
            // far.
            score.Update();

            Assert.Equal(70.0, score.Bedarfsstufe1.Score, 6);
            Assert.True(score.Bedarfsstufe2.Vorhanden);
            Assert.Equal(0.0, score.Bedarfsstufe2.Score, 6);
            Assert.Equal(10.0, score.Bedarfsstufe3.Score, 6);
            Assert.Equal(55.0, score.Gesamt, 6);
            // The three areas group the same rated entries another way, and each gets its own
            // mean.
            Assert.Equal(70.0, score.Absicherung.Score, 6);
            Assert.Equal(70.0, score.Vorsorge.Score, 6);
            Assert.Equal(10.0, score.Vermoegensplanung.Score, 6);
        }

        /// <summary>
        /// Sort orders the entries by topic rank and then by person, client first.
        /// SetzteGruppierung then numbers the topics: both RF05 entries get Position 2, and only
        /// the second entry of a topic is marked IsDetail.
        /// </summary>
        [Fact]
        public void SortedTopicsAreNumberedOncePerTopic()
        {
            var eingaben = new FinanzAnalyseNorm_Eingaben();
            eingaben.Liste.AddRange(new List<FinanzanalyseNormEintrag>
            {
                Eintrag(eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz, eZuordnung.Partner, 0),
                Eintrag(eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko, eZuordnung.Kunde, 100),
                Eintrag(eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz, eZuordnung.Kunde, 100)
            });

            eingaben.Liste.Sort();
            eingaben.SetzteGruppierung(eingaben.Liste);

            Assert.Equal(new[] { 2, 5, 5 }, eingaben.Liste.ConvertAll(e => e.Rangfolge).ToArray());
            // The client's RF05 entry, added last, now stands before the partner's, which shows
            // that the person decides within a topic.
            Assert.Equal(eZuordnung.Kunde, eingaben.Liste[1].Zuordnung);
            // Position counts topics, not entries, so the two entries of RF05 share the number 2.
            Assert.Equal(new[] { 1, 2, 2 }, eingaben.Liste.ConvertAll(e => e.Position).ToArray());
            Assert.Equal(new[] { false, false, true }, eingaben.Liste.ConvertAll(e => e.IsDetail).ToArray());
        }

        /// <summary>
        /// ErmittleRente finds the monthly pension that uses up the capital over the given months,
        /// with the pension rising once a year.
        /// </summary>
        [Fact]
        public void CapitalPensionRisesWithInflationAndUsesTheCapitalUp()
        {
            // 100,000 € over 24 months at 0 % return, rising 2 % after the first year:
            // 12 R + 12 * 1.02 R = 100,000, so R = 100,000 / 24.24 = 4,125.41 €.
            Assert.Equal(4125.41, FinanzAnalyseNormHorechnungHelper.ErmittleRente(100000, 24, 0.0, 2.0), 2);
            // No payout months give no pension instead of a division by zero.
            Assert.Equal(0.0, FinanzAnalyseNormHorechnungHelper.ErmittleRente(100000, 0, 1.0, 2.0));

            // The three scenarios use 1 %, 0 % and 2 %: the lower bound is the plain share of the
            // capital (100,000 / 240), a higher return pays more.
            double[] renten = FinanzAnalyseNormHorechnungHelper.ErmittleRenten(100000, 100000, 100000, 240, 0.0);
            // Index 1 is the 0 % scenario, 100,000 / 240 = 416.67. The next line places it below
            // the 1 % result at index 0 and that one below the 2 % result at index 2.
            Assert.Equal(416.67, renten[1], 2);
            Assert.True(renten[1] < renten[0] && renten[0] < renten[2]);
        }

        /// <summary>
        /// RF 19: the dispo and consumer credits of a person (from the balance sheet) are a risk
        /// only when they exceed three monthly net incomes of that person; equal is not over.
        /// </summary>
        [Fact]
        public void DebtRiskThresholdIsThreeMonthlyNetIncomesPerPerson()
        {
            var fall = new Kundenverwaltung.Fall(false) { Familienstand = eFamilienstand.verheiratet, Prognosedatum = new System.DateTime(2025, 1, 15) };
            fall.FinanzanalyseNormEingaben.Kunde.Nettoerwerbseinkommen = 400;
            fall.FinanzanalyseNormEingaben.Kunde.Nettorenteneinkommen = 100;
            // The granted line of 3,000 does not enter the actual value; only the 1,600 in use
            // does.
            fall.FinanzanalyseNormEingaben.Kunde.zugesagteDispositionskredite = 3000;
            fall.FinanzanalyseNormEingaben.Kunde.InanspruchgenommeneDispositionskredite = 1600;
            fall.FinanzanalyseNormEingaben.Partner.Nettoerwerbseinkommen = 2000;
            var bilanz = new Vermoegensbilanz(fall);
            // Erstellen fills the balance sheet results from which ServicetRF19 reads the credits.
            // It is called again after the credit changes, so that the new amount reaches the
            // results.
            bilanz.Erstellen(fall.Prognosedatum, 0.0);

            var kunde = THB.ServicetRF19(fall, eZuordnung.Kunde, eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten, bilanz.Ergebnisse);
            Assert.Equal(1600, kunde.Istwert, 2);
            // Three monthly net incomes, with pension income counted: (400 + 100) × 3 = 1,500.
            Assert.Equal(1500, kunde.Schwellenwert, 2);
            Assert.True(kunde.Istwert > kunde.Schwellenwert);

            // The partner has no credits of her own: her threshold is her own income.
            var partner = THB.ServicetRF19(fall, eZuordnung.Partner, eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten, bilanz.Ergebnisse);
            Assert.Equal(0, partner.Istwert, 2);
            // The partner's threshold is 2,000 × 3 = 6,000, taken from her own income alone.
            Assert.Equal(6000, partner.Schwellenwert, 2);

            // Lowering the used credit to 1,500 hits the threshold exactly, and 1,500 > 1,500 is
            // false.
            fall.FinanzanalyseNormEingaben.Kunde.InanspruchgenommeneDispositionskredite = 1500;
            bilanz.Erstellen(fall.Prognosedatum, 0.0);
            kunde = THB.ServicetRF19(fall, eZuordnung.Kunde, eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten, bilanz.Ergebnisse);
            Assert.False(kunde.Istwert > kunde.Schwellenwert);
        }

        /// <summary>
        /// A vehicle ticked as insured object of an active car contract gets that contract as its
        /// liability insurance; unticked, the link is dropped again.
        /// </summary>
        [Fact]
        public void VehicleIsLinkedToTheContractThatInsuresIt()
        {
            var fall = new Kundenverwaltung.Fall(false);
            VermoegensWert auto = fall.Vermoegenswerte.AddItem();
            auto.Aktiv = true;
            auto.ArtVermoegenswert = eArtVermoegenswert.KFZ;
            auto.Zuordnung = eZuordnung.Kunde;
            Kundenverwaltung.SonstigeVersicherung hausrat = fall.SonstigeVersicherungen.AddItem(new Kundenverwaltung.SonstigeVersicherung(fall) { Aktiv = true, Versicherungssparte = eVersicherungssparte.Hausrat });
            Kundenverwaltung.SonstigeVersicherung kfz = fall.SonstigeVersicherungen.AddItem(new Kundenverwaltung.SonstigeVersicherung(fall) { Aktiv = true, Versicherungssparte = eVersicherungssparte.KFZ, Gesellschaft = "Muster AG" });
            // The insured-risk lists are updated after the vehicle and both contracts are in the
            // case and before any object is ticked. The ticking below addresses the vehicle by its
            // FP24ID.
            fall.UpdateVersicherteRisiken();
            // A ticked object of a contract of another line does not count.
            hausrat.Leistungen.VersichertesRisiko.SetzeObjektByFP24ID(auto.FP24ID, true);
            kfz.Leistungen.VersichertesRisiko.SetzeObjektByFP24ID(auto.FP24ID, true);

            // The link is read after this call, which copies Vorhanden, the contract's FP24ID and
            // its company into the vehicle's liability data.
            fall.UpdateZuordnungFahrzeugeAusVersicherungen();
            Assert.Equal(eJaNeinUnbekannt.Ja, auto.Haftpflichtversicherung.Vorhanden);
            Assert.Equal(kfz.FP24ID, auto.Haftpflichtversicherung.VertragsFP24ID);
            Assert.Equal("Muster AG", auto.Haftpflichtversicherung.Ergebnisse.Gesellschaft);

            kfz.Leistungen.VersichertesRisiko.SetzeObjektByFP24ID(auto.FP24ID, false);
            // Running the call again after unticking clears VertragsFP24ID, so it removes links as
            // well as adding them.
            fall.UpdateZuordnungFahrzeugeAusVersicherungen();
            Assert.Null(auto.Haftpflichtversicherung.VertragsFP24ID);
        }

        /// <summary>
        /// Berechnen on a single employee (statutory health insurance, net salary 2,500 €, a
        /// current account of 3,000 € kept as liquidity reserve, 1,000 € unused overdraft) with
        /// the liquidity and work-force topics chosen: the net salary becomes the analysis' income,
        /// RF 18 wants three minimum needs (3 x 21 x 8 x 12.41 € x 75 % = 4,690.98 €) and finds
        /// 4,000 €, RF 27 wants three net incomes (7,500 €) and finds 3,000 €, and the
        /// statutory sick pay covers the basic sick-leave topic (RF 5).
        /// </summary>
        [Fact]
        public void BerechnenBewertetLiquiditaetUndArbeitskraft()
        {
            var fall = new Kundenverwaltung.Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new System.DateTime(2024, 6, 1) };
            fall.Kunde.Vorname = "Anna";
            fall.Kunde.Geburtsdatum = new System.DateTime(1985, 3, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Krankenversicherungstyp = eKrankenversicherung.Pflicht;
            // The net salary is given directly. Berechnen copies it into the analysis as
            // Nettoerwerbseinkommen, which the first assertion checks.
            fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt = 2500;
            Vorsorge giro = fall.Vorsorgen.AddItem();
            giro.Aktiv = true;
            giro.Vorsorgeart = eVorsorgeart.Girokonto;
            giro.Zuordnung = eZuordnung.Kunde;
            giro.Rueckkaufswert = 3000;
            // This purpose assignment to the client makes the account's 3,000 count for the
            // client's liquidity reserve.
            giro.FinanzAnalyseNormZuordnung.Finanzthema = eVerwendungszweckNorm.Liquiditaetsreserve;
            giro.FinanzAnalyseNormZuordnung.Zuordnung = eZuordnung.Kunde;
            FinanzAnalyseNorm_Eingaben eingaben = fall.FinanzanalyseNormEingaben;
            // The 1,000 of overdraft are granted and none are used. They add to the liquidity
            // found for RF 18, but they give no RF 19 entry.
            eingaben.Kunde.zugesagteDispositionskredite = 1000;
            eingaben.Themencluster.Liquiditaet = true;
            eingaben.Themencluster.Arbeitskraft = true;

            var analyse = new FinanzAnalyseNorm(fall, eingaben);
            analyse.Berechnen();

            Assert.Equal(2500, eingaben.Kunde.Nettoerwerbseinkommen, 2);
            FinanzanalyseNormEintrag rf18 = eingaben.Liste.Find(e => e.FinanzThemaNorm == eFinanzthemaNorm.RF18_KurzfristigerLiquiditaetsengpass && e.Zuordnung == eZuordnung.Kunde);
            Assert.Equal(4690.98, rf18.Bedarf, 2);
            // The 4,000 found are the 3,000 on the account plus the 1,000 of unused overdraft.
            Assert.Equal(4000, rf18.VorhandeneLeistungen, 2);
            // Zielerreichung is the share of the need that is met, as a percentage: 4,000 /
            // 4,690.98 × 100 ≈ 85.27.
            Assert.Equal(4000 / 4690.98 * 100, rf18.Zielerreichung, 2);
            FinanzanalyseNormEintrag rf27 = eingaben.Liste.Find(e => e.FinanzThemaNorm == eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve && e.Zuordnung == eZuordnung.Kunde);
            Assert.Equal(7500, rf27.Bedarf, 2);
            // 3,000 found against three net salaries of 2,500: 3,000 / 7,500 = 40 %.
            Assert.Equal(40, rf27.Zielerreichung, 2);
            FinanzanalyseNormEintrag rf05 = eingaben.Liste.Find(e => e.FinanzThemaNorm == eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz && e.Zuordnung == eZuordnung.Kunde);
            Assert.Equal(100, rf05.Zielerreichung);
            // No partner: none of the entries is the partner's, and no credits means no RF 19 entry.
            Assert.DoesNotContain(eingaben.Liste, e => e.Zuordnung == eZuordnung.Partner);
            Assert.DoesNotContain(eingaben.Liste, e => e.FinanzThemaNorm == eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten && e.Zuordnung == eZuordnung.Kunde);
        }

        /// <summary>
        /// RF 30 per loan of the client: a house loan of 100,000 € at 3 % with 2 % repayment and
        /// 10 years of fixed interest still owes most of it when the fixed rate ends (a gap of the
        /// remaining debt); with 12 % repayment it is repaid within the 10 years (no risk).
        /// </summary>
        [Fact]
        public void InterestRateRiskIsTheDebtLeftWhenTheFixedRateEnds()
        {
            var fall = new Kundenverwaltung.Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new System.DateTime(2024, 6, 1) };
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            // Both loans belong to the same case and differ only in the initial repayment rate, 2
            // % against 12 %.
            Finanzierungsrechner.Finanzierungsrechner lang = Darlehen(fall, 2);
            Finanzierungsrechner.Finanzierungsrechner kurz = Darlehen(fall, 12);
            // fall.Darlehen.Berechnen produces each loan's Ergebnis, which both the analysis and
            // the check of the remaining debt read.
            fall.Darlehen.Berechnen();
            FinanzAnalyseNorm_Eingaben eingaben = fall.FinanzanalyseNormEingaben;
            eingaben.Themencluster.Liquiditaet = true;

            new FinanzAnalyseNorm(fall, eingaben).Berechnen();

            // RF 30 gives one entry per loan, found through ListFP24ID, which holds the loan's
            // FP24ID.
            FinanzanalyseNormEintrag offen = eingaben.Liste.Find(e => e.FinanzThemaNorm == eFinanzthemaNorm.RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge && e.ListFP24ID == lang.FP24ID);
            Assert.Equal(0, offen.Zielerreichung);
            // The need equals the remaining debt at the end of fixed interest as the loan's own
            // schedule gives it, so the analysis is tied to Finanzierungsrechner rather than to a
            // fixed number.
            Assert.Equal(lang.Ergebnis.GetRestschuld(new Allgemein.Date(lang.Ergebnis.Datum_Ende_Sollzinsbindung)), offen.Bedarf, 2);
            // At 2 % initial repayment only a small part of the 100,000 is paid back in ten years,
            // so the remaining debt lies between these bounds.
            Assert.InRange(offen.Bedarf, 70000, 80000);
            FinanzanalyseNormEintrag getilgt = eingaben.Liste.Find(e => e.FinanzThemaNorm == eFinanzthemaNorm.RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge && e.ListFP24ID == kurz.FP24ID);
            Assert.Equal(100, getilgt.Zielerreichung);
        }

        /// <summary>
        /// Adds to the case a client's active house loan of 100,000 € at 3 %, with monthly rates
        /// and monthly interest and ten years of fixed interest. Only the initial repayment rate
        /// differs between the two calls.
        /// </summary>
        private static Finanzierungsrechner.Finanzierungsrechner Darlehen(Kundenverwaltung.Fall fall, double tilgung)
        {
            var darlehen = new Finanzierungsrechner.Finanzierungsrechner();
            Finanzierungsrechner.FinanzierungsRechnerEingaben e = darlehen.Eingaben;
            e.Darlehen = 100000;
            e.SollZinssatz = 3;
            e.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnfaenglicheTilgung;
            e.TilgungSatz = tilgung;
            e.Datum_Kapitalauszahlung = new System.DateTime(2024, 1, 1);
            e.Datum_erster_Ratenzahlung = new System.DateTime(2024, 2, 1);
            e.Datum_erster_Zinsabschluss = new System.DateTime(2024, 2, 1);
            e.Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
            e.Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
            e.Dauer_der_Sollzinsbindung = new Alter(10);
            e.Aktiv = true;
            e.Zuordnung = eZuordnung.Kunde;
            // The house-loan type is set on the calculator itself, not in its inputs.
            darlehen.DarlehenTyp = eDarlehenTyp.ImmobilienDarlehen;
            fall.Darlehen.AddItem(darlehen);
            return darlehen;
        }

        /// <summary>
        /// A couple: the client's 3,000 € current account covers 40 % of her reserve of three net
        /// incomes (7,500 €), the partner has none (0 %). Both entries of the topic show the
        /// topic's score, the mean (40 + 0) / 2 = 20.
        /// </summary>
        [Fact]
        public void BothPersonsOfATopicGetTheTopicsMeanScore()
        {
            var fall = new Kundenverwaltung.Fall(false) { Familienstand = eFamilienstand.verheiratet, Prognosedatum = new System.DateTime(2024, 6, 1) };
            fall.Kunde.Geburtsdatum = new System.DateTime(1985, 3, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt = 2500;
            fall.Partner.Geburtsdatum = new System.DateTime(1984, 3, 1);
            fall.Partner.Berufsgruppe = eBerufsgruppe.Angestellter;
            // The partner gets a net salary but no account for her reserve, which yields her 0 %.
            fall.Partner.Gehaltsangaben.AbweichendesNettogehalt = 2000;
            Vorsorge giro = fall.Vorsorgen.AddItem();
            giro.Aktiv = true;
            giro.Vorsorgeart = eVorsorgeart.Girokonto;
            giro.Zuordnung = eZuordnung.Kunde;
            giro.Rueckkaufswert = 3000;
            giro.FinanzAnalyseNormZuordnung.Finanzthema = eVerwendungszweckNorm.Liquiditaetsreserve;
            giro.FinanzAnalyseNormZuordnung.Zuordnung = eZuordnung.Kunde;
            FinanzAnalyseNorm_Eingaben eingaben = fall.FinanzanalyseNormEingaben;
            eingaben.Themencluster.Liquiditaet = true;

            new FinanzAnalyseNorm(fall, eingaben).Berechnen();

            // FindAll keeps the list order, so the client's entry comes before the partner's in
            // both arrays.
            List<FinanzanalyseNormEintrag> rf27 = eingaben.Liste.FindAll(e => e.FinanzThemaNorm == eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve);
            Assert.Equal(new[] { 40.0, 0.0 }, rf27.ConvertAll(e => System.Math.Round(e.Zielerreichung, 2)).ToArray());
            Assert.Equal(new[] { 20.0, 20.0 }, rf27.ConvertAll(e => System.Math.Round(e.Score, 2)).ToArray());
        }

        /// <summary>
        /// DepCopy must carry Wert, the euro amount, along with the topic.
        /// </summary>
        [Fact]
        public void CopyOfAPurposeAssignmentKeepsItsEuroAmount()
        {
            var zweck = new FinanzAnalyseNormverwendungszweck { Finanzthema = eVerwendungszweckNorm.Liquiditaetsreserve, Wert = 5000 };

            FinanzAnalyseNormverwendungszweck kopie = zweck.DepCopy();

            Assert.Equal(eVerwendungszweckNorm.Liquiditaetsreserve, kopie.Finanzthema);
            Assert.Equal(5000, kopie.Wert);
        }
    }
}
