/*
 * Runs the standard financial analysis for one case (fall). It first gathers incomes, assets,
 * co-insured persons, insured risks and pensions, and decides whether the partner and child
 * filters are shown. It then works through topics RF01 to RF42 in a fixed order, each gated by
 * setzeThemenclusterInGlobal and closed by ThemenclusterAnhaken, with a single laufzustand
 * threaded by ref through all of them. Most topics build one entry for the Kunde and one for the
 * Partner and hand each on with a boolean flag. The entries collected in analyseEingaben.Liste are
 * then pruned, sorted and grouped, fed into Ergebnisse.FinanzScore, and each run of entries
 * sharing a Rangfolge gets an averaged Score. All work goes through instance state shared with the
 * rest of the partial class: fall, analyseEingaben, Ergebnisse, mitPartner and berechnungsmodus.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein;
using Newtonsoft.Json;
using A;

namespace Finanzplaner.Rechner
{
    public sealed partial class FinanzAnalyseNorm
    {



        /// <summary>
        /// Entry point of the calculation, with IstStand as the default mode. It returns nothing:
        /// all results land in Ergebnisse, in analyseEingaben.Liste and in fields of fall, so a
        /// caller reads those after it returns. Later steps depend on earlier ones. For example,
        /// the partner visibility must be decided before the Ehrenamt switch, and the mitPartner
        /// field must be set before the first topic block. Reordering the steps therefore changes
        /// the results.
        /// </summary>
        public void Berechnen(eBerechnungsmodus berechnungsmodus = eBerechnungsmodus.IstStand)
        {

            // Timing helper created with IsActive set to false. Each Start call below names the
            // section that follows, and Stop is called once, right after CheckEingaben.
            var swReal = new Finanzplaner.Allgemein.MultiStopWatch() { IsActive = false };
            swReal.Start("Start Berechnung Finanzanalyse Norm");

            // Assigned first, so the mode is already in the field when the helper methods below
            // are called on this instance.
            this.berechnungsmodus = berechnungsmodus;
            // Data gathering phase: these calls fill the instance from fall in a fixed order
            // before anything is evaluated. holeMitversicherte runs twice, once with the Kunde's
            // Berufsgruppe and result object and once with the Partner's.
            aufgabengrupeDefinieren();
            holeEinnahmenAusgaben();
            holeVermoegenswerte();
            holeMitversicherte(fall.Kunde.Berufsgruppe, Ergebnisse.Kunde);
            holeMitversicherte(fall.Partner.Berufsgruppe, Ergebnisse.Partner);
            holeVersicherteRisiken();
            // Copies health-insurance benefits from every active private or supplementary health
            // policy onto the persons it covers. Both ifs are checked independently, so one policy
            // can feed both persons. Inactive policies and every other Versicherungssparte are
            // skipped. With two such policies covering the Kunde, SetztzeLeistungenAusvertrag runs
            // twice for the Kunde, in list order.
            foreach (var leist in fall.SonstigeVersicherungen.Liste)
            {
                if (!leist.Aktiv)
                    continue;
                switch (leist.Versicherungssparte)
                {
                    case eVersicherungssparte.KrankenversicherungPrivat:
                    case eVersicherungssparte.Krankenzusatzversicherung:
                        if (leist.Leistungen.VersichertePersonen.Kunde)
                            fall.Kunde.KVLeistungen.SetztzeLeistungenAusvertrag(leist.Leistungen.KV);
                        if (leist.Leistungen.VersichertePersonen.Partner)
                            fall.Partner.KVLeistungen.SetztzeLeistungenAusvertrag(leist.Leistungen.KV);
                        break;
                    default:
                        break;
                }
            }

            // The partner is shown only in a two-person case whose inputs ask for the partner to
            // be considered. In every other case the section is collapsed and the stored
            // FilterPersonPartner flag is reset to false along with it.
            if (fall.AnzahlPersonen == 2 && analyseEingaben.PartnerBeruecksichtigen)
            {
                Ergebnisse.ZeigePartnerEingaben = eVisibility.Visible;
            }
            else
            {
                Ergebnisse.ZeigePartnerEingaben = eVisibility.Collapsed;
                fall.FinanzanalyseNormEingaben.FilterPersonPartner = false;
            }
            // The child filter is shown when at least one child is Aktiv. An empty list, or a list
            // holding only inactive children, collapses it and resets FilterPersonKinder to false.
            // When Kinder or its Liste is null, ZeigeKinderFilter keeps whatever value it already
            // had.
            if (fall != null)
            {
                if (fall.Kinder != null)
                {
                    if (fall.Kinder.Liste != null)
                    {
                        Ergebnisse.ZeigeKinderFilter = fall.Kinder.Liste.Exists(x => x.Aktiv == true) ? eVisibility.Visible : eVisibility.Collapsed;
                        if (Ergebnisse.ZeigeKinderFilter == eVisibility.Collapsed)
                        {
                            fall.FinanzanalyseNormEingaben.FilterPersonKinder = false;
                        }
                    }
                }
            }
            // Derived data on fall is refreshed after gathering and visibility: pension data for
            // both persons (each call gets the whole case), the statutory health contribution
            // split, item texts, and the insured-risk and asset assignments. holeAltersRenten runs
            // only after both BerechneRentendaten calls.
            fall.Kunde.Rentenangaben.BerechneRentendaten(fall);
            fall.Partner.Rentenangaben.BerechneRentendaten(fall);
            fall.SetFGKVBeitragKundePartner();
            fall.UpdateItemTexte();

            fall.UpdateVersicherteRisiken();
            fall.UpdateZuordnungenVermoegenswerte();

            holeAltersRenten();

            // The same laufzustand instance is passed by ref through the Ehrenamt step and every
            // setzeThemenclusterInGlobal / ThemenclusterAnhaken pair. It therefore carries state
            // across all topics in order.
            var laufzustand = new FinanzAnalyseNormLaufzustand() { BesondereTaetigkeitOderEhrenamt = false };
            // Only Ja triggers the Ehrenamt coverage. Nein and Unbekannt leave laufzustand untouched.
            switch (analyseEingaben.BesondereTaetigkeitenVorhanden)
            {
                // With Ja, the Kunde's liability-from-activity data is always processed. The
                // partner's data is added only when the partner section is visible, which is why
                // ZeigePartnerEingaben has to be decided above. Both calls share laufzustand by
                // ref, so the partner call starts from the state the Kunde call left.
                case eJaNeinUnbekannt.Ja:
                    setztBesondereTaetigkeitEhrenamtAufgabendeckung(fall.Kunde.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt, ref laufzustand);
                    switch (Ergebnisse.ZeigePartnerEingaben)
                    {
                        case eVisibility.Visible:
                            setztBesondereTaetigkeitEhrenamtAufgabendeckung(fall.Partner.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt, ref laufzustand);
                            break;

                    }
                    break;

            }


            // Income is set first, then the expense prefill from AusgabenHelper is stored on
            // Ergebnisse. Both happen before the income/expense view and the balance are built.
            SetzeEinnahmen();
            Ergebnisse.AusgabenVorbelegung = AusgabenHelper.SetzeAusgaben(fall);

            swReal.Start("nach SetzteDeckungssummen");
            // Cached once from the visibility decided above. The topic blocks below read this
            // field, or a local copy of it, to choose the Partner flag, so it must be set before
            // the first topic.
            this.mitPartner = Ergebnisse.ZeigePartnerEingaben == eVisibility.Visible;
            // Text form of the selected topic clusters, taken from the stored inputs and kept on
            // the results.
            Ergebnisse.ThemenFilter = fall.FinanzanalyseNormEingaben.Themencluster.GetAuswahlString();

            // Both run before any topic block. RF19 later passes Ergebnisse.Vermoegensbilanz to
            // THB.ServicetRF19.
            Erstelle_EinnahmenAusgaben();
            Erstelle_Bilanz();

            swReal.Start("Filter");
            // People filter for the results. Kunde is always included, and Partner only with a
            // visible partner section. Alle is added when there is a partner or when the child
            // list is non-empty, whether or not the children are active. A single person with one
            // inactive child gets Kunde and Alle; a single person without children gets only
            // Kunde.
            var filter = new List<string> { "Kunde" };
            if (Ergebnisse.ZeigePartnerEingaben == eVisibility.Visible)
                filter.Add("Partner");
            if (Ergebnisse.ZeigePartnerEingaben == eVisibility.Visible || fall.Kinder.Liste.Count > 0)
                filter.Add("Alle");
            Ergebnisse.FilterListePersonen = filter;

            // Minimum need is 21 working days times 8 hours times the hourly minimum wage at the
            // forecast date times 0.75, rounded to cents. At an hourly rate of 12.00: 21 x 8 = 168
            // hours, 168 x 12.00 = 2016.00, and 2016.00 x 0.75 = 1512.00. The HTML tooltip repeats
            // the formula with the rate shown to two decimals and the result in whole euros.
            Ergebnisse.Mindestbedarfsgroesse = Math.Round(21 * 8 * Rechengroessen.Mindestlohn(fall.Prognosedatum) * 0.75, 2);
            Ergebnisse.MindestbedarfsgroesseTTT = "<p>Die Mindestbedarfsgröße wird nach der folgenden Formel ermittlet:<br />" +
                "21 Arbeitstage x 8 Stunden / Arbeitstag x Mindestlohn / Stunde * 75% = <br />" +
                $"21 x 8h x {Rechengroessen.Mindestlohn(fall.Prognosedatum).ToString("0.00")} € / h * 0,75 = " +
                $"{Ergebnisse.Mindestbedarfsgroesse.toEuroStringOhneCents()}</p>";

            swReal.Start("Finanzthemen #1 Kostenrisiko Krankheit");
            // Topic pattern used from here on. setzeThemenclusterInGlobal decides whether the
            // topic is processed, and ThemenclusterAnhaken closes it; both take the shared
            // laufzustand by ref. Inside, one entry is built for the Kunde and one for the
            // Partner, and each goes to AddFinanzanalyseNormEintragInGlobal with a flag. For RF01
            // the Kunde flag is always true and the Partner flag copies mitPartner.
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF01_KostenrisikoKrankheitGrundschutz, ref laufzustand))
            {
                var neuEintrag = SetzeRF01_KrankheitGrundschutz(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, true);

                // This local mitPartner shadows the field inside the block and simply copies it.
                // The Partner entry is built even in a single-person case; only its flag is false.
                bool mitPartner = false;
                if (this.mitPartner)
                {
                    mitPartner = true;
                }
                neuEintrag = SetzeRF01_KrankheitGrundschutz(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitPartner);

                // The overall basic health result is set only after both person entries have been
                // added.
                setzeErgebnisKrankheitGrundschutz();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF01_KostenrisikoKrankheitGrundschutz, ref laufzustand);
            }
            swReal.Start("Finanzthemen #2. Allgemeines Haftungsrisiko");
            // Same shape as RF01: the Kunde flag is true, the Partner flag follows mitPartner, and
            // the overall liability result is set before the topic is closed.
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko, ref laufzustand))
            {
                var neuEintrag = SetzeRF02_PrivatHaftpflicht(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, true);

                bool mitPartner = false;
                if (this.mitPartner)
                {
                    mitPartner = true;
                }
                neuEintrag = SetzeRF02_PrivatHaftpflicht(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitPartner);

                setzeAllgemeinesHaftungsRisiko();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko, ref laufzustand);
            }
            swReal.Start("Erwerbsunfähigkeit (Grundschutz)");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF03_ArbeitskraftverlustErwerbsunfaehigkeitGrundschutz, ref laufzustand))
            {
                // The Kunde flag comes from imBerufstätig on the Kunde's Berufsgruppe. The Partner
                // flag is false without a partner and otherwise uses the same check on the
                // partner's Berufsgruppe. RF04, RF23 and RF24 below use the same rule with their
                // own entry builders.
                var isBoeglichberufstätig = imBerufstätig(fall.Kunde.Berufsgruppe);
                var neuEintrag = SetzeRF03_Erwerbsunfaehigkeit(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);

                isBoeglichberufstätig = false;
                if (this.mitPartner)
                {
                    isBoeglichberufstätig = imBerufstätig(fall.Partner.Berufsgruppe);
                }
                else
                    isBoeglichberufstätig = false;
                neuEintrag = SetzeRF03_Erwerbsunfaehigkeit(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF03_ArbeitskraftverlustErwerbsunfaehigkeitGrundschutz, ref laufzustand);
            }
            swReal.Start("BU (Grundschutz)");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF04_ArbeitskraftverlustBerufsDienstunfaehigkeitGrundschutz, ref laufzustand))
            {
                var isBoeglichberufstätig = imBerufstätig(fall.Kunde.Berufsgruppe);
                var neuEintrag = SetzeRF04_BerufsUndDienstunfaehigkeit(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);

                isBoeglichberufstätig = false;
                if (this.mitPartner)
                {
                    isBoeglichberufstätig = imBerufstätig(fall.Partner.Berufsgruppe);
                }
                else
                    isBoeglichberufstätig = false;
                neuEintrag = SetzeRF04_BerufsUndDienstunfaehigkeit(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF04_ArbeitskraftverlustBerufsDienstunfaehigkeitGrundschutz, ref laufzustand);
            }
            swReal.Start("KTG");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz, ref laufzustand))
            {
                // The incapacity-for-work topics (RF05 here, RF25 later) use imBerufstätigKTGu18
                // instead of imBerufstätig for both persons. Both branches overwrite the variable
                // before the Partner entry, so it needs no reset.
                var isBoeglichberufstätig = imBerufstätigKTGu18(fall.Kunde.Berufsgruppe);
                var neuEintrag = SetzeRF05_Arbeitsunfaehigkeit(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);

                if (this.mitPartner)
                {
                    isBoeglichberufstätig = imBerufstätigKTGu18(fall.Partner.Berufsgruppe);
                }
                else
                    isBoeglichberufstätig = false;
                neuEintrag = SetzeRF05_Arbeitsunfaehigkeit(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz, ref laufzustand);
            }
            swReal.Start("Kostenrisiko Pflegebedürftigkeit (Grundschutz)");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF06_KostenrisikoPflegebeduerftigkeitGrundschutz, ref laufzustand))
            {
                // The Kunde entry counts unless the Kunde's Berufsgruppe is
                // BezieherEinerPflegerenten.
                bool mitEintrag = true;
                if (fall.Kunde.Berufsgruppe == eBerufsgruppe.BezieherEinerPflegerenten)
                    if (fall.Kunde.Berufsgruppe == eBerufsgruppe.BezieherEinerPflegerenten)
                        mitEintrag = false;
                var neuEintrag = SetzeRF06_Pflegebeduerftigkeit(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                if (this.mitPartner)
                {
                    // Partner: false without a considered partner; otherwise true unless the
                    // partner's Berufsgruppe is BezieherEinerPflegerenten.
                    mitEintrag = true;
                    if (fall.Partner.Berufsgruppe == eBerufsgruppe.BezieherEinerPflegerenten)
                        if (fall.Partner.Berufsgruppe == eBerufsgruppe.BezieherEinerPflegerenten)
                            mitEintrag = false;

                }
                else
                    mitEintrag = false;
                neuEintrag = SetzeRF06_Pflegebeduerftigkeit(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                // Adds the children's part of the care topic after both adult entries.
                SetzeRF06_PflegebeduerftigkeitKindkInGlobal();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF06_KostenrisikoPflegebeduerftigkeitGrundschutz, ref laufzustand);
            }
            swReal.Start("7. Todesfallbedingte finanzielle Einbußen (Grundschutz)");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF07_TodesfallbedingteFinanzielleEinbussenGrundschutz, ref laufzustand))
            {
                // The Kunde's death-loss entry counts only when someone else is in the picture: a
                // considered partner, or an AnzahlKinder above zero. A single person without
                // children passes false. The Partner entry counts whenever a partner is
                // considered.
                bool mitEintrag = false;
                if (this.mitPartner || fall.AnzahlKinder > 0)
                    mitEintrag = true;
                var neuEintrag = SetzeRF07_TodesfallbedingteEinbussen(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = false;
                if (this.mitPartner)
                {
                    mitEintrag = true;
                }
                neuEintrag = SetzeRF07_TodesfallbedingteEinbussen(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                // Passes 7 here, while the RF26 block below calls the same method with 26.
                SetzeRF07_TodesfallbedingteEinbussenKinderGrundschutzInGlobal(7);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF07_TodesfallbedingteFinanzielleEinbussenGrundschutz, ref laufzustand);
            }
            swReal.Start("8. Haftungsrisiko Kraftfahrzeuge");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF08_HaftungsrisikoKraftfahrzeuge, ref laufzustand))
            {
                // Topics handled by a single setze call, such as RF08 to RF13, RF15, RF17 and
                // RF21, build their entries inside that method, so no flags are decided in this
                // method.
                setzeRF08_HaftungsrisikoKraftfahrzeuge();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF08_HaftungsrisikoKraftfahrzeuge, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF09_HaftungsrisikoPrivateTierhaltung, ref laufzustand))
            {
                setzeRF09_HaftungsrisikoPrivateTierhaltung();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF09_HaftungsrisikoPrivateTierhaltung, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF10_HaftungsrisikoHausUndGrundbesitz, ref laufzustand))
            {
                setzeRF10_HaftungsrisikoHausUndGrundbesitz();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF10_HaftungsrisikoHausUndGrundbesitz, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF11_HaftungsrisikoBauUndSanierung, ref laufzustand))
            {
                setzeRF11_HaftungsrisikoBauUndSanierung();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF11_HaftungsrisikoBauUndSanierung, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF12_HaftungsrisikoGewaesserschaeden, ref laufzustand))
            {
                setzeRF12_HaftungsrisikoGewaesserschaeden();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF12_HaftungsrisikoGewaesserschaeden, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF13_HaftungsrisikoPhotovoltaikanlage, ref laufzustand))
            {
                setzeRF13_HaftungsrisikoPhotovoltaikanlage();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF13_HaftungsrisikoPhotovoltaikanlage, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF14_HaftungsrisikoJagd, ref laufzustand))
            {
                // Hunting counts for a person only when the analysis-level Jagdausuebung and that
                // person's own JagdAusuebung both answer Ja. Nein or Unbekannt in either one
                // leaves false. For the Partner, mitPartner (here the field) must also be true.
                bool mitEintrag = false;
                if (analyseEingaben.Jagdausuebung == eJaNeinUnbekannt.Ja)
                    if (fall.Kunde.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.Ja)
                        mitEintrag = true;
                var neuEintrag = SetzeRF14_Jagdausuebung(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = false;
                if (mitPartner)
                    if (analyseEingaben.Jagdausuebung == eJaNeinUnbekannt.Ja)
                        if (fall.Partner.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.Ja)
                            mitEintrag = true;
                neuEintrag = SetzeRF14_Jagdausuebung(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                // Household-level hunting result, set after both person entries.
                SetzeRF14_JagdausuebungInGlobal();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF14_HaftungsrisikoJagd, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF15_HaftungsrisikoLuftfahrzeuge, ref laufzustand))
            {
                setzeRF15_HaftungsrisikoLuftfahrzeuge();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF15_HaftungsrisikoLuftfahrzeuge, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF16_HaftungsrisikoAusBesondereTaetigkeitUndEhrenamt, ref laufzustand))
            {
                // Both persons are passed without checking mitPartner, unlike RF38 and RF42 below.
                setzeBesondereTaetigkeitEhrenamt(eZuordnung.Kunde);
                setzeBesondereTaetigkeitEhrenamt(eZuordnung.Partner);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF16_HaftungsrisikoAusBesondereTaetigkeitUndEhrenamt, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF17_HaftungsrisikoWasserfahrzeuge, ref laufzustand))
            {
                setzeRF17_HaftungsrisikoWasserfahrzeuge();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF17_HaftungsrisikoWasserfahrzeuge, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF18_KurzfristigerLiquiditaetsengpass, ref laufzustand))
            {
                // The Kunde liquidity entry always counts. The Partner entry is built before its
                // flag is decided, and the flag follows mitPartner.
                var neuEintrag = SetzeRF18_Liquiditaetsreserve(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, true);

                bool mitEintrag = false;
                neuEintrag = SetzeRF18_Liquiditaetsreserve(eZuordnung.Partner);
                if (this.mitPartner)
                {
                    mitEintrag = true;
                }
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF18_KurzfristigerLiquiditaetsengpass, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten, ref laufzustand))
            {
                // The Kunde entry counts only when the Istwert returned by THB.ServicetRF19 is
                // strictly greater than its Schwellenwert; equal values such as 5000 and 5000 give
                // false. The same result object is passed to SetzeRF19, so the entry is built from
                // the very figures that decided its flag.
                var Schuldenschwelle = THB.ServicetRF19(fall, eZuordnung.Kunde, eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten, Ergebnisse.Vermoegensbilanz);
                bool mitEintrag = false;
                if (Schuldenschwelle.Istwert > Schuldenschwelle.Schwellenwert)
                    mitEintrag = true;
                var neuEintrag = SetzeRF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten(Schuldenschwelle, eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                // The Partner's threshold is computed even without a partner; only the flag
                // depends on mitPartner.
                Schuldenschwelle = THB.ServicetRF19(fall, eZuordnung.Partner, eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten, Ergebnisse.Vermoegensbilanz);
                mitEintrag = false;
                if (mitPartner)
                {
                    if (Schuldenschwelle.Istwert > Schuldenschwelle.Schwellenwert)
                        mitEintrag = true;
                }
                neuEintrag = SetzeRF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten(Schuldenschwelle, eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten, ref laufzustand);
            }
            swReal.Start("Altersvorsoge #1");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz, ref laufzustand))
            {
                // The Kunde's pension entry counts when imBecherufstätigAltersvorsorge accepts the
                // Kunde's Berufsgruppe. The Partner's counts only in a two-person case where the
                // partner passes the same check and is considered; any one of these failing gives
                // false.
                var mitEintrag = true;
                if (!imBecherufstätigAltersvorsorge(fall.Kunde.Berufsgruppe))
                    mitEintrag = false;
                var neuEintrag = SetzeRF20_Altersvorsorge(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = true;
                if (fall.AnzahlPersonen == 1 || !imBecherufstätigAltersvorsorge(fall.Partner.Berufsgruppe))
                    mitEintrag = false;
                if (!mitPartner)
                    mitEintrag = false;
                neuEintrag = SetzeRF20_Altersvorsorge(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz, ref laufzustand);
            }
            swReal.Start("Risiken aus Verlust/Beschädigung einer Immobilie");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF21_RisikenAusVerlustBeschaedigungEinerImmobilie, ref laufzustand))
            {
                setzeRF21_RisikenAusVerlustBeschaedigungEinerImmobilie();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF21_RisikenAusVerlustBeschaedigungEinerImmobilie, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF22_KostenrisikoKrankheitAusland, ref laufzustand))
            {
                bool mitEintrag = true;
                // The foreign-health entry counts unless foreign stays are ruled out with Ja; Nein
                // and Unbekannt both keep it true. The Partner additionally needs mitPartner, then
                // the same test on the partner's own data.
                if (fall.Kunde.Haftungsrisiken.AuslandsaufenthaltAusgeschlossen == eJaNeinUnbekannt.Ja)
                    mitEintrag = false;
                var neuEintrag = SetzeRF22_Krankenversicherungausland(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = false;
                if (this.mitPartner)
                {
                    mitEintrag = true;
                    if (fall.Partner.Haftungsrisiken.AuslandsaufenthaltAusgeschlossen == eJaNeinUnbekannt.Ja)
                        mitEintrag = false;
                }
                neuEintrag = SetzeRF22_Krankenversicherungausland(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                // Overall foreign-health result, set after both person entries.
                setzeKostenrisikoKrankheitAusland();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF22_KostenrisikoKrankheitAusland, ref laufzustand);
            }
            swReal.Start("Finanzthemen Stufe #2");
            // Level two starts here. RF23 and RF24 repeat the RF03 and RF04 flag rules with the
            // level-two entry builders.
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF23_ArbeitskraftverlustErwerbsunfaehigkeit, ref laufzustand))
            {
                var isBoeglichberufstätig = imBerufstätig(fall.Kunde.Berufsgruppe);
                var neuEintrag = SetzeRF23_Erwerbsunfaehigkeit(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);

                isBoeglichberufstätig = false;
                if (this.mitPartner)
                {
                    isBoeglichberufstätig = imBerufstätig(fall.Partner.Berufsgruppe);
                }
                else
                    isBoeglichberufstätig = false;
                neuEintrag = SetzeRF23_Erwerbsunfaehigkeit(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF23_ArbeitskraftverlustErwerbsunfaehigkeit, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit, ref laufzustand))
            {
                var isBoeglichberufstätig = imBerufstätig(fall.Kunde.Berufsgruppe);
                var neuEintrag = SetzeRF24_BerufsUndDienstunfaehigkeit(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);

                isBoeglichberufstätig = false;
                if (this.mitPartner)
                {
                    isBoeglichberufstätig = imBerufstätig(fall.Partner.Berufsgruppe);
                }
                else
                    isBoeglichberufstätig = false;
                neuEintrag = SetzeRF24_BerufsUndDienstunfaehigkeit(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF25_ArbeitskraftverlustArbeitsunfaehigkeit, ref laufzustand))
            {
                var isBoeglichberufstätig = imBerufstätigKTGu18(fall.Kunde.Berufsgruppe);
                var neuEintrag = SetzeRF25_Arbeitsunfaehigkeit(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);

                if (this.mitPartner)
                {
                    isBoeglichberufstätig = imBerufstätigKTGu18(fall.Partner.Berufsgruppe);
                }
                else
                    isBoeglichberufstätig = false;
                neuEintrag = SetzeRF25_Arbeitsunfaehigkeit(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isBoeglichberufstätig);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF25_ArbeitskraftverlustArbeitsunfaehigkeit, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF26_TodesfallbedingteFinanzielleEinbussen, ref laufzustand))
            {
                // Same dependency rule as RF07. The children's part reuses the RF07 helper, this
                // time with 26 as its argument.
                bool mitEintrag = false;
                if (mitPartner || fall.AnzahlKinder > 0)
                    mitEintrag = true;
                var neuEintrag = SetzeRF26_TodesfallbedingteEinbussen(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = false;
                if (mitPartner)
                {
                    mitEintrag = true;
                }
                neuEintrag = SetzeRF26_TodesfallbedingteEinbussen(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                SetzeRF07_TodesfallbedingteEinbussenKinderGrundschutzInGlobal(26);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF26_TodesfallbedingteFinanzielleEinbussen, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve, ref laufzustand))
            {
                // The Kunde entry always counts; the Partner entry follows mitPartner.
                var neuEintrag = SetzeRF27_Liquiditaetsplanung(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, true);

                var mitEintrag = false;
                if (mitPartner)
                    mitEintrag = true;
                neuEintrag = SetzeRF27_Liquiditaetsplanung(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF28_InvaliditaetKinder, ref laufzustand))
            {
                // Children's invalidity is handled entirely inside setzeRF28_InvaliditaetKinder.
                setzeRF28_InvaliditaetKinder();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF28_InvaliditaetKinder, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF29_Altersvorsorge, ref laufzustand))
            {
                // isRentner ends true only when the Kunde's Berufsgruppe is neither Rentner nor
                // Pensionaer, so Rentner and Pensionaer get false for this topic. For the Partner
                // it is also false in a one-person case or without mitPartner.
                var isRentner = true;
                if (fall.Kunde.Berufsgruppe == eBerufsgruppe.Rentner || fall.Kunde.Berufsgruppe == eBerufsgruppe.Pensionaer)
                    isRentner = false;
                var neuEintrag = SetzeRF29_Altersvorsorge(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isRentner);

                isRentner = true;
                if (fall.AnzahlPersonen == 1 || fall.Partner.Berufsgruppe == eBerufsgruppe.Rentner || fall.Partner.Berufsgruppe == eBerufsgruppe.Pensionaer)
                    isRentner = false;
                if (!mitPartner)
                    isRentner = false;
                neuEintrag = SetzeRF29_Altersvorsorge(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isRentner);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF29_Altersvorsorge, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge, ref laufzustand))
            {
                // Both persons are passed to the interest-rate topic without a mitPartner check.
                setzeRF30_Zinsaenderungsrisiko(eZuordnung.Kunde);
                setzeRF30_Zinsaenderungsrisiko(eZuordnung.Partner);
                ThemenclusterAnhaken(eFinanzthemaNorm.RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit, ref laufzustand))
            {
                // Same care-pension rule as RF06 for both persons, followed by the household-level
                // care result.
                bool mitEintrag = true;
                if (fall.Kunde.Berufsgruppe == eBerufsgruppe.BezieherEinerPflegerenten)
                    if (fall.Kunde.Berufsgruppe == eBerufsgruppe.BezieherEinerPflegerenten)
                        mitEintrag = false;
                var neuEintrag = SetzeRF31_KostenrisikoPflegebeduerftigkeit(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = false;
                if (mitPartner)
                {
                    mitEintrag = true;
                    if (fall.Partner.Berufsgruppe == eBerufsgruppe.BezieherEinerPflegerenten)
                        if (fall.Partner.Berufsgruppe == eBerufsgruppe.BezieherEinerPflegerenten)
                            mitEintrag = false;
                }
                neuEintrag = SetzeRF31_KostenrisikoPflegebeduerftigkeit(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                SetzeRF31_KostenrisikoPflegebeduerftigkeitInGlobal();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF32_RisikoAusVerlustBeschaedigungHausrat, ref laufzustand))
            {
                setzeRF32_RisikoAusVerlustBeschaedigungHausrat();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF32_RisikoAusVerlustBeschaedigungHausrat, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF33_InstandhaltungImmobilien, ref laufzustand))
            {
                setzeRF33_InstandhaltungImmobilien();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF33_InstandhaltungImmobilien, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF34_KostenrisikoKrankheitStationaerenZusatzleistungen, ref laufzustand))
            {
                // From RF34 on, several topics share one shape. The Kunde entry always counts, the
                // Partner entry counts with mitPartner, and an InGlobal method then sets the
                // household result.
                var neuEintrag = SetzeRF34_StationareBehandlungspflege(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, true);

                bool mitEintrag = false;
                if (mitPartner)
                    mitEintrag = true;
                neuEintrag = SetzeRF34_StationareBehandlungspflege(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                setzeRF34_StationareBehandlungspflegeInGlobal();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF34_KostenrisikoKrankheitStationaerenZusatzleistungen, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF35_NichtGedeckteFolgekostenUnfall, ref laufzustand))
            {
                bool mitEintrag = true;
                var neuEintrag = SetzeRF35_RisikenAusVerlustEigenUnfall(eZuordnung.Kunde);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = false;
                if (mitPartner)
                {
                    mitEintrag = true;
                }
                neuEintrag = SetzeRF35_RisikenAusVerlustEigenUnfall(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                setzeRF35_RisikenAusVerlustEigenUnfallInGlobal();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF35_NichtGedeckteFolgekostenUnfall, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF36_KostenrisikoRechtsdurchsetzung, ref laufzustand))
            {
                var neuEintrag = SetzeRF36_Rechtsdurchsetzung(eZuordnung.Kunde);
                bool mitEintrag = true;
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = false;
                if (mitPartner)
                {
                    mitEintrag = true;
                }
                neuEintrag = SetzeRF36_Rechtsdurchsetzung(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                setzeRF36_RechtsdurchsetzungInGlobal();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF36_KostenrisikoRechtsdurchsetzung, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF37_SchaffungStartkapitalAusbildung, ref laufzustand))
            {
                setzeRF37_SchaffungStartkapital();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF37_SchaffungStartkapitalAusbildung, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF38_WesentlicheErsatzinvestitionen, ref laufzustand))
            {
                // The Partner is passed only when a partner is considered, unlike RF30, where both
                // persons are always passed.
                setzeRF38_WesentlicheErsatzinvestition(eZuordnung.Kunde);
                if (mitPartner)
                    setzeRF38_WesentlicheErsatzinvestition(eZuordnung.Partner);

                ThemenclusterAnhaken(eFinanzthemaNorm.RF38_WesentlicheErsatzinvestitionen, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF39_KostenrisikoKrankheitAmbulantenZusatzleistungen, ref laufzustand))
            {
                var neuEintrag = SetzeRF39_AmbulantenZusatzleistungen(eZuordnung.Kunde);
                bool mitEintrag = true;
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);

                mitEintrag = false;
                if (mitPartner)
                {
                    mitEintrag = true;
                }
                neuEintrag = SetzeRF39_AmbulantenZusatzleistungen(eZuordnung.Partner);
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, mitEintrag);
                setzeRF39_AmbulantenZusatzleistungenInGlobal();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF39_KostenrisikoKrankheitAmbulantenZusatzleistungen, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF40_KostenrisikoVerlustBeschaedigungFahrzeug, ref laufzustand))
            {
                setzeRF40_KostenrisikoVerlustBeschaedigungFahrzeug();
                ThemenclusterAnhaken(eFinanzthemaNorm.RF40_KostenrisikoVerlustBeschaedigungFahrzeug, ref laufzustand);
            }
            swReal.Start("Finanzthemen Stufe #3");
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF41_SchaffungEigenkapitalImmobilie, ref laufzustand))
            {
                // Scans the active Immobilien for a building held as Eigentum with a non-zero
                // AnteilEigennutzung. The first match sets isEigentuemer to false and ends the
                // scan. Inactive items and non-buildings are skipped.
                var isEigentuemer = true;
                foreach (var i in fall.Immobilien.Liste)
                {
                    if (!i.Aktiv)
                        continue;
                    if (i.isGebaeude())
                    {
                        if (i.Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum && i.AnteilEigennutzung != 0)
                        {
                            isEigentuemer = false;
                            break;
                        }
                    }
                }
                // If no owner-occupied building was found, the ownership question is shown and the
                // entry counts only when EigentumGewuenscht is set. If one was found, the question
                // is hidden and the entry gets false. For example, a building not held as Eigentum
                // plus EigentumGewuenscht true gives Visible and true, while an owned house with
                // AnteilEigennutzung 50 gives Collapsed and false.
                if (isEigentuemer)
                {
                    Ergebnisse.ZeigeFrageEigentumgewuenscht = eVisibility.Visible;
                    if (!fall.Wohnsituation.EigentumGewuenscht)
                    {
                        isEigentuemer = false;
                    }
                }
                else
                {
                    Ergebnisse.ZeigeFrageEigentumgewuenscht = eVisibility.Collapsed;
                }
                // RF41 produces a single household-wide entry and takes no person argument.
                var neuEintrag = SetzeRF41_SchaffungEigenkapitalImmobilie();
                AddFinanzanalyseNormEintragInGlobal(neuEintrag, isEigentuemer);

                ThemenclusterAnhaken(eFinanzthemaNorm.RF41_SchaffungEigenkapitalImmobilie, ref laufzustand);
            }
            if (setzeThemenclusterInGlobal(eFinanzthemaNorm.RF42_WeitereIndividuelleZiele, ref laufzustand))
            {
                setzeRF42_WeitereIndividuelleZiele(eZuordnung.Kunde);
                if (mitPartner)
                    setzeRF42_WeitereIndividuelleZiele(eZuordnung.Partner);
                // Walks the list backwards so RemoveAt does not shift entries that are still to be
                // checked. An entry with Rangfolge 42 is kept only if its ListFP24ID matches a
                // goal in fall.Ziele that is active and not an Ersatzinvestition. An entry that
                // matches only inactive goals or replacement investments is removed.
                for (var i = analyseEingaben.Liste.Count - 1; i >= 0; i--)
                {
                    if (analyseEingaben.Liste[i].Rangfolge == 42)
                    {
                        var istIndividuellAktiv = false;
                        foreach (var z in fall.Ziele.Liste)
                        {
                            if (z.FP24ID == analyseEingaben.Liste[i].ListFP24ID)
                                if (!z.Ersatzinvestition)
                                    if (z.Aktiv)
                                    {
                                        istIndividuellAktiv = true;
                                        break;
                                    }
                        }
                        if (!istIndividuellAktiv)
                            analyseEingaben.Liste.RemoveAt(i);
                    }

                }
                ThemenclusterAnhaken(eFinanzthemaNorm.RF42_WeitereIndividuelleZiele, ref laufzustand);
            }
            swReal.Start("Sortieren und Gruppieren");
            // Pruning, also done backwards because of RemoveAt. An entry stays if it is
            // MoeglicherweiseRelevant or BetrachtetNichtRelevant, or if it has a non-empty Person
            // or SollWert together with a non-zero Rangfolge. Everything else is removed, for
            // example an entry with Person Kunde but Rangfolge 0, or one with Rangfolge 5 but an
            // empty Person and SollWert.
            for (var i = analyseEingaben.Liste.Count - 1; i > -1; i--)
            {
                var item = analyseEingaben.Liste[i];
                if (item.MoeglicherweiseRelevant)
                    continue;
                if (item.BetrachtetNichtRelevant)
                    continue;
                if (!string.IsNullOrEmpty(item.Person) || !string.IsNullOrEmpty(item.SollWert))
                    if (item.Rangfolge != 0)
                        continue;
                analyseEingaben.Liste.RemoveAt(i);
            }
            // Sort uses the element type's own comparison. SetzteGruppierung receives the sorted
            // list, and SetzteGKV then runs on every remaining entry.
            analyseEingaben.Liste.Sort();
            analyseEingaben.SetzteGruppierung(analyseEingaben.Liste);
            foreach (var eintrag in analyseEingaben.Liste)
            {
                SetzteGKV(eintrag);
            }
            swReal.Start("CheckEIngaben");
            // Input checks run on the final, pruned list, after all topics; timing stops right
            // after them.
            CheckEingaben();
            swReal.Stop();
            // The score is reset from fall before any theme is added below.
            Ergebnisse.FinanzScore.Reset(fall);
            // The income/expense theme goes into the household's first need level only when all
            // topics or the liquidity cluster are selected. A positive NettoSaldo gives 100
            // percent goal attainment. Zero or negative gives 0, so a saldo of exactly 0 counts as
            // not reached.
            if (fall.FinanzanalyseNormEingaben.Themencluster.AlleThemen || fall.FinanzanalyseNormEingaben.Themencluster.Liquiditaet)
            { 
            if (Ergebnisse.NettoSaldo > 0)
            {
                    Ergebnisse.FinanzScore.Haushalt.Bedarfsstufe1.Themen.Add(
                        new FinanzAnalyseNormFinanzscoreEintragDetail() { Finanzthema = "Einnahmen-Ausgaben", Sollwert = "Einnahmen > Ausgaben", IstWert = "Einnahmen > Ausgaben", ZielErreichung = 100.0 }
                        );
                }
                else
                {
                    Ergebnisse.FinanzScore.Haushalt.Bedarfsstufe1.Themen.Add(
                    new FinanzAnalyseNormFinanzscoreEintragDetail() { Finanzthema = "Einnahmen-Ausgaben", Sollwert = "Einnahmen > Ausgaben", IstWert = "Einnahmen < Ausgaben", ZielErreichung = 0.0 }
                    );
                }
            }
            // An entry enters the score when all topics are selected, or when its Status is
            // neither NichtBetrachtetMoeglicherweiseRelevant nor BetrachtetNichtRelevant. Each
            // admitted entry is added to the household and, by its Zuordnung, also to the Kunde or
            // Partner score. Entries with keine or keineAngabe stay household-only.
            foreach (var eintrag in analyseEingaben.Liste)
            {
                if (!(fall.FinanzanalyseNormEingaben.Themencluster.AlleThemen || (eintrag.Status != eFinanzthemaStatus.NichtBetrachtetMoeglicherweiseRelevant && eintrag.Status != eFinanzthemaStatus.BetrachtetNichtRelevant)))
                    continue;
                Ergebnisse.FinanzScore.Haushalt.AddThema(eintrag);
                switch (eintrag.Zuordnung)
                {
                    case eZuordnung.keineAngabe:
                    case eZuordnung.keine:
                        break;
                    case eZuordnung.Kunde:
                        Ergebnisse.FinanzScore.Kunde.AddThema(eintrag);
                        break;
                    case eZuordnung.Partner:
                        Ergebnisse.FinanzScore.Partner.AddThema(eintrag);
                        break;
                    default:
                        break;
                }
            }
            // Runs after all themes are added and before the functional-area risk scores are set.
            Ergebnisse.FinanzScore.Udpate();

            // Functional-area risk scores are set for need level 3 only for Haushalt, Kunde and
            // Partner, but for levels 1, 2 and 3 for each child. Asset planning follows for all of
            // them.
            SetzeFunktionsbereicheRisikoscore(Ergebnisse.FinanzScore.Haushalt.Bedarfsstufe3);
            SetzeFunktionsbereicheRisikoscore(Ergebnisse.FinanzScore.Kunde.Bedarfsstufe3);
            SetzeFunktionsbereicheRisikoscore(Ergebnisse.FinanzScore.Partner.Bedarfsstufe3);
            foreach (var item in Ergebnisse.FinanzScore.Kinder)
            {
                SetzeFunktionsbereicheRisikoscore(item.Bedarfsstufe1);
                SetzeFunktionsbereicheRisikoscore(item.Bedarfsstufe2);
                SetzeFunktionsbereicheRisikoscore(item.Bedarfsstufe3);
            }
            SetzeFunktionsbereicheRisikoscore(Ergebnisse.FinanzScore.Haushalt.Vermoegensplanung);
            SetzeFunktionsbereicheRisikoscore(Ergebnisse.FinanzScore.Kunde.Vermoegensplanung);
            SetzeFunktionsbereicheRisikoscore(Ergebnisse.FinanzScore.Partner.Vermoegensplanung);
            foreach (var item in Ergebnisse.FinanzScore.Kinder)
            {
                SetzeFunktionsbereicheRisikoscore(item.Vermoegensplanung);
            }
            if (analyseEingaben.Liste.Count > 0)
            {
                // Each run of adjacent entries with the same Rangfolge gets the average of its
                // Zielerreichung as Score, and the loop goes on after the run. The run ends
                // at the first different Rangfolge, so equal Rangfolge values only group when the
                // preceding Sort has placed them next to each other.
                for (var i = 0; i < analyseEingaben.Liste.Count; i++)
                {
                    // Within a run, Summe collects Zielerreichung and additionsIndex grows by 100
                    // per entry, so Summe / additionsIndex * 100 is the plain average. An entry of
                    // -1 adds nothing to Summe but still counts in additionsIndex, so it lowers
                    // the average like a 0; hasExplicitNone records that one was seen.
                    double Summe = 0.0;
                    double additionsIndex = 0.0;
                    var hasExplicitNone = false;
                    for (var j = i; j < analyseEingaben.Liste.Count; j++)
                    {
                        if (analyseEingaben.Liste[i].Rangfolge == analyseEingaben.Liste[j].Rangfolge)
                        {
                            if (analyseEingaben.Liste[j].Zielerreichung != -1)
                            {
                                Summe = Summe + analyseEingaben.Liste[j].Zielerreichung;
                            }
                            else
                            {
                                hasExplicitNone = true;
                            }
                            additionsIndex = additionsIndex + 100;
                        }
                        else
                        {
                            // Run closed by a different Rangfolge. Example: Zielerreichung 50 and
                            // 100 under Rangfolge 1, followed by Rangfolge 2, give Summe 150 and
                            // additionsIndex 200, so both entries get 150 / 200 * 100 = 75. With
                            // -1 and 80 the Score is 80 / 200 * 100 = 40. If a run contains a -1
                            // and its average is 0, the Score becomes -1.
                            if (additionsIndex != 0)
                            {
                                Summe = Summe / additionsIndex * 100;
                            }
                            if (hasExplicitNone)
                            {
                                if (Summe == 0.0) Summe = -1; 
                            }
                            for (var z = i; z < j; z++)
                            {
                                analyseEingaben.Liste[z].Score = Summe;
                            }
                            Summe = 0.0;
                            // Setting i to j - 1 lets the outer i++ start the next run at j. Summe
                            // was cleared just before, so the tail block below is skipped for this
                            // run.
                            i = j - 1;
                            break;
                        }
                    }
                    // Reached when the inner loop runs to the end of the list. The last run is
                    // averaged and written from i to the end, and i is set to Count to end the
                    // outer loop. Example: a final run of 60 and 80 gets 140 / 200 * 100 = 70.
                    // When Summe is 0, for instance for a last run of only -1 entries, this block
                    // is skipped and those entries keep their current Score.
                    if (Summe != 0)
                    {
                        if (additionsIndex != 0)
                        {
                            Summe = Summe / additionsIndex * 100;
                        }
                        for (var z = i; z < analyseEingaben.Liste.Count; z++)
                        {
                            analyseEingaben.Liste[z].Score = Summe;
                        }
                        i = analyseEingaben.Liste.Count;
                    }
                }
            }
        }
    }
}
