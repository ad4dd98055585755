/*
 * Computes retirement-planning results for one case and searches for contribution proposals that
 * close its pension gap. Berechnen rebuilds the case's incomes, expenses and provisions in
 * Ergebnis and books the desired purchasing power month by month. It then sets up the shared
 * Guenstigerpruefung, runs it once per planning year in ascending order and derives the retirement
 * display from the finished years. BerechneOptimierung works on its own list of Vorschlag objects:
 * each round it lets GetVorschlagNeu pick a route and person, raises or adds that proposal,
 * recalculates all proposals, and repeats until a stop rule of the chosen Optimierungsvorgabe
 * applies or 250 rounds have passed. The case, the Guenstigerpruefung and Ergebnis are set in the
 * constructor and reused by every later call.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Ressourcen;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows;
using static System.Math;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Mit der Klasse InvestitionsRechner werden die Beitragsvorschläge für eine optimale Rentenabsicherung berechnet.
    /// </summary>
    public sealed partial class InvestitionsRechner
    {
        /// <summary>
        /// The case being calculated. The pieces call it m_fall, fall and Fall.
        /// </summary>
        private Kundenverwaltung.Fall m_fall;

        /// <summary>
        /// Public read access to the case. It returns the same reference the constructor stored, as
        /// does the private lowercase property fall below.
        /// </summary>
        public Kundenverwaltung.Fall Fall => m_fall;

        private Kundenverwaltung.Fall fall => m_fall;

        /// <summary>
        /// Die Günstigerprüfung, mit der jedes Planungsjahr gerechnet wird; die Teile nennen sie
        /// m_guenstigerpruefung und guenstigerpruefung.
        /// </summary>
        private Guenstigerpruefung m_guenstigerpruefung;

        /// <summary>
        /// Private alias for m_guenstigerpruefung, which the constructor creates from the case.
        /// </summary>
        private Guenstigerpruefung guenstigerpruefung => m_guenstigerpruefung;

        /// <summary>
        /// Monatsraster der Ruhestandsplanung: Beginn (Prognosedatum), Ruhestandsbeginn, frühestes
        /// und spätestes Berechnungsende der Personen.
        /// </summary>
        private Finanzplaner.Allgemein.Date m_beginnPrognose;
        private Finanzplaner.Allgemein.Date m_ruhestandsbeginn;
        private Finanzplaner.Allgemein.Date m_berechnungsendeFruehestes;
        private Finanzplaner.Allgemein.Date m_berechnungsende;

        /// <summary>
        /// Ergebnisse aller Planungsjahre, der Vorschläge und des Ruhestandsdisplays.
        /// </summary>
        public InvestitionsRechnerErgebnis Ergebnis { get; private set; }

        /// <summary>
        /// Stores the case and builds the result container and the Guenstigerpruefung from that
        /// same case, so all three describe one Fall. Nothing is calculated here; results appear
        /// only after Berechnen or BerechneOptimierung has run.
        /// </summary>
        public InvestitionsRechner(Kundenverwaltung.Fall fall)
        {
            m_fall = fall;
            Ergebnis = new InvestitionsRechnerErgebnis(fall);
            m_guenstigerpruefung = new Guenstigerpruefung(fall);
        }

        /// <summary>
        /// Setzt die Steuer- und Kostenvorgaben einer Phase der Ruhestandsplanung in die wiederverwendeten
        /// Kapitalkonto-Einstellungen ks; vorher wird ks geleert. Beide führen Sätze und Anteile in Prozent.
        /// </summary>
        private static void UebernehmeSteuernUndKosten(RuhestandsplanungEingabenSteuern steuern, Finanzplaner.Rechner.KapitalkontoEingabenSteuerKostenInt ks)
        {
            // ks is emptied first so the same object can be filled again for the next phase. The
            // six assignments then map field by field, with SteuerSatz going to Steuersatz,
            // Stueckkosten to StueckKosten and KostenAufKapital to LaufendeKosten.
            ks.Clear();
            ks.Steuerart = steuern.Steuerart;
            ks.Steuersatz = steuern.SteuerSatz;
            ks.SteuerpflichtigerAnteil = steuern.SteuerpflichtigerAnteil;
            ks.Sparerpauschbetrag = steuern.Sparerpauschbetrag;
            ks.LaufendeKosten = steuern.KostenAufKapital;
            ks.StueckKosten = steuern.Stueckkosten;
        }

        /// <summary>
        /// Beginn der Auszahlung eines neuen Vertrags der Person: ihr gewünschter Rentenbeginn. Die
        /// Ansparphase endet im Monat davor.
        /// </summary>
        private DateTime ErmittleAuszahlungsbeginn(eZuordnung zuordnung, eVorsorgeart vorsorgeart)
        {
            // Any Zuordnung other than Partner, Kunde included, takes the customer's pension data.
            Erwachsener person = zuordnung == eZuordnung.Partner ? m_fall.Partner : m_fall.Kunde;
            return person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
        }

        /// <summary>Die Optimierung ruft die Berechnung eines Durchführungswegs unter diesem Namen.</summary>
        private DurchfuehrungswegErgebnis GetDFWErgebnis_BV(eVorsorgeart vorsorgeart, eZuordnung zuordnung, double beitrag, List<Vorsorge> vorsorgen, double vorgabeRente,
            bool berechneEffektivzins, double beitragAG, bool vwlUmschichten, eZahlungsweise auszahlungsweise, bool rentenkuerzungBeruecksichtigen)
        {
            // Pure forwarder: every argument goes unchanged to BerechneDurchfuehrungsweg, so both
            // names give the same result for the same inputs. The optimization uses it for the
            // no-contract reference run and for the trial runs that yield each route's
            // MinBruttoBeitrag.
            return BerechneDurchfuehrungsweg(vorsorgeart, zuordnung, beitrag, vorsorgen, vorgabeRente, berechneEffektivzins, beitragAG, vwlUmschichten, auszahlungsweise, rentenkuerzungBeruecksichtigen);
        }

        /// <summary>Die Optimierung ruft die Berechnung aller Vorschläge ab startIndex unter diesem Namen.</summary>
        private BerechneVorschlaegeErgebnis GetDFWErgebnis_BV(List<Vorschlag> vorschlaege, int startIndex)
        {
            // Forwards to BerechneVorschlaegeAb. BerechneOptimierung calls it with startIndex -1
            // after every change to its proposal list, so the results stored in the proposals
            // follow their current contributions.
            return BerechneVorschlaegeAb(vorschlaege, startIndex);
        }

        /// <summary>Beginn der Auszahlung (Deckungsbeginn) eines Vorschlags der Person.</summary>
        private DateTime GetDeckungsbeginnZeitpunkt(eZuordnung zuordnung, eVorsorgeart vorsorgeart)
        {
            // Forwards to ErmittleAuszahlungsbeginn, so a proposal's payout start is the person's
            // desired pension start. BerechneOptimierung sets it on every Vorsorge it returns.
            return ErmittleAuszahlungsbeginn(zuordnung, vorsorgeart);
        }

        /// <summary>
        /// Optimiert die vorhandenen Vorschläge für die bestmögliche Rente oder Kapital auf 0 am Ende der Berechnung.
        /// </summary>
        /// <param name="useExistingVorschlaege">true = Es werden bereits definierte Vorschläge, ohne Änderung, mit in die Berechnungen einbezogen.</param>
        /// <returns>Verträge der Vorsorgen sind die Vorschläge</returns>
        /// <remarks>Es werden nur Vorschläge berechnet, die im Fall für eine Optimierung zugelassen wurden. Vorschläge können nachträglich noch hinzugefügt werden.</remarks>
        public List<Vorsorge> BerechneOptimierung(bool useExistingVorschlaege)
        {
            // IsActive is false here. Start at the beginning, and Stop and WriteDebug just before
            // the final return, bracket the whole optimization.
            MultiStopWatch sw = new MultiStopWatch("")
            {
                IsActive = false,
            };
            sw.Start("Los");

            // Employer shares of existing proposals, per person: the names ending in _AG hold the
            // customer's, those ending in _AG2 the partner's. They are summed only from active
            // Direktversicherung and UKasse proposals. They are later passed to GetVorschlagNeu
            // for the matching route and person, and all other routes get 0.
            double minBeitragDirektversicherung_AG = 0;
            double minBeitragUeberweisung_AG = 0;
            double minBeitragDirektversicherung_AG2 = 0;
            double minBeitragUeberweisung_AG2 = 0;
            // Working list of proposals. Its initial capacity of 12 matches six routes times two
            // persons, the most candidates a round can try. Its entries are new Vorschlag objects,
            // so raising their Beitrag later does not touch the objects in the case's own
            // Vorschlaege list.
            var va = new List<Vorschlag>(12);
            if (useExistingVorschlaege)
            {
                foreach (Vorschlag vv in m_fall.SchichtenvergleichEingaben.Vorschlaege)
                {
                    if (vv.Aktiv)
                    {
                        // Only description, route, person, employee and employer contribution, and
                        // payout frequency are carried over; inactive proposals are skipped
                        // entirely.
                        va.Add(new Vorschlag(vv.Beschreibung, vv.Vorsorgeart, vv.Zuordnung, vv.Beitrag, vv.BeitragAG, vv.AuszahlungZahlweise));
                        // Example: two active Direktversicherung proposals of the customer with
                        // employer parts 20 and 30 give minBeitragDirektversicherung_AG = 50. A
                        // proposal of the partner adds to the _AG2 total instead, and a Zuordnung
                        // other than Kunde or Partner adds nowhere.
                        if (vv.Vorsorgeart == eVorsorgeart.DirektversicherungNach363)
                        {
                            if (vv.Zuordnung == eZuordnung.Kunde)
                            {
                                minBeitragDirektversicherung_AG += vv.BeitragAG;
                            }
                            else if (vv.Zuordnung == eZuordnung.Partner)
                            {
                                minBeitragDirektversicherung_AG2 += vv.BeitragAG;
                            }
                        }
                        else if (vv.Vorsorgeart == eVorsorgeart.UKasse)
                        {
                            if (vv.Zuordnung == eZuordnung.Kunde)
                            {
                                minBeitragUeberweisung_AG += vv.BeitragAG;
                            }
                            else if (vv.Zuordnung == eZuordnung.Partner)
                            {
                                minBeitragUeberweisung_AG2 += vv.BeitragAG;
                            }
                        }
                    }
                }
            }
            // Round state shared by ref with GetVorschlagNeu. deckungsluecke starts at
            // double.MinValue and carries the gap between rounds, while bestVsgArt and
            // bestZuordnung are read after the candidate calls as the route to raise. The two
            // belasung values hold the gross and net burden used for the budget stop and the
            // progress figure.
            bool isTargetLastEqualsZero = false;
            double deckungsluecke = double.MinValue;
            double belasungBruttoV = 0;
            double belasungNettoV = 0;
            eVorsorgeart bestVsgArt = eVorsorgeart.BasisRente;
            eZuordnung bestZuordnung = eZuordnung.Kunde;
            // Permission flags per route: no digit for BasisRente, 2 for Direktversicherung, 3 for
            // UKasse, 4 for Riester, 5 for Leibrente (PrivateRentenversicherungKW), 6 for
            // InvestmentAuszahlplan. K stands for the customer and E for the partner. After the
            // inputs are read, this method itself only ever sets a flag to false. Each flag goes
            // by ref to GetVorschlagNeu for its route and person.
            bool vecocanBV_K = false;
            bool vecocanBV_E = false;
            bool vecocanBV_K2 = false;
            bool vecocanBV_E2 = false;
            bool vecocanBV_K3 = false;
            bool vecocanBV_E3 = false;
            bool vecocanBV_K4 = false;
            bool vecocanBV_E4 = false;
            bool vecocanBV_K5 = false;
            bool vecocanBV_E5 = false;
            bool vecocanBV_K6 = false;
            bool vecocanBV_E6 = false;

            // The customer's per-route optimization switches from the case are the starting point;
            // the blocks below narrow them by occupation and allowance eligibility.
            vecocanBV_K = m_fall.SchichtenvergleichEingaben.BasisRente.OptimierungKunde;
            vecocanBV_K2 = m_fall.SchichtenvergleichEingaben.Direktversicherung.OptimierungKunde;
            vecocanBV_K3 = m_fall.SchichtenvergleichEingaben.UKasse.OptimierungKunde;
            vecocanBV_K4 = m_fall.SchichtenvergleichEingaben.RiesterRente.OptimierungKunde;
            vecocanBV_K5 = m_fall.SchichtenvergleichEingaben.Leibrente.OptimierungKunde;
            vecocanBV_K6 = m_fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.OptimierungKunde;

            // Occupation filter, applied at most once through the else-if chain. With Berufsgruppe
            // Keine, BasisRente, Direktversicherung, UKasse and Riester close, while Leibrente and
            // InvestmentAuszahlplan stay open. A Beamter or a Freiberufler/Selbständiger loses
            // Direktversicherung and UKasse, and a Minijobber loses only UKasse.
            if (m_fall.Kunde.Berufsgruppe == eBerufsgruppe.Keine)
            {
                vecocanBV_K = false;
                vecocanBV_K2 = false;
                vecocanBV_K3 = false;
                vecocanBV_K4 = false;
            }
            else if (BerufsgruppeConverter.isBeamter(m_fall.Kunde.Berufsgruppe))
            {
                vecocanBV_K2 = false;
                vecocanBV_K3 = false;
            }
            else if (BerufsgruppeConverter.isMinijobber(m_fall.Kunde.Berufsgruppe))
            {
                vecocanBV_K3 = false;
            }
            else if (BerufsgruppeConverter.isFreiberuflerSelbstaendiger(m_fall.Kunde.Berufsgruppe))
            {
                vecocanBV_K2 = false;
                vecocanBV_K3 = false;
            }


            // Riester eligibility of the customer. A single person needs direct eligibility. With
            // two persons, the customer's route closes only if the couple is married or in a
            // partnership and neither person is directly eligible; an unmarried couple keeps the
            // switch as entered.
            if (m_fall.AnzahlPersonen == 1)
            {
                if (m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt == false)
                {
                    vecocanBV_K4 = false;
                }
            }
            else
            {
                if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(m_fall.Familienstand ))
                {

                    if (m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt == false)
                    {
                        if (m_fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt == false)
                        {
                            vecocanBV_K4 = false;
                        }
                    }
                }
            }

            // Partner switches are read only for two persons. For one person all E flags stay
            // false, so the final all-false test and the candidate loop never rely on partner
            // data.
            if (m_fall.AnzahlPersonen == 2)
            {
                vecocanBV_E = m_fall.SchichtenvergleichEingaben.BasisRente.OptimierungEhepartner;
                vecocanBV_E2 = m_fall.SchichtenvergleichEingaben.Direktversicherung.OptimierungEhepartner;
                vecocanBV_E3 = m_fall.SchichtenvergleichEingaben.UKasse.OptimierungEhepartner;
                vecocanBV_E4 = m_fall.SchichtenvergleichEingaben.RiesterRente.OptimierungEhepartner;
                vecocanBV_E5 = m_fall.SchichtenvergleichEingaben.Leibrente.OptimierungEhepartner;
                vecocanBV_E6 = m_fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.OptimierungEhepartner;

                // Same occupation rules as for the customer, applied to the partner's
                // Berufsgruppe.
                if (m_fall.Partner.Berufsgruppe == eBerufsgruppe.Keine)
                {
                    vecocanBV_E = false;
                    vecocanBV_E2 = false;
                    vecocanBV_E3 = false;
                    vecocanBV_E4 = false;
                }
                else if (BerufsgruppeConverter.isBeamter(m_fall.Partner.Berufsgruppe))
                {
                    vecocanBV_E2 = false;
                    vecocanBV_E3 = false;
                }
                else if (BerufsgruppeConverter.isMinijobber(m_fall.Partner.Berufsgruppe))
                {
                    vecocanBV_E3 = false;
                }
                else if (BerufsgruppeConverter.isFreiberuflerSelbstaendiger(m_fall.Partner.Berufsgruppe))
                {
                    vecocanBV_E2 = false;
                    vecocanBV_E3 = false;
                }


                // Unlike the customer check above, this one ignores the marital status: the
                // partner's Riester route closes whenever neither person is directly eligible.
                if (m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt == false)
                {
                    if (m_fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt == false)
                    {
                        vecocanBV_E4 = false;
                    }
                }

                // Exactly one of the two persons is directly eligible. The payment amounts of all
                // active private Riester contracts in the case are added up, whoever holds them,
                // and at 175 or more both Riester routes close. Example: existing contracts of 100
                // and 80 give 180, so no Riester proposal is tried.
                if (m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt == false && m_fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt ||
                    m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt && m_fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt == false)
                {
                    double betrag = 0;// Bestehender Riesterbetrag
                    foreach (Vorsorge vov in m_fall.Vorsorgen.Liste)
                    {
                        if (vov.Aktiv)
                        {
                            if (vov.Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
                            {
                                betrag += vov.ZahlungsstromEinzahlungsphase.Betrag;
                            }
                        }
                    }

                    if (betrag >= 175d) // Das Maximum für die Zulage bei einer Person ist dann erreicht.
                    {
                        vecocanBV_K4 = false;
                        vecocanBV_E4 = false;
                    }
                }
            }

            // Reference run with an empty provision list, contribution 0 and no employer share.
            // Its gap and smallest capital-account value describe the case without any new
            // contract, and the progress percentage for KapitalkontoAm85 later measures against
            // them.
            DurchfuehrungswegErgebnis DWErgebnis = GetDFWErgebnis_BV(eVorsorgeart.BasisRente, eZuordnung.Kunde, 0, new List<Vorsorge>(), double.MinValue, true, 0, false, eZahlungsweise.Monat, false);
            double deckungsluecke_KeinVertrag = DWErgebnis.Deckungsluecke;
            double kleinsterWertKapitalkonto_KeinVertrag = DWErgebnis.KleinsterWertKapitalKonto;
            double kleinsterWertKapitalkonto = double.MinValue;

            // No route may be optimized for any person. An empty Vorsorgen of the case is
            // returned, and even with useExistingVorschlaege the case's own proposals are not
            // appended on this path.
            if (m_fall.AnzahlPersonen == 1 && vecocanBV_K == false && vecocanBV_K2 == false && vecocanBV_K3 == false && vecocanBV_K4 == false && vecocanBV_K5 == false && vecocanBV_K6 == false)
            {
                return new Vorsorgen(m_fall);
            }
            else if (m_fall.AnzahlPersonen == 2 && vecocanBV_K == false && vecocanBV_K2 == false && vecocanBV_K3 == false && vecocanBV_K4 == false && vecocanBV_K5 == false && vecocanBV_K6 == false &&
                     vecocanBV_E == false && vecocanBV_E2 == false && vecocanBV_E3 == false && vecocanBV_E4 == false && vecocanBV_E5 == false && vecocanBV_E6 == false)
            {
                return new Vorsorgen(m_fall);
            }

            // minAddWert is a queue of step sizes for the first rounds, built from the minimum
            // gross contributions of the allowed routes. It is rebuilt each time it runs empty.
            // The exception is when a build ended in the fallback value 10; then
            // berechneMinAddWert is false and no rebuild follows.
            var minAddWert = new List<double>();
            bool berechneMinAddWert = true;
            double addWert = 0;

            // wdhRaus counts rounds for the hard stop at 250. test holds the best proposal list
            // seen so far together with its progress value besterWert.
            int wdhRaus = 0;
            AlleVernietzungenDurch test = new AlleVernietzungenDurch();

            while (true) // Vorschläge so lange ändern, bis das Kapitalkonto minimal 0 wird.
            {
                // besteDeckungsluecke restarts at double.MinValue every round, and lastMarketValN
                // below captures that start value. The stop test after the candidate calls can
                // therefore see whether any call changed it.
                double besteDeckungsluecke = double.MinValue;
                bestZuordnung = eZuordnung.Kunde;

                // Recalculates all current proposals. vg gives the gap and the smallest
                // capital-account value of the present plan before this round's step.
                var vg = GetDFWErgebnis_BV(va, -1);

                // Mal probehalber hier die 0er Optimierung dazu.
                if (vg.KleinsterWertKapitalKonto >= 0 && m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.KapitalkontoAm85)
                {
                    // With target KapitalkontoAm85, the search ends as soon as the capital account
                    // never falls below 0.
                    break;
                }

                // The gap before this round's step is handed to every candidate call as the common
                // comparison base.
                double aktuelleDeckungsluecke = vg.Deckungsluecke;

                // Builds the step-size queue. Each allowed route is asked for its MinBruttoBeitrag
                // with a trial contribution of 4000 for BasisRente and 2000 for the other routes,
                // and a quarter of that value is queued four times, so the route's minimum is
                // reached over four steps. Leibrente and InvestmentAuszahlplan add nothing to the
                // queue.
                if (minAddWert.Count == 0 & berechneMinAddWert)
                {
                    //Die Vorschläge brauchen auf jeden Fall eine Mindestbeitragssumme, damit alles klappt. Sonst heben sich Hinzurechnung und Eigenbeitrag zu jedem Vors. auf
                    addWert = 0;

                    Vorsorgen Vorschlaege2 = new Vorsorgen(m_fall);
                    foreach (Vorschlag vv in va)
                    {
                        var v = vv;
                        DateTime RB = m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                        DateTime RBZP = m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                        if (v.Zuordnung == eZuordnung.Partner)
                        {
                            RB = m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                            RBZP = m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                        }
                        Vorschlaege2.Liste.Add(new Vorsorge(m_fall, "Vorschlag",
                                                           v.Zuordnung, v.Beitrag, 0,
                                                           eZahlungsweise.Monat,
                                                           0, new DateTime(m_fall.Prognosedatum.Year, m_fall.Prognosedatum.Month, 1), RB.AddMonths(-1),
                                                           v.Ergebnisse.Rente, eZahlungsweise.Monat, 0, RB,
                                                           RBZP.AddMonths(-1),
                                                           v.Vorsorgeart, false));
                    }

                    minAddWert.Clear();
                    if (vecocanBV_K == true)
                    {
                        addWert = GetDFWErgebnis_BV(eVorsorgeart.BasisRente, eZuordnung.Kunde, 4000, new Vorsorgen(m_fall), double.MinValue, true, 0, false, eZahlungsweise.Monat, false).MinBruttoBeitrag;
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                    }
                    if (vecocanBV_K2 == true)
                    {
                        // The Direktversicherung minimum is capped at 4 percent of a twelfth of
                        // BBG_zur_SV for the forecast year (West). If that call returned 90,000,
                        // the cap would be 90,000 / 12 × 0.04 = 300.
                        addWert = GetDFWErgebnis_BV(eVorsorgeart.DirektversicherungNach363, eZuordnung.Kunde, 2000, new Vorsorgen(m_fall), double.MinValue, true, 0, false, eZahlungsweise.Monat, false).MinBruttoBeitrag;
                        if (addWert > 0)
                        {
                            if (addWert > Rechengroessen.BBG_zur_SV(m_fall.Prognosedatum.Year, eBundesland.West, 0, 12) / 12.0 * 0.04)
                            {
                                addWert = (Rechengroessen.BBG_zur_SV(m_fall.Prognosedatum.Year, eBundesland.West, 0, 12) / 12.0 * 0.04);
                            }
                        }
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                    }
                    if (vecocanBV_K3 == true)
                    {
                        // For UKasse, any positive minimum is replaced by that full cap rather
                        // than limited to it. A minimum of 0 stays 0, and its four zero entries
                        // are dropped by the filter below.
                        addWert = GetDFWErgebnis_BV(eVorsorgeart.UKasse, eZuordnung.Kunde, 2000, new Vorsorgen(m_fall), double.MinValue, true, 0, false, eZahlungsweise.Monat, false).MinBruttoBeitrag;
                        if (addWert > 0)
                        {
                            addWert = Rechengroessen.BBG_zur_SV(m_fall.Prognosedatum.Year, eBundesland.West, 0, 12) / 12.0 * 0.04;
                        }
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                    }
                    if (vecocanBV_K4 == true)
                    {
                        // A Riester minimum of 0 is replaced by 175 only when the customer is not
                        // directly eligible and the partner is.
                        addWert = GetDFWErgebnis_BV(eVorsorgeart.RiesterRentePrivat, eZuordnung.Kunde, 2000, new Vorsorgen(m_fall), double.MinValue, true, 0, false, eZahlungsweise.Monat, false).MinBruttoBeitrag;
                        if (addWert == 0)
                        {
                            if (m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt == false)
                            {
                                if (m_fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt == true)
                                {
                                    addWert = 175;
                                }
                            }
                        }
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                        minAddWert.Add(addWert * 0.25);
                    }

                    // Ehe->Partner
                    if (m_fall.AnzahlPersonen == 2)
                    {
                        if (vecocanBV_E == true)
                        {
                            addWert = GetDFWErgebnis_BV(eVorsorgeart.BasisRente, eZuordnung.Partner, 4000, new Vorsorgen(m_fall), double.MinValue, true, 0, false, eZahlungsweise.Monat, false).MinBruttoBeitrag;

                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                        }
                        if (vecocanBV_E2)
                        {
                            addWert = GetDFWErgebnis_BV(eVorsorgeart.DirektversicherungNach363, eZuordnung.Partner, 2000, new Vorsorgen(m_fall), double.MinValue, true, 0, false, eZahlungsweise.Monat, false).MinBruttoBeitrag;
                            if (addWert > 0)
                            {
                                if (addWert > Rechengroessen.BBG_zur_SV(m_fall.Prognosedatum.Year, eBundesland.West, 0, 12) / 12.0 * 0.04)
                                {
                                    addWert = Rechengroessen.BBG_zur_SV(m_fall.Prognosedatum.Year, eBundesland.West, 0, 12) / 12.0 * 0.04;
                                }
                            }
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                        }
                        if (vecocanBV_E3)
                        {
                            addWert = GetDFWErgebnis_BV(eVorsorgeart.UKasse, eZuordnung.Partner, 2000, new Vorsorgen(m_fall), double.MinValue, true, 0, false, eZahlungsweise.Monat, false).MinBruttoBeitrag;
                            if (addWert > 0)
                            {
                                addWert = Rechengroessen.BBG_zur_SV(m_fall.Prognosedatum.Year, eBundesland.West, 0, 12) / 12.0 * 0.04;
                            }
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                        }
                        if (vecocanBV_E4 == true)
                        {
                            addWert = GetDFWErgebnis_BV(eVorsorgeart.RiesterRentePrivat, eZuordnung.Partner, 2000, new Vorsorgen(m_fall), double.MinValue, true, 0, false, eZahlungsweise.Monat, false).MinBruttoBeitrag;
                            if (addWert == 0)
                            {
                                if (m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt == true)
                                {
                                    if (m_fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt == false)
                                    {
                                        addWert = 175;
                                    }
                                }
                            }
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                            minAddWert.Add(addWert * 0.25);
                        }
                    }

                    // Values below 10 or above 600 are removed back to front, and the rest is
                    // sorted ascending. Each later entry that exceeds the first entry plus the
                    // running sum by at least 0.01 is replaced by that difference, which also
                    // grows the running sum; other entries stay as they are. Example: quarters 200
                    // (BasisRente) and 60 (Direktversicherung) give 60,60,60,60,200,200,200,200.
                    // At index 4 the difference 140 replaces 200, and the later 200s give 200 −
                    // (60 + 140) = 0 and stay, ending with 60,60,60,60,140,200,200,200.
                    for (int i = minAddWert.Count - 1; i > -1; i--)
                    {
                        if (minAddWert[i] < 10 || minAddWert[i] > 600)
                        {
                            minAddWert.RemoveAt(i);
                        }
                    }
                    minAddWert.Sort();
                    if (minAddWert.Count > 1)
                    {
                        double multiplikator = 0;
                        for (int i = 1; i < minAddWert.Count; i++)
                        {
                            double add = minAddWert[i] - (minAddWert[0] + multiplikator);

                            if (add < 0.01) add = 0;

                            if (add != 0)
                            {
                                multiplikator += add;
                                minAddWert.RemoveAt(i);
                                minAddWert.Insert(i, add);
                            }
                        }
                    }

                    // If no value survived the filter, a single step of 10 is queued and the queue
                    // is never rebuilt.
                    if (minAddWert.Count == 0)
                    {
                        minAddWert.Add(10);
                        berechneMinAddWert = false;
                    }
                }

                // Step size of this round. For KapitalkontoAm85 the front value is taken and
                // removed. For the budget targets the queue only selects this branch, and the step
                // is one fiftieth of OptimierungMaxBeitrag, so 500 gives 10.
                if (minAddWert.Count > 0)
                {
                    if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.KapitalkontoAm85)
                    {
                        addWert = minAddWert[0];
                        minAddWert.RemoveAt(0);
                    }
                    else
                    {
                        addWert = m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag / 50;
                    }
                }
                else
                {
                    // Empty queue. For KapitalkontoAm85 the step shrinks as the smallest
                    // capital-account value approaches 0: 150 below -2,000,000, down to 0.5 at
                    // -3000 or above. For example, -150,000 lies below -100,000 but not below
                    // -200,000 and gives 15. For the budget targets the step is 2 percent of
                    // OptimierungMaxBeitrag, the same as the one fiftieth above.
                    if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.KapitalkontoAm85)
                    {
                        if (vg.KleinsterWertKapitalKonto < -2000000)
                        {
                            addWert = 150;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -1000000)
                        {
                            addWert = 100;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -500000)
                        {
                            addWert = 50;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -400000)
                        {
                            addWert = 30;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -300000)
                        {
                            addWert = 25;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -200000)
                        {
                            addWert = 20;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -100000)
                        {
                            addWert = 15;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -40000)
                        {
                            addWert = 10;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -20000)
                        {
                            addWert = 5;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -10000)
                        {
                            addWert = 3;
                        }
                        else if (vg.KleinsterWertKapitalKonto < -3000)
                        {
                            addWert = 1;
                        }
                        else
                        {
                            addWert = 0.5;
                        }
                    }
                    else
                    {
                        addWert = m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag * 0.02;
                    }
                }

                // Snapshot of the two ref values before the candidate calls, for the stop test
                // after them.
                double lastBelN = deckungsluecke;
                double lastMarketValN = besteDeckungsluecke;

                // Every route and person is offered the same step addWert, customer first and then
                // partner, each with its own permission flag by ref. The calls share
                // besteDeckungsluecke, deckungsluecke, the belasung values,
                // isTargetLastEqualsZero, kleinsterWertKapitalkonto, bestVsgArt and bestZuordnung,
                // so what one call leaves there is what the next call sees.
                GetVorschlagNeu(eVorsorgeart.BasisRente, eZuordnung.Kunde, addWert, 0, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_K, ref kleinsterWertKapitalkonto);
                GetVorschlagNeu(eVorsorgeart.DirektversicherungNach363, eZuordnung.Kunde, addWert, minBeitragDirektversicherung_AG, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_K2, ref kleinsterWertKapitalkonto);
                GetVorschlagNeu(eVorsorgeart.UKasse, eZuordnung.Kunde, addWert, minBeitragUeberweisung_AG, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_K3, ref kleinsterWertKapitalkonto);
                GetVorschlagNeu(eVorsorgeart.RiesterRentePrivat, eZuordnung.Kunde, addWert, 0, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_K4, ref kleinsterWertKapitalkonto);

                GetVorschlagNeu(eVorsorgeart.PrivateRentenversicherungKW, eZuordnung.Kunde, addWert, 0, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_K5, ref kleinsterWertKapitalkonto);
                GetVorschlagNeu(eVorsorgeart.InvestmentAuszahlplan, eZuordnung.Kunde, addWert, 0, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_K6, ref kleinsterWertKapitalkonto);
                // Partner candidates are tried only for two persons, matching the partner flags
                // that were read only in that case.
                if (m_fall.AnzahlPersonen == 2)
                {
                    GetVorschlagNeu(eVorsorgeart.BasisRente, eZuordnung.Partner, addWert, 0, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_E, ref kleinsterWertKapitalkonto);
                    GetVorschlagNeu(eVorsorgeart.DirektversicherungNach363, eZuordnung.Partner, addWert, minBeitragDirektversicherung_AG2, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_E2, ref kleinsterWertKapitalkonto);
                    GetVorschlagNeu(eVorsorgeart.UKasse, eZuordnung.Partner, addWert, minBeitragUeberweisung_AG2, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_E3, ref kleinsterWertKapitalkonto);
                    GetVorschlagNeu(eVorsorgeart.RiesterRentePrivat, eZuordnung.Partner, addWert, 0, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_E4, ref kleinsterWertKapitalkonto);

                    GetVorschlagNeu(eVorsorgeart.PrivateRentenversicherungKW, eZuordnung.Partner, addWert, 0, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_E5, ref kleinsterWertKapitalkonto);
                    GetVorschlagNeu(eVorsorgeart.InvestmentAuszahlplan, eZuordnung.Partner, addWert, 0, va, ref besteDeckungsluecke, ref deckungsluecke, lastBelN, ref isTargetLastEqualsZero, ref bestVsgArt, aktuelleDeckungsluecke, ref belasungNettoV, ref belasungBruttoV, ref bestZuordnung, ref vecocanBV_E6, ref kleinsterWertKapitalkonto);
                }

                // Riester step adjustment for the case where the chosen Riester person is the one
                // who is not directly eligible while the other one is. Note that the first
                // alternative also requires marriage or partnership, but the second does not.
                if (bestVsgArt == eVorsorgeart.RiesterRentePrivat) // Sind wir der Riester, dann den nicht zum Erhalt der Zulage schicken
                {
                    bool riesterExists = false;
                    if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(m_fall.Familienstand) &&
                        m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt &&
                        m_fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt == false &&
                        bestZuordnung == eZuordnung.Partner ||
                        m_fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt == false &&
                        m_fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt &&
                        bestZuordnung == eZuordnung.Kunde)
                    {
                        // An existing active monthly proposal for that person turns the step into
                        // the rest up to 175. A proposal of 150 gives addWert 25; one of 175 or
                        // more gives 0 or less.
                        foreach (Vorschlag vv in va)
                        {
                            if (vv.Aktiv)
                            {
                                if (vv.Vorsorgeart == bestVsgArt && vv.Zuordnung == bestZuordnung)
                                {
                                    if (vv.AuszahlungZahlweise == eZahlungsweise.Monat)
                                    {
                                        riesterExists = true;
                                        addWert = 175 - vv.Beitrag;
                                    }
                                }
                            }
                        }

                        // A rest of 0 or less sets both persons' Riester switches to false.
                        if (addWert <= 0)
                        {
                            vecocanBV_K4 = false;
                            vecocanBV_E4 = false;
                        }

                        // Without such a proposal, a step above 175 is cut to 175 and both Riester
                        // switches are set to false.
                        if (riesterExists == false && addWert > 175)
                        {
                            addWert = 175;
                            vecocanBV_K4 = false;
                            vecocanBV_E4 = false;
                        }
                    }
                    else
                    {
                        // In every other Riester case only the existence of a monthly proposal is
                        // checked and the step is left as it is. A step of 0 or less, or a first
                        // step above 175, sets only the chosen person's Riester switch to false;
                        // the latter first cuts the step to 175.
                        foreach (Vorschlag vv in va)
                        {
                            if (vv.Aktiv)
                            {
                                if (vv.Vorsorgeart == bestVsgArt && vv.Zuordnung == bestZuordnung)
                                {
                                    if (vv.AuszahlungZahlweise == eZahlungsweise.Monat)
                                    {
                                        riesterExists = true;
                                    }
                                }
                            }
                        }
                        if (addWert <= 0)
                        {
                            if (bestZuordnung == eZuordnung.Kunde)
                            {
                                vecocanBV_K4 = false;
                            }
                            else if (bestZuordnung == eZuordnung.Partner)
                            {
                                vecocanBV_E4 = false;
                            }
                        }
                        if (riesterExists == false && addWert > 175)
                        {
                            addWert = 175;
                            if (bestZuordnung == eZuordnung.Kunde)
                            {
                                vecocanBV_K4 = false;
                            }
                            else if (bestZuordnung == eZuordnung.Partner)
                            {
                                vecocanBV_E4 = false;
                            }
                        }
                    }
                }

                // Neither ref value changed during the candidate calls, so no route took the step.
                // The loop ends with the current proposals.
                if (deckungsluecke == lastBelN && besteDeckungsluecke == lastMarketValN)
                {
                    break;
                }

                // The step is added to each active proposal with the same route, person and payout
                // frequency from GetAuszahlungZahlweise. If none matches, a new unnamed proposal
                // with the step as contribution and no employer part is appended.
                bool vertragErgaenzen = false;
                eZahlungsweise zw = GetAuszahlungZahlweise(bestVsgArt, bestZuordnung);

                foreach (Vorschlag vv in va)
                {
                    if (vv.Aktiv)
                    {
                        if (vv.Vorsorgeart == bestVsgArt)
                        {
                            if (vv.Zuordnung == bestZuordnung && vv.AuszahlungZahlweise == zw)
                            {
                                vertragErgaenzen = true;
                                vv.Beitrag = vv.Beitrag + addWert;
                            }
                        }
                    }
                }

                if (vertragErgaenzen == false)
                {
                    va.Add(new Vorschlag(string.Empty, bestVsgArt, bestZuordnung, addWert, 0, zw));
                }

                // Progress in percent for the OptimierungsDurchlauf callback, which runs only when
                // a handler is set. For KapitalkontoAm85 with a negative no-contract gap, it is
                // the share of the no-contract deficit already closed: -100,000 without contracts
                // and -40,000 now give (-100,000 + 40,000) / -100,000 × 100 = 60. For the budget
                // targets it is the burden divided by OptimierungMaxBeitrag, so a gross burden of
                // 150 against 300 gives 50.
                double optimBerechnungProzente = 100d;
                if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.KapitalkontoAm85)
                {
                    if (deckungsluecke_KeinVertrag < 0)
                    {
                        optimBerechnungProzente = Math.Round(((kleinsterWertKapitalkonto_KeinVertrag - kleinsterWertKapitalkonto) / kleinsterWertKapitalkonto_KeinVertrag) * 100.0, 2);
                    }
                }
                else if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.BruttoBeitrag)
                {
                    if (m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag != 0)
                    {
                            optimBerechnungProzente = Math.Round((belasungBruttoV / m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag) * 100.0, 2);
                    }
                }
                else if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.NettoBeitrag)
                {
                    if (m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag != 0)
                    {
                        optimBerechnungProzente = Math.Round((belasungNettoV / m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag) * 100.0, 2);
                    }
                }
                // Capped at 100. The value also stays 100 when the divisor check fails or no
                // target branch matches.
                if (optimBerechnungProzente > 100)
                {
                    optimBerechnungProzente = 100;
                }

                // ZWISCHENERGEBNIS als Prozentzahl
                OptimierungsDurchlauf?.Invoke(optimBerechnungProzente);


                // Whenever progress beats the best value so far, test records the current list
                // through ZeitweiseGültigeEnde along with the value. After a stop by the round
                // limit, that record replaces va.
                if (optimBerechnungProzente > test.besterWert)
                {
                    test.ZeitweiseGültigeEnde(va);
                    test.besterWert = optimBerechnungProzente;
                }


                // Änderung damit die Optimierung nicht zu lange dauert.
                if (deckungsluecke > 0 && isTargetLastEqualsZero)
                {
                    // Two persons only: once the gap is positive and isTargetLastEqualsZero is
                    // set, every route of one person closes. That is the partner if the customer's
                    // desired pension starts earlier, otherwise the customer, equal start dates
                    // included.
                    if (m_fall.AnzahlPersonen == 2)
                    {
                        if (m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt < m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                        {
                            vecocanBV_E = false;
                            vecocanBV_E2 = false;
                            vecocanBV_E3 = false;
                            vecocanBV_E4 = false;
                            vecocanBV_E5 = false;
                            vecocanBV_E6 = false;
                        }
                        else
                        {
                            vecocanBV_K = false;
                            vecocanBV_K2 = false;
                            vecocanBV_K3 = false;
                            vecocanBV_K4 = false;
                            vecocanBV_K5 = false;
                            vecocanBV_K6 = false;
                        }
                    }
                }

                // Target reached: for the budget targets the gross or net burden meets
                // OptimierungMaxBeitrag, and for any target the smallest capital-account value is
                // 0 or more. OptimierungDurchlaufHintergrund runs on the list first, then
                // undersized proposals are removed.
                if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.BruttoBeitrag && belasungBruttoV >= m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag || m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.NettoBeitrag && belasungNettoV >= m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag || kleinsterWertKapitalkonto >= 0)
                {
                    OptimierungDurchlaufHintergrund(va);

                    // The list is walked back to front so that RemoveAt does not shift entries not
                    // yet visited. A proposal whose gross contribution is below its route's
                    // Mindestbeitrag closes that route for its person, and its Beitrag moves to
                    // the entry before it: once for BruttoBeitrag, doubled otherwise. A removed 30
                    // therefore adds 30 or 60, while a removed first entry passes nothing on.
                    for (int i = va.Count - 1; i > -1; i--)
                    {
                        bool entfernt = false;
                        if (va[i].Vorsorgeart == eVorsorgeart.BasisRente)
                        {
                            if (va[i].Ergebnisse.BruttoBeitrag < m_fall.SchichtenvergleichEingaben.BasisRente.Mindestbeitrag)
                            {
                                if (va[i].Zuordnung == eZuordnung.Kunde) vecocanBV_K = false;
                                else if (va[i].Zuordnung == eZuordnung.Partner) vecocanBV_E = false;
                                entfernt = true;
                            }
                        }
                        if (va[i].Vorsorgeart == eVorsorgeart.DirektversicherungNach363)
                        {
                            if (va[i].Ergebnisse.BruttoBeitrag < m_fall.SchichtenvergleichEingaben.Direktversicherung.Mindestbeitrag)
                            {
                                if (va[i].Zuordnung == eZuordnung.Kunde) vecocanBV_K2 = false;
                                else if (va[i].Zuordnung == eZuordnung.Partner) vecocanBV_E2 = false;
                                entfernt = true;
                            }
                        }
                        if (va[i].Vorsorgeart == eVorsorgeart.UKasse)
                        {
                            if (va[i].Ergebnisse.BruttoBeitrag < m_fall.SchichtenvergleichEingaben.UKasse.Mindestbeitrag)
                            {
                                if (va[i].Zuordnung == eZuordnung.Kunde) vecocanBV_K3 = false;
                                else if (va[i].Zuordnung == eZuordnung.Partner) vecocanBV_E3 = false;
                                entfernt = true;
                            }
                        }
                        if (va[i].Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
                        {
                            if (va[i].Ergebnisse.BruttoBeitrag < m_fall.SchichtenvergleichEingaben.RiesterRente.Mindestbeitrag)
                            {
                                if (va[i].Zuordnung == eZuordnung.Kunde) vecocanBV_K4 = false;
                                else if (va[i].Zuordnung == eZuordnung.Partner) vecocanBV_E4 = false;
                                entfernt = true;
                            }
                        }
                        if (va[i].Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW)
                        {
                            if (va[i].Ergebnisse.BruttoBeitrag < m_fall.SchichtenvergleichEingaben.Leibrente.Mindestbeitrag)
                            {
                                if (va[i].Zuordnung == eZuordnung.Kunde) vecocanBV_K5 = false;
                                else if (va[i].Zuordnung == eZuordnung.Partner) vecocanBV_E5 = false;
                                entfernt = true;
                            }
                        }
                        if (va[i].Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
                        {
                            if (va[i].Ergebnisse.BruttoBeitrag < m_fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.Mindestbeitrag)
                            {
                                if (va[i].Zuordnung == eZuordnung.Kunde) vecocanBV_K6 = false;
                                else if (va[i].Zuordnung == eZuordnung.Partner) vecocanBV_E6 = false;
                                entfernt = true;
                            }
                        }
                        if (entfernt)
                        {
                            if (i > 0)
                            {
                                if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.BruttoBeitrag)
                                {
                                    va[i - 1].Beitrag += va[i].Beitrag;
                                }
                                else
                                {
                                    va[i - 1].Beitrag += va[i].Beitrag * 2;
                                }
                            }

                            va.RemoveAt(i);
                        }
                    }

                    // Recalculation after the removals refreshes the shared gap and zero flag. The
                    // search stops when KapitalkontoAm85 has a positive gap, or when the average
                    // gross or net expense lies within 1 of OptimierungMaxBeitrag, as 299.4
                    // against 300 does; otherwise it continues with the reduced list.
                    var vg2 = GetDFWErgebnis_BV(va, -1);
                    deckungsluecke = vg2.Deckungsluecke;
                    isTargetLastEqualsZero = vg2.IsZero;
                    if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.KapitalkontoAm85)
                    {
                        if (deckungsluecke > 0)
                        {
                            break;
                        }
                    }
                    else if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.BruttoBeitrag)
                    {
                        if (Abs(vg2.BruttoaufwandDurchschnitt - m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag) < 1)
                        {
                            break;
                        }
                    }
                    else if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.NettoBeitrag && Abs(vg2.NettoaufwandDurchschnitt - m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag) < 1)
                    {
                        break;
                    }
                }

                // Hard limit: on the 250th round the best recorded list is marked for use and the
                // loop ends.
                wdhRaus++;
                if (wdhRaus == 250)
                {
                    test.Abbruch = true;
                    break;
                }
            }

            // The working list is rebuilt from test's record with fresh Vorschlag objects and
            // recalculated, so the results stored in them belong to the restored contributions.
            if (test.Abbruch)
            {
                va.Clear();
                foreach (Vorschlag vv in test.Vorschlaege)
                {
                    va.Add(new Vorschlag(vv.Beschreibung, vv.Vorsorgeart, vv.Zuordnung, vv.Beitrag, vv.BeitragAG, vv.AuszahlungZahlweise));
                }
                GetDFWErgebnis_BV(va, -1);
            }

            // Die Summe muß genau mit der Eingabe passen. Falls nicht, wird sie entsprechend passend gemacht.
            if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.NettoBeitrag && va.Count > 0)
            {
                // Net target only: when the average net expense exceeds OptimierungMaxBeitrag by
                // more than 1, the last proposal's contribution is bisected between 0 and its
                // current value.
                if (GetDFWErgebnis_BV(va, -1).NettoaufwandDurchschnitt - m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag > 1)
                {
                    // Den Beitrag des letzten Vorschlags per Intervallhalbierung anpassen, bis die Vorgabe eingehalten wird.
                    Vorschlag vs = va[va.Count - 1];
                    // Each of the 30 steps sets the midpoint, recalculates all proposals and keeps
                    // the half on the right side of the target. A start of 300 narrows the
                    // interval to about 0.0000003, and the contribution keeps the last midpoint
                    // tried.
                    double minVal = 0;
                    double maxVal = vs.Beitrag;

                    for (int i = 0; i < 30; i++)
                    {
                        vs.Beitrag = (minVal + maxVal) * 0.5;

                        if (GetDFWErgebnis_BV(va, -1).NettoaufwandDurchschnitt > m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag)
                        {
                            maxVal = (minVal + maxVal) * 0.5;
                        }
                        else
                        {
                            minVal = (minVal + maxVal) * 0.5;
                        }
                    }
                }
            }

            // Every Riester proposal above 175 is cut to 175, and all proposals are recalculated
            // after each cut so their results match.
            foreach (Vorschlag vv in va)
            {
                if (vv.Vorsorgeart == eVorsorgeart.RiesterRentePrivat && vv.Beitrag > 175)
                {
                    vv.Beitrag = 175;
                    GetDFWErgebnis_BV(va, -1);
                }
            }


            // Converts the working list into Vorsorge entries named Vorschlag 1, Vorschlag 2 and
            // so on, in list order. Payments run from the first day of the forecast month to the
            // month before the person's desired pension start, and the payout runs from that start
            // to Berechnung_bis_Zeitpunkt, using the pension stored in the proposal's results.
            Vorsorgen LRet = new Vorsorgen(m_fall);
            int fortLfde = 1;
            foreach (Vorschlag vv in va)
            {
                var v = new Vorsorge(m_fall, false)
                {
                    Aktiv = vv.Aktiv,
                    Beschreibung = "Vorschlag " + fortLfde++.ToString(),
                    Vorsorgeart = vv.Vorsorgeart,
                    Zuordnung = vv.Zuordnung,
                };
                v.ZahlungsstromEinzahlungsphase.Betrag = vv.Beitrag;
                v.ZahlungsstromEinzahlungsphase.BetragAG = vv.BeitragAG;
                v.ZahlungsstromAuszahlungsphase.Betrag = vv.Ergebnisse.Rente;
                v.ZahlungsstromAuszahlungsphase.Zahlungsweise = vv.AuszahlungZahlweise;
                v.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = new DateTime(m_fall.Prognosedatum.Year, m_fall.Prognosedatum.Month, 1);
                if (v.Zuordnung == eZuordnung.Kunde)
                {
                    v.ZahlungsstromEinzahlungsphase.EndZeitpunkt = m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.AddMonths(-1);
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                    v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                }
                else if (v.Zuordnung == eZuordnung.Partner)
                {
                    v.ZahlungsstromEinzahlungsphase.EndZeitpunkt = m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.AddMonths(-1);
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt =
                        m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                    v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                }
                // The payout start is finally taken from GetDeckungsbeginnZeitpunkt. It is
                // therefore set even for a Zuordnung that matched neither branch above.
                v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = GetDeckungsbeginnZeitpunkt(v.Zuordnung, v.Vorsorgeart);
                LRet.Liste.Add(v);
            }

            // With useExistingVorschlaege, all of the case's proposals, active or not, are
            // appended after the new ones with Aktiv false, keeping their own descriptions and
            // contributions and built with the same date rules.
            if (useExistingVorschlaege)
            {
                foreach (Vorschlag vv in m_fall.SchichtenvergleichEingaben.Vorschlaege)
                {
                    var v = new Vorsorge(m_fall, false)
                    {
                        Aktiv = false,
                        Beschreibung = vv.Beschreibung,
                        Vorsorgeart = vv.Vorsorgeart,
                        Zuordnung = vv.Zuordnung,
                    };
                    v.ZahlungsstromEinzahlungsphase.Betrag = vv.Beitrag;
                    v.ZahlungsstromEinzahlungsphase.BetragAG = vv.BeitragAG;
                    v.ZahlungsstromAuszahlungsphase.Betrag = vv.Ergebnisse.Rente;
                    v.ZahlungsstromAuszahlungsphase.Zahlungsweise = vv.AuszahlungZahlweise;
                    v.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = new DateTime(m_fall.Prognosedatum.Year, m_fall.Prognosedatum.Month, 1);
                    if (v.Zuordnung == eZuordnung.Kunde)
                    {
                        v.ZahlungsstromEinzahlungsphase.EndZeitpunkt = m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.AddMonths(-1);
                        v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                        v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                    }
                    else if (v.Zuordnung == eZuordnung.Partner)
                    {
                        v.ZahlungsstromEinzahlungsphase.EndZeitpunkt = m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.AddMonths(-1);
                        v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt =
                            m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                        v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                    }
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = GetDeckungsbeginnZeitpunkt(v.Zuordnung, v.Vorsorgeart);
                    LRet.Liste.Add(v);
                }
            }

            sw.Stop();
            sw.WriteDebug();
            return LRet;
        }

        /// <summary>
        /// Rechnet die Ruhestandsplanung des Falls ohne Vorschläge: Planungszeitraum, Einnahmen,
        /// Ausgaben und Vorsorgen der Personen, dann jedes Planungsjahr vom ersten bis zum letzten
        /// mit dem Kapitalkonto, zuletzt das Ruhestandsdisplay. Ergebnis.Jahre hält danach ein
        /// Ergebnis je Jahr ab Ergebnis.ErstesJahr.
        /// </summary>
        public void Berechnen()
        {
            // Year results are cleared first because the loop below only appends. The steps after
            // it fill what each year's calculation reads, so they run before the loop.
            Ergebnis.Jahre.Clear();
            ErmittlePlanungsjahre();
            BucheGewuenschteKaufkraft();
            FuelleErgebnislisten();
            // Initialisiere sets the first year and an empty capital account. The three lists and
            // the children are then handed to the Guenstigerpruefung by assignment, so it works on
            // the Ergebnis lists that were just filled.
            Initialisiere(m_guenstigerpruefung, -1);
            m_guenstigerpruefung.Einnahmen = Ergebnis.Bruttoeinkuenfte;
            m_guenstigerpruefung.Vorsorgen = Ergebnis.Vorsorgen;
            m_guenstigerpruefung.Ausgaben = Ergebnis.Ausgaben;
            m_guenstigerpruefung.Kinder = m_fall.Kinder;
            // Die Jahre bauen aufeinander auf: das Kapitalkonto beginnt leer und jedes Jahr
            // übernimmt den Stand vom Ende des Vorjahres.
            m_guenstigerpruefung.Eingaben.KapitalKontoJahresAnfang = 0.0;
            // One BerechneJahr call per year, in ascending order, so Ergebnis.Jahre[k] holds year
            // ErstesJahr + k; a span of 30 years gives 30 entries. Each call runs with isVorschlag
            // false and isVergleich true.
            for (int jahr = Ergebnis.ErstesJahr; jahr <= Ergebnis.LetztesJahr; jahr++)
            {
                m_guenstigerpruefung.Eingaben.Jahr = jahr;
                Ergebnis.Jahre.Add(m_guenstigerpruefung.BerechneJahr(isVorschlag: false, isVergleich: true));
            }
            // The display is derived from the finished year list together with the case's expenses
            // and Restkapital. The selected display result then gets this base result.
            BerechneDisplay(m_fall.Ausgaben, m_fall.EingabenRuhestandsplanung.Restkapital, Ergebnis.ErgebnisRuhestandsplanung, Ergebnis.Jahre);
            Ergebnis.ErgebnisRuhestandsplanungAusgewaehlt = Ergebnis.ErgebnisRuhestandsplanung;
        }

        /// <summary>
        /// Bucht die gewünschte Kaufkraft im Ruhestand in die Ergebnisse des Falls, aus denen die
        /// Günstigerprüfung sie Monat für Monat liest: vom Monat des Rentenbeginns bis zum Monat
        /// vor dem Berechnungsende. Die heutige Kaufkraft wird mit der Inflationsrate über die
        /// Jahre der Ansparphase hochgerechnet und steigt ab dem Jahr nach dem Rentenbeginn jeweils
        /// im Januar um die Entnahmedynamik. Bei zwei Personen gilt ab dem früheren Planungsende nur
        /// noch der Anteil für eine Person (AnteilgewunschteKaufkraftPartner in Prozent).
        /// </summary>
        private void BucheGewuenschteKaufkraft()
        {
            // The list is cleared even when the method then returns early, so no wish from an
            // earlier run remains.
            JahresWerte kaufkraft = m_fall.Ergebnisse.GewuenschteKaufkraft;
            kaufkraft.Clear();
            DateTime beginn = m_fall.Ergebnisse.Rentenbeginnzeitpunkt;
            DateTime ende = m_fall.Ergebnisse.BerechnungBisZeitpunkt;
            // Nothing is booked when no purchasing power is wished, when the pension start lies in
            // year 1 (as DateTime.MinValue does), or when the end is not after the start.
            if (m_fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand == 0 || beginn.Year < 2 || ende <= beginn)
            {
                return;
            }
            // einePerson is the first month with the one-person share. For two persons it is the
            // earlier of both calculation ends; for one person it is DateTime.MaxValue, which the
            // loop never reaches.
            DateTime einePerson = DateTime.MaxValue;
            if (m_fall.AnzahlPersonen == 2)
            {
                DateTime endeKunde = Rentenangaben.BerechnungBisZeitpunktFuerBerechnung(m_fall, eZuordnung.Kunde);
                DateTime endePartner = Rentenangaben.BerechnungBisZeitpunktFuerBerechnung(m_fall, eZuordnung.Partner);
                einePerson = endeKunde < endePartner ? endeKunde : endePartner;
            }
            // Today's wish grows by the inflation rate, given in percent, over the whole years of
            // saving. For example, 2,000 at 2 percent over 10 years gives 2,000 × 1.02^10 ≈ 2,438.
            double monatsbetrag = m_fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand * Pow(1 + 0.01 * m_fall.Inflationsrate, Ergebnis.DauerAnsparphase.Jahre);
            // Monthly loop from the first of the start month while that month's first day lies
            // before ende, so a month containing a mid-month end is still booked.
            for (DateTime monat = new DateTime(beginn.Year, beginn.Month, 1); monat < ende; monat = monat.AddMonths(1))
            {
                // Months in the start year use exponent 0 and those in the next calendar year
                // exponent 1. With a 1.5 percent dynamic, 2,438 therefore becomes about 2,475 from
                // January on.
                double betrag = monatsbetrag * Pow(1 + 0.01 * m_fall.EingabenRuhestandsplanung.EntnahmeDynamik, monat.Year - beginn.Year);
                if (monat >= einePerson)
                {
                    // The share is in percent: 70 turns 2,475 into about 1,732.
                    betrag *= m_fall.EingabenRuhestandsplanung.AnteilgewunschteKaufkraftPartner * 0.01;
                }
                kaufkraft.Addiere(monat.Year, monat.Month, betrag);
            }
        }

        /// <summary>
        /// Füllt die Einnahmen, Ausgaben und Vorsorgen des Ergebnisses neu aus dem Fall: erst die
        /// des Kunden, bei zwei Personen dann die des Partners.
        /// </summary>
        private void FuelleErgebnislisten()
        {
            // All three lists are emptied before filling, so repeated Berechnen calls reflect only
            // the case's current data.
            Ergebnis.Bruttoeinkuenfte.Liste.Clear();
            Ergebnis.Ausgaben.Liste.Clear();
            Ergebnis.Vorsorgen.Liste.Clear();
            // The customer's entries come first and the partner's follow only for two persons,
            // which fixes the order of the lists.
            FuelleEinnahmenAusgabenVorsorgen(m_fall, m_fall.Kunde, Ergebnis);
            if (m_fall.AnzahlPersonen == 2)
            {
                FuelleEinnahmenAusgabenVorsorgen(m_fall, m_fall.Partner, Ergebnis);
            }
        }

        /// <summary>
        /// Stellt die Eingaben der Günstigerprüfung gp auf den Fall ein: Familienstand, Personen
        /// mit ihren steuer- und versicherungsrelevanten Angaben, Prognosedatum und Inflationierung
        /// der Steuertabelle. Gerechnet wird danach das Jahr jahr, mit -1 das erste Planungsjahr;
        /// das Kapitalkonto beginnt leer.
        /// </summary>
        private void Initialisiere(Guenstigerpruefung gp, int jahr)
        {
            // Only the case-wide settings and the persons are set here; Berechnen assigns the
            // income, expense and provision lists afterwards.
            GuenstigerpruefungEingaben eingaben = gp.Eingaben;
            eingaben.Familienstand = m_fall.Familienstand;
            eingaben.AnzahlPersonen = m_fall.AnzahlPersonen;
            eingaben.Prognosedatum = m_fall.Prognosedatum;
            eingaben.Inflationierung_Steuertabelle = m_fall.Inflationierung_Steuertabelle;
            eingaben.Kunde.SetzteDatenAusPerson(m_fall.Kunde);
            // For one person the partner inputs are left as they are.
            if (m_fall.AnzahlPersonen == 2)
            {
                eingaben.Partner.SetzteDatenAusPerson(m_fall.Partner);
            }
            // -1 selects Ergebnis.ErstesJahr, so the planning years must be determined before this
            // call, as Berechnen does through ErmittlePlanungsjahre.
            eingaben.Jahr = jahr == -1 ? Ergebnis.ErstesJahr : jahr;
            eingaben.KapitalKontoJahresAnfang = 0.0;
        }

        /// <summary>
        /// Übernimmt aus den Eingaben eines Durchführungswegs, ob er gezeigt wird: ein nicht
        /// aktiver Weg bleibt unsichtbar.
        /// </summary>
        private static void UebernehmeEingaben(DurchfuehrungswegErgebnis ergebnis, DurchfuehrungswegEingaben eingaben)
        {
            // Visible for an active route and Collapsed otherwise; no other value is taken from
            // the inputs.
            ergebnis.Sichtbar = eingaben.Aktiv ? eVisibility.Visible : eVisibility.Collapsed;
        }
    }
}
