/*
 * Computes the results of retirement-plan proposals (Vorschläge) and the planning data they rely
 * on. BerechneVorschlaegeAb and BerechneVorschleage work through proposals in list order. Each
 * proposal is calculated via BerechneDurchfuehrungsweg while the proposals before it sit in a
 * growing Vorsorge list. Each proposal's payments are merged into one Kapitalkonto to derive a
 * combined effective rate. BerechneVorschleage also writes sums, visibility flags and a conclusion
 * text into Ergebnis. It then reruns the shared m_guenstigerpruefung year by year with copies of
 * the proposals appended, and removes them afterwards. The remaining helpers derive the planning
 * year range, sum a person's gross incomes until retirement, fill one person's incomes, expenses
 * and pension products, and run a one-year Günstigerprüfung; each helper that uses
 * m_guenstigerpruefung calls Initialisiere on it before setting its lists.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.Ressourcen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed partial class InvestitionsRechner
    {
        /// <summary>
        /// Recomputes proposals from startIndex onward, and startIndex -1 recomputes all of them.
        /// Proposals before startIndex must already hold a DurchfuehrungswegErgebnis from an
        /// earlier run, because their stored result is reused. Each proposal, recomputed or not, is
        /// still added to the Vorsorge list and the Kapitalkonto, so later proposals are calculated
        /// with it in place. Deckungsluecke, IsZero and KleinsterWertKapitalKonto end up as the
        /// last proposal's values, while gross and net costs are summed. Example: with three
        /// proposals and startIndex 1, proposal 0 keeps its stored result, proposals 1 and 2 are
        /// recalculated, and the ratio comes from proposal 1.
        /// </summary>
        private BerechneVorschlaegeErgebnis BerechneVorschlaegeAb(List<Vorschlag> vorschlaege, int startIndex)
        {
            MultiStopWatch stopWatch = new MultiStopWatch("")
            {
                IsActive = false
            };
            stopWatch.Start("TMBerechneVorschlaege");
            BerechneVorschlaegeErgebnis vorschlaegeErgebnis = new BerechneVorschlaegeErgebnis();
            // Grows by one Vorsorge per proposal, in list order, and is passed to every later
            // BerechneDurchfuehrungsweg call, so the order of proposals changes their results.
            List<Vorsorge> ligVorByVorschlaege = new List<Vorsorge>();
            // Collects the effective-interest payments of all proposals so that one combined
            // return can be determined after the loop; with an empty proposal list it stays empty.
            Kapitalkonto kapitalkonto = new Kapitalkonto();
            double deckungsluecke = 0;
            double effektivzins;
            double nettoaufwand = 0;
            double bruttoaufwand = 0;
            bool isZero = false;
            // Starts at -1 because it is incremented before use, which gives 0 for the first
            // proposal.
            int vorschlagIndex = -1;
            stopWatch.Start("TMBerechneVorschlaege");
            if (vorschlaege.Count == 0)
            {
                // Without proposals, a baseline is calculated for a BasisRente of the customer
                // with contribution 0. It uses the same double.MinValue pension argument as the
                // proposal calls that preset no pension. Verhaeltnis_Beitrag_zu_Durchschnitt is
                // not set on this path.
                DurchfuehrungswegErgebnis durchfuehrungswegErgebnis = this.BerechneDurchfuehrungsweg(eVorsorgeart.BasisRente, eZuordnung.Kunde, 0, ligVorByVorschlaege, double.MinValue, false, 0, false, eZahlungsweise.Monat, false);
                deckungsluecke = durchfuehrungswegErgebnis.Deckungsluecke;
                isZero = durchfuehrungswegErgebnis.IsZero;
                bruttoaufwand += durchfuehrungswegErgebnis.Durchschnitt.Brutto;
                nettoaufwand += durchfuehrungswegErgebnis.Durchschnitt.Netto;
                vorschlaegeErgebnis.KleinsterWertKapitalKonto = durchfuehrungswegErgebnis.KleinsterWertKapitalKonto;
            }
            else
            {
                foreach (Vorschlag vorschlag in vorschlaege)
                {
                    vorschlagIndex++;
                    // For startIndex -1 this is true for every index, so all proposals are
                    // recalculated.
                    if (vorschlagIndex >= startIndex)
                        vorschlag.Ergebnisse.DurchfuehrungswegErgebnis = this.BerechneDurchfuehrungsweg(vorschlag.Vorsorgeart, vorschlag.Zuordnung, vorschlag.Beitrag, ligVorByVorschlaege, double.MinValue, false, vorschlag.BeitragAG, false, vorschlag.AuszahlungZahlweise, false);
                    // With startIndex -1 this is true in every iteration, so the value of the last
                    // proposal is the one kept.
                    if (vorschlagIndex == startIndex || startIndex == -1)
                    {
                        vorschlaegeErgebnis.Verhaeltnis_Beitrag_zu_Durchschnitt = vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.Verhaeltnis_Beitrag_zu_Durchschnitt;
                    }
                    // These three fields are overwritten in each iteration, so only the last
                    // proposal's values remain, while the two cost totals accumulate across all
                    // proposals.
                    deckungsluecke = vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.Deckungsluecke;
                    isZero = vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.IsZero;
                    bruttoaufwand += vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.Durchschnitt.Brutto;
                    nettoaufwand += vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.Durchschnitt.Netto;
                    vorschlag.Ergebnisse.Rente = vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.BruttoRente;
                    vorschlag.Ergebnisse.Verrentungskapital = vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.Verrentungskapital;
                    vorschlag.Ergebnisse.BruttoBeitrag = vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.Durchschnitt.Brutto;
                    vorschlag.Ergebnisse.BruttoBeitragAG = vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.Durchschnitt.AGZuschuss;
                    // Payout start and end depend on the person the proposal is assigned to, so a
                    // partner proposal uses the partner's calculation end date.
                    DateTime dtpStart = this.ErmittleAuszahlungsbeginn(vorschlag.Zuordnung, vorschlag.Vorsorgeart);
                    DateTime dtpEnde2 = vorschlag.Zuordnung == eZuordnung.Kunde
                        ? m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt
                        : m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                    // Contributions run monthly from the first day of the prognosis month until
                    // the month before the payout starts. The payout runs until the month before
                    // Berechnung_bis_Zeitpunkt. Example: Prognosedatum 17.03.2024 and payout start
                    // 01.07.2050 give a saving phase from 01.03.2024 to 01.06.2050.
                    ligVorByVorschlaege.Add(new Vorsorge(m_fall, "Vorschlag", vorschlag.Zuordnung, vorschlag.Beitrag, vorschlag.BeitragAG, eZahlungsweise.Monat, 0, new DateTime(m_fall.Prognosedatum.Year, m_fall.Prognosedatum.Month, 1), dtpStart.AddMonths(-1), vorschlag.Ergebnisse.Rente, vorschlag.AuszahlungZahlweise, 0, dtpStart, dtpEnde2.AddMonths(-1), vorschlag.Vorsorgeart));
                    // Appends this proposal's payments to the combined account; their dates can
                    // interleave with those of earlier proposals.
                    kapitalkonto.AddZahlungen(vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.kkEffektivzins._zahlungen);
                    vorschlaegeErgebnis.KleinsterWertKapitalKonto = vorschlag.Ergebnisse.DurchfuehrungswegErgebnis.KleinsterWertKapitalKonto;
                }
            }
            stopWatch.Start("Sortieren");
            // The merged payments come from several proposals, so they are put in order before the
            // combined return is determined from them.
            kapitalkonto.Sortieren();
            stopWatch.Start("Rendite BErechnen");
            effektivzins = kapitalkonto.BestimmeRenditeEU3042();
            stopWatch.Start("Ergebnisse ausgeben");
            vorschlaegeErgebnis.IsZero = isZero;
            vorschlaegeErgebnis.Deckungsluecke = deckungsluecke;
            vorschlaegeErgebnis.Effektivzins = effektivzins;
            vorschlaegeErgebnis.NettoaufwandDurchschnitt = nettoaufwand;
            vorschlaegeErgebnis.BruttoaufwandDurchschnitt = bruttoaufwand;
            vorschlaegeErgebnis.Ignore = false;
            // Only for couples: a result is marked Ignore when the household's liquid assets run
            // out between the two pension starts. The check only applies if the last proposal
            // belongs to the person who retires later. If there are no proposals, the result is
            // always marked Ignore when the two start dates differ.
            if (m_fall.AnzahlPersonen == 2)
            {
                // Both starts are moved to the first of their month and then raised to at least
                // the 62nd birthday. That date keeps the day of birth, so a customer born
                // 10.05.1970 with a desired start of 01.01.2031 gets 10.05.2032.
                DateTime rentenbeginnKunde = new DateTime(m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month, 1);
                DateTime rentenbeginnPartner = new DateTime(m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month, 1);
                if (rentenbeginnKunde < m_fall.Kunde.Geburtsdatum.AddYears(62))
                    rentenbeginnKunde = m_fall.Kunde.Geburtsdatum.AddYears(62);
                if (rentenbeginnPartner < m_fall.Partner.Geburtsdatum.AddYears(62))
                    rentenbeginnPartner = m_fall.Partner.Geburtsdatum.AddYears(62);
                if (rentenbeginnKunde != rentenbeginnPartner)
                {
                    if (rentenbeginnKunde < rentenbeginnPartner)
                    {
                        if (vorschlaege.Count > 0)
                        {
                            if (vorschlaege[vorschlaege.Count - 1].Zuordnung == eZuordnung.Partner)
                            {
                                // The loop covers the years from the earlier start year through
                                // the later one, both included. Example: with ErstesJahr 2024,
                                // customer start 2040 and partner start 2043, the year indices 16
                                // to 19 of the last proposal are checked.
                                for (int jahr = rentenbeginnKunde.Year; jahr <= rentenbeginnPartner.Year; jahr++)
                                {
                                    // The index is checked against both ends of the Jahre list, so
                                    // years outside the calculated range are skipped instead of
                                    // failing.
                                    int index = jahr - Ergebnis.ErstesJahr;
                                    if (index >= 0)
                                        if (index < vorschlaege[vorschlaege.Count - 1].Ergebnisse.DurchfuehrungswegErgebnis.Jahre.Count)
                                            if (vorschlaege[vorschlaege.Count - 1].Ergebnisse.DurchfuehrungswegErgebnis.Jahre[index].LiquidesVermoegen <= 0)
                                            {
                                                vorschlaegeErgebnis.Ignore = true;
                                                break;
                                            }
                                }
                            }
                        }
                        else
                            vorschlaegeErgebnis.Ignore = true;
                    }
                    else if (rentenbeginnPartner < rentenbeginnKunde)
                    {
                        if (vorschlaege.Count > 0)
                        {
                            // This is the mirror case of the block above: the partner retires
                            // first, and the last proposal must belong to the customer for the
                            // years in between to be checked.
                            if (vorschlaege[vorschlaege.Count - 1].Zuordnung == eZuordnung.Kunde)
                            {
                                for (int jahr = rentenbeginnPartner.Year; jahr <= rentenbeginnKunde.Year; jahr++)
                                {
                                    int index = jahr - Ergebnis.ErstesJahr;
                                    if (index >= 0)
                                        if (index < vorschlaege[vorschlaege.Count - 1].Ergebnisse.DurchfuehrungswegErgebnis.Jahre.Count)
                                            if (vorschlaege[vorschlaege.Count - 1].Ergebnisse.DurchfuehrungswegErgebnis.Jahre[index].LiquidesVermoegen <= 0)
                                            {
                                                vorschlaegeErgebnis.Ignore = true;
                                                break;
                                            }
                                }
                            }
                        }
                        else
                            vorschlaegeErgebnis.Ignore = true;
                    }
                }
            }
            stopWatch.Stop();
            stopWatch.WriteDebug();
            return vorschlaegeErgebnis;
        }
        /// <summary>
        /// Calculates every active proposal of the case in list order, each one with the earlier
        /// active proposals in place. Inactive proposals only have their results cleared. The
        /// method writes per-proposal results, totals, visibility flags, the combined effective
        /// rate and the net ratio into Ergebnis. It then reruns all planning years with the
        /// proposals included and builds the display data and the conclusion text. Deckungsluecke
        /// and letztesJahrPositivesKK keep their baseline values when no proposal is active;
        /// otherwise they hold the last active proposal's values.
        /// </summary>
        public void BerechneVorschleage()
        {
            MultiStopWatch stopWatch = new MultiStopWatch("")
            {
                IsActive = false
            };
            stopWatch.Start("Start");
            DurchfuehrungswegErgebnis durchfuehrungswegErgebnis = new DurchfuehrungswegErgebnis();
            // This is the default for the conclusion when no proposal is active. Comparing against
            // the pension start year later decides whether the coverage was reached not at all or
            // only partly.
            int letztesJahrPositivesKK = this.m_fall.Ergebnisse.Rentenbeginnzeitpunkt.Year;
            this.Ergebnis.VorschlagEffektivzins = 0.0;
            // The totals are reset because the loop only adds to them; without this, repeated runs
            // would add up.
            this.Ergebnis.VorschlagSumme.Clear();
            List<Vorsorge> ligVorByVorschlaege = new List<Vorsorge>();
            Kapitalkonto kapitalkonto = new Kapitalkonto();
            double verrentungskapital = 0.0;
            double nettoaufwandGesamt = 0.0;
            double nettoaufwandDurchschnitt = 0.0;
            double bruttoaufwandDurchschnitt = 0.0;
            double nettoAuszahlungGesamt = 0.0;
            // The baseline without proposals supplies the gap when no proposal is active.
            double deckungsluecke = this.BerechneDurchfuehrungsweg(eVorsorgeart.BasisRente, eZuordnung.Kunde, 0.0, ligVorByVorschlaege, double.MinValue, true, 0.0, false, eZahlungsweise.Monat, false).Deckungsluecke;
            stopWatch.Start("Vorschläge");
            int anzahlAktiv = 0;
            foreach (Vorschlag vorschlag in this.m_fall.SchichtenvergleichEingaben.Vorschlaege)
            {
                if (!vorschlag.Aktiv)
                {
                    vorschlag.Ergebnisse.Clear();
                }
                else
                {
                    ++anzahlAktiv;
                    // When pensions are preset, the proposal's own Rente is passed in place of
                    // double.MinValue, which is otherwise used.
                    if (this.m_fall.SchichtenvergleichEingaben.RentenInOptimierungVorgeben)
                    {
                        durchfuehrungswegErgebnis = this.BerechneDurchfuehrungsweg(vorschlag.Vorsorgeart, vorschlag.Zuordnung, vorschlag.Beitrag, ligVorByVorschlaege, vorschlag.Rente, true, vorschlag.BeitragAG, false, vorschlag.AuszahlungZahlweise, false);
                    }
                    else
                    {
                        durchfuehrungswegErgebnis = this.BerechneDurchfuehrungsweg(vorschlag.Vorsorgeart, vorschlag.Zuordnung, vorschlag.Beitrag, ligVorByVorschlaege, double.MinValue, true, vorschlag.BeitragAG, false, vorschlag.AuszahlungZahlweise, false);
                    }
                    // The gap and the last year with positive capital are overwritten per
                    // proposal, while capital, costs and payouts are summed.
                    deckungsluecke = durchfuehrungswegErgebnis.Deckungsluecke;
                    verrentungskapital += durchfuehrungswegErgebnis.Verrentungskapital;

                    nettoaufwandGesamt += durchfuehrungswegErgebnis.Summe.Netto;
                    nettoaufwandDurchschnitt += durchfuehrungswegErgebnis.Durchschnitt.Netto;
                    bruttoaufwandDurchschnitt += durchfuehrungswegErgebnis.Durchschnitt.Brutto;
                    nettoAuszahlungGesamt += durchfuehrungswegErgebnis.Summe.NettoAuszahlung;

                    letztesJahrPositivesKK = durchfuehrungswegErgebnis.LetztesJahrPositivesKK;
                    vorschlag.Ergebnisse.DurchfuehrungswegErgebnis = durchfuehrungswegErgebnis;
                    vorschlag.Ergebnisse.RenditeAnsparphase = durchfuehrungswegErgebnis.RenditeAnsparphase;
                    vorschlag.Ergebnisse.RenditeAuszahlungsphase = durchfuehrungswegErgebnis.RenditeEntnahmephase;
                    vorschlag.Ergebnisse.Verrentungskapital = durchfuehrungswegErgebnis.Verrentungskapital;
                    vorschlag.Ergebnisse.Effektivzins = durchfuehrungswegErgebnis.Effektivzins;
                    vorschlag.Ergebnisse.BruttoBeitrag = durchfuehrungswegErgebnis.Durchschnitt.Brutto;
                    vorschlag.Ergebnisse.BruttoBeitragAG = durchfuehrungswegErgebnis.Durchschnitt.AGZuschuss;
                    vorschlag.Ergebnisse.NettoBeitrag = durchfuehrungswegErgebnis.Durchschnitt.Netto;
                    vorschlag.Ergebnisse.Rente = durchfuehrungswegErgebnis.Durchschnitt.BruttoAuszahlung;
                    vorschlag.Ergebnisse.NettoRente = durchfuehrungswegErgebnis.Durchschnitt.NettoAuszahlung;
                    int vorschlagNummer = 0;

                    RentenangabenErgebnisse rentenangabenErgebnisse = vorschlag.Zuordnung == eZuordnung.Kunde
                        ? m_fall.Kunde.Rentenangaben.Ergebnisse
                        : m_fall.Partner.Rentenangaben.Ergebnisse;

                    DateTime berechnung_bis_Zeitpunkt = rentenangabenErgebnisse.Berechnung_bis_Zeitpunkt;
                    DateTime dtpStart = this.ErmittleAuszahlungsbeginn(vorschlag.Zuordnung, vorschlag.Vorsorgeart);

                    // The Vorsorge gets the calculated gross pension and the same saving and
                    // payout periods as in BerechneVorschlaegeAb. Its payout ends in the month
                    // before the assigned person's Berechnung_bis_Zeitpunkt.
                    Vorsorge vorsorge = new Vorsorge(this.m_fall, "Vorschlag " + (++vorschlagNummer).ToString(), vorschlag.Zuordnung, vorschlag.Beitrag, vorschlag.BeitragAG, eZahlungsweise.Monat, 0.0, new DateTime(this.m_fall.Prognosedatum.Year, this.m_fall.Prognosedatum.Month, 1), dtpStart.AddMonths(-1), durchfuehrungswegErgebnis.BruttoRente, vorschlag.AuszahlungZahlweise, 0.0, dtpStart, berechnung_bis_Zeitpunkt.AddMonths(-1), vorschlag.Vorsorgeart) { HochrechnungBisRentenbeginn = false };
                    vorsorge.Listtyp = VersicherungItemTyp.Vorschlag;
                    // For a withdrawal plan, the payout stream is given the withdrawal-phase
                    // return and starts from the annuity capital as its depot value.
                    if (vorsorge.Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
                    {
                        vorsorge.ZahlungsstromAuszahlungsphase.Rendite = durchfuehrungswegErgebnis.RenditeEntnahmephase;
                        vorsorge.ZahlungsstromAuszahlungsphase.DepotWert = durchfuehrungswegErgebnis.Verrentungskapital;
                    }
                    ligVorByVorschlaege.Add(vorsorge);
                    // The payments are copied one by one by date and amount into the combined
                    // account.
                    foreach (KapitalKontoZahlung zahlung in durchfuehrungswegErgebnis.kkEffektivzins._zahlungen)
                    {
                        kapitalkonto.AddZahlung(zahlung.Datum, zahlung.Betrag);
                    }
                    this.Ergebnis.VorschlagSumme.NettoBeitrag += vorschlag.Ergebnisse.NettoBeitrag;
                    this.Ergebnis.VorschlagSumme.BruttoBeitrag += vorschlag.Ergebnisse.BruttoBeitrag;
                    this.Ergebnis.VorschlagSumme.BruttoBeitragAG += vorschlag.Ergebnisse.BruttoBeitragAG;
                    this.Ergebnis.VorschlagSumme.NettoRente += vorschlag.Ergebnisse.NettoRente;
                    this.Ergebnis.VorschlagSumme.Rente += vorschlag.Ergebnisse.Rente;
                }
            }
            // The buttons for taking over proposals and activating solutions are shown only when
            // at least one proposal is active. The after-optimization view copies the same
            // setting.
            if (anzahlAktiv == 0)
            {
                Ergebnis.ZeigeVorschlagUebernahme = eVisibility.Collapsed;
                Ergebnis.ErgebnisRuhestandsplanung.ZeigeLoesungenAktivieren = eVisibility.Collapsed;
            }
            else
            {
                Ergebnis.ZeigeVorschlagUebernahme = eVisibility.Visible;
                Ergebnis.ErgebnisRuhestandsplanung.ZeigeLoesungenAktivieren = eVisibility.Visible;
            }
            Ergebnis.ErgebnisRuhestandsplanungNachOptimierung.ZeigeLoesungenAktivieren = Ergebnis.ErgebnisRuhestandsplanung.ZeigeLoesungenAktivieren;
            stopWatch.Start("Sort");
            kapitalkonto.Sortieren();
            // The account is sorted first because the payments of all active proposals were
            // appended one proposal after another.
            this.Ergebnis.VorschlagEffektivzins = kapitalkonto.BestimmeRenditeEU3042();
            // This guards against division by zero. Example: a net payout of 300,000 against a net
            // cost of 200,000 gives a ratio of 1.5; with no net cost the ratio is 0.
            if (nettoaufwandGesamt != 0.0)
            {
                this.Ergebnis.VorschlagNettoVerhaeltnis = nettoAuszahlungGesamt / nettoaufwandGesamt;
            }
            else
            {
                this.Ergebnis.VorschlagNettoVerhaeltnis = 0.0;
            }
            Ergebnis.VorschlagDeckungsluecke = deckungsluecke;
            Ergebnis.VorschlagErreichtsVerrentungskapital = verrentungskapital;
            Ergebnis.VorschlagNettoaufwandGesamt = nettoaufwandGesamt;
            Ergebnis.VorschlagBruttoaufwandDurchschnitt = bruttoaufwandDurchschnitt;
            Ergebnis.VorschlagNettoaufwandDurchschnitt = nettoaufwandDurchschnitt;
            // The list is cleared because the year loop below only appends to it.
            this.Ergebnis.JahreNachOptimierung.Clear();
            // Initialisiere has to come before the lists are assigned, and the starting capital is
            // set to 0 before the first year is calculated.
            this.Initialisiere(this.m_guenstigerpruefung, -1);
            this.m_guenstigerpruefung.Vorsorgen = this.Ergebnis.Vorsorgen;
            this.m_guenstigerpruefung.Einnahmen = this.Ergebnis.Bruttoeinkuenfte;
            this.m_guenstigerpruefung.Ausgaben = this.Ergebnis.Ausgaben;
            this.m_guenstigerpruefung.Kinder = this.m_fall.Kinder;
            this.m_guenstigerpruefung.Eingaben.KapitalKontoJahresAnfang = 0.0;
            // Copies of the proposals are appended to the list that was just assigned; the loop
            // after the display step removes exactly this many entries from the end again.
            foreach (Vorsorge vorschlagsVorsorge in ligVorByVorschlaege)
            {
                this.m_guenstigerpruefung.Vorsorgen.Liste.Add(vorschlagsVorsorge.DeepCopy());
            }
            // Every planning year from ErstesJahr through LetztesJahr, both included, is
            // calculated with the proposals in place and collected as the years after
            // optimization.
            for (int jahr = this.Ergebnis.ErstesJahr; jahr <= this.Ergebnis.LetztesJahr; jahr++)
            {
                this.m_guenstigerpruefung.Eingaben.Jahr = jahr;
                this.Ergebnis.JahreNachOptimierung.Add(this.m_guenstigerpruefung.BerechneJahr(false, true));
            }
            // The display result after optimization is built from the years just calculated. Then
            // the balance list follows the display choice.
            this.BerechneDisplay(this.m_fall.Ausgaben, this.m_fall.EingabenRuhestandsplanung.Restkapital, this.Ergebnis.ErgebnisRuhestandsplanungNachOptimierung, this.Ergebnis.JahreNachOptimierung);
            this.FuelleSaldenListeNachBerechnung();
            // The display shows the planning with proposals only when that option is set;
            // otherwise it keeps the planning without proposals.
            if (this.m_fall.EingabenRuhestandsplanung.ZeigeVorschlaegeInDisplay)
            {
                this.Ergebnis.ErgebnisRuhestandsplanungAusgewaehlt = this.Ergebnis.ErgebnisRuhestandsplanungNachOptimierung;
            }
            else
            {
                this.Ergebnis.ErgebnisRuhestandsplanungAusgewaehlt = this.Ergebnis.ErgebnisRuhestandsplanung;
            }
            // The dynamics part of the tooltip is left out when either the growth rate or its
            // interval is 0. An interval of 1 reads "p. a.", and any other interval n reads "alle
            // n Jahre".
            this.Ergebnis.ErforderlicheSparrate = this.Ergebnis.ErgebnisRuhestandsplanungNachOptimierung.ErforderlicheZielsparrate;
            this.Ergebnis.ErforderlicheSparrateTTT = "<p>Die noch zusätzlich erforderliche Sparrate gibt die Sparrate an, die nach Abschluss aller getroffene Vorschläge notwendig ist, um die Versorgungslücke innerhalb der Rentenphase zu schließen.</p> <p>Annahmen: Rendite " + this.m_fall.EingabenRuhestandsplanung.RenditeSparrate.toProzentString(true) + (((this.m_fall.EingabenRuhestandsplanung.AnsparDynamik == 0.0) || (this.m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall == 0)) ? "" : (", Dynamik " + this.m_fall.EingabenRuhestandsplanung.AnsparDynamik.toProzentString(true) + ((this.m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall == 1) ? " p. a." : (" alle " + this.m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall.ToString() + " Jahre")))) + ", Erforderliches Verrentungskapital: " + this.Ergebnis.ErgebnisRuhestandsplanungNachOptimierung.ErforderlichesVerrentungskapital.toEuroString() + ".</p>";
            for (int i = 0; i < ligVorByVorschlaege.Count; i++)
            {
                // The proposal copies were appended at the end of Vorsorgen.Liste, so exactly that many
                // entries are removed from the end. Nothing may add to or remove from that list
                // between the append loop and this loop, or other entries would be dropped.
                this.m_guenstigerpruefung.Vorsorgen.Liste.RemoveAt(this.m_guenstigerpruefung.Vorsorgen.Liste.Count - 1);
            }
            // A negative gap means the coverage is not reached. If the last year with positive
            // capital is still the pension start year, it is reported as not reached; otherwise it
            // is reported as partly reached, with a gap from that year on. Example: gap -50,000
            // with the last positive year 2047 and pension start 2035 gives the "teilweise" text
            // naming 2047. A gap of 0 or more is reported as remaining capital.
            if (deckungsluecke < 0.0)
            {
                if (letztesJahrPositivesKK == this.m_fall.Ergebnisse.Rentenbeginnzeitpunkt.Year)
                {
                    this.Ergebnis.VorschlagFazit = "Durch die von Ihnen ausgewählten Durchführungswege wird die gewünschte Versorgung nicht erreicht. " + 
                        "Zum Ausgleich der Versorgungslücke wird ab Ruhestandsbeginn ein zusätzlicher Rentenbarwert in Höhe von " + 
                        this.Ergebnis.ErgebnisRuhestandsplanungNachOptimierung.AnzusparendesVerrentungskapital.toEuroString() +
                        @" benötigt.";
                }
                else
                {
                    this.Ergebnis.VorschlagFazit = "Durch die von Ihnen ausgewählten Durchführungswege wird die gewünschte Versorgung teilweise erreicht. " +
                                           "Ab dem Jahr " + letztesJahrPositivesKK.ToString() + " verbleibt eine Versorgungslücke. " +
                                           "Zum Ausgleich der Versorgungslücke wird ab Ruhestandsbeginn ein zusätzlicher Rentenbarwert in Höhe von " + 
                                           this.Ergebnis.ErgebnisRuhestandsplanungNachOptimierung.AnzusparendesVerrentungskapital.toEuroString() +
                                           @" benötigt.";
                }
            }
            else
            {
                this.Ergebnis.VorschlagFazit = "Durch die von Ihnen ausgewählten Durchführungswege wird die gewünschte Versorgung erreicht. " +
                                       "Zum Ende der Planungsphase im Jahr " + this.m_fall.Ergebnisse.BerechnungBisZeitpunkt.Year.ToString() + " verbleibt ein Restkapital von " + 
                                        deckungsluecke.toEuroString() + " auf dem Kapitalkonto.";
            }

            stopWatch.Stop();
            stopWatch.WriteDebug();
        }
        /// <summary>
        /// Nach der Berechnung mit den Vorschlägen: zeigt das Display die Planung mit den
        /// Vorschlägen, so folgt ihr die Saldenliste (Jahre nach der Optimierung), sonst bleibt sie
        /// bei den Jahren ohne Vorschläge.
        /// </summary>
        private void FuelleSaldenListeNachBerechnung()
        {
            FuelleSaldenListe(m_fall.EingabenRuhestandsplanung.ZeigeVorschlaegeInDisplay ? Ergebnis.JahreNachOptimierung : Ergebnis.Jahre);
        }

        /// <summary>
        /// Sums the yearly amounts of the given person's active incomes from the first planning
        /// year through that person's desired pension start year, both included. Rental income and
        /// capital income are excluded. As a side effect, Ergebnis.Jahre, the planning years and
        /// the result lists are rebuilt. The Günstigerprüfung runs with empty expense and pension
        /// lists. Example: first year 2024 and pension start 2026 sum three years; if the pension
        /// start lies before the first year, the loop does not run and 0 is returned.
        /// </summary>
        internal double SummeBruttoeinkuenfteBisRentenbeginn(eZuordnung zuordnung)
        {
            double summe = 0.0;
            this.Ergebnis.Jahre.Clear();
            this.ErmittlePlanungsjahre();
            this.FuelleErgebnislisten();
            this.Initialisiere(this.m_guenstigerpruefung, -1);
            this.m_guenstigerpruefung.Einnahmen = this.Ergebnis.Bruttoeinkuenfte;
            this.m_guenstigerpruefung.Kinder = this.m_fall.Kinder;
            // Pension products and expenses are emptied so that each yearly calculation works on
            // the incomes alone.
            this.m_guenstigerpruefung.Vorsorgen.Liste.Clear();
            this.m_guenstigerpruefung.Ausgaben.Liste.Clear();
            this.m_guenstigerpruefung.Eingaben.KapitalKontoJahresAnfang = 0.0;
            int rentenbeginnJahr = (zuordnung == eZuordnung.Kunde) ? this.m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year : this.m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
            for (int jahr = this.Ergebnis.ErstesJahr; jahr <= rentenbeginnJahr; jahr++)
            {
                this.m_guenstigerpruefung.Eingaben.Jahr = jahr;
                this.Ergebnis.Jahre.Add(this.m_guenstigerpruefung.BerechneJahr(isVorschlag: false, isVergleich: true));
                // The incomes are read after that year's calculation, and each one contributes its
                // value for exactly that year.
                foreach (Einnahme item in this.m_guenstigerpruefung.Einnahmen.Liste)
                {
                    Einnahme einnahme = item;
                    if (einnahme.Aktiv && einnahme.Zuordnung == zuordnung && einnahme.Einnahmeart != eEinnahmeart.Miet_und_Pachteinkuenfte)
                    {
                        switch (einnahme.Einnahmeart)
                        {
                            // Only a default branch exists, so every income type except capital
                            // income is added; rental income was already filtered out above.
                            default:
                                if (einnahme.Einnahmeart != eEinnahmeart.Einkuenfte_aus_Kapitalvermoegen)
                                {
                                    summe += einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(jahr);
                                }
                                break;
                        }
                    }
                }
            }
            return summe;
        }
        /// <summary>
        /// Sets the first year, the pension start years, the last year and the phase durations in
        /// Ergebnis, and clamps the current year of the planning into that range.
        /// </summary>
        private void ErmittlePlanungsjahre()
        {
            Ergebnis.ErstesJahr = m_fall.Prognosedatum.Year;

            Ergebnis.RentenbeginnJahrKunde = m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
            // The last year is the year of the month before the calculation end. Example: an end
            // of 01.01.2060 gives December 2059, so 2059. A missing end date gives 0.
            if (m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt != DateTime.MinValue)
                Ergebnis.LetztesJahrKunde = m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.AddMonths(-1).Year;
            else
                Ergebnis.LetztesJahrKunde = 0;
            // A last year before the first planning year is raised to the pension start year when
            // it also lies before that year.
            if (Ergebnis.LetztesJahrKunde < Ergebnis.ErstesJahr)
                if (Ergebnis.LetztesJahrKunde < Ergebnis.RentenbeginnJahrKunde)
                    Ergebnis.LetztesJahrKunde = Ergebnis.RentenbeginnJahrKunde;

            if (m_fall.AnzahlPersonen == 2)
            {
                Ergebnis.RentenbeginnJahrPartner = m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
                if (m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt != DateTime.MinValue)
                    Ergebnis.LetztesJahrPartner = m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.AddMonths(-1).Year;
                else
                    Ergebnis.LetztesJahrPartner = 0;
                // For couples the earlier pension start and the later end are used. A customer
                // start at or before the first year is replaced by the partner's start. A partner
                // start before the first year and before the customer's is replaced by the
                // customer's start.
                Ergebnis.RentenbeginnJahr = System.Math.Min(Ergebnis.RentenbeginnJahrKunde, Ergebnis.RentenbeginnJahrPartner);
                Ergebnis.LetztesJahr = System.Math.Max(Ergebnis.LetztesJahrKunde, Ergebnis.LetztesJahrPartner);
                if ((Ergebnis.RentenbeginnJahrKunde < Ergebnis.ErstesJahr && Ergebnis.RentenbeginnJahrKunde < Ergebnis.RentenbeginnJahrPartner) || Ergebnis.RentenbeginnJahrKunde <= Ergebnis.ErstesJahr)
                    Ergebnis.RentenbeginnJahr = Ergebnis.RentenbeginnJahrPartner;
                if (Ergebnis.RentenbeginnJahrPartner < Ergebnis.ErstesJahr)
                    if (Ergebnis.RentenbeginnJahrPartner < Ergebnis.RentenbeginnJahrKunde)
                        Ergebnis.RentenbeginnJahr = Ergebnis.RentenbeginnJahrKunde;
            }
            else
            {
                Ergebnis.RentenbeginnJahr = Ergebnis.RentenbeginnJahrKunde;
                Ergebnis.LetztesJahr = Ergebnis.LetztesJahrKunde;
            }
            // Final clamps: the pension start is never before the first year, and the last year is
            // never before the pension start. Example: first year 2024, customer 2020, partner
            // 2022 gives 2022 from the rules above, and then 2024 here.
            if (Ergebnis.RentenbeginnJahr < Ergebnis.ErstesJahr)
                Ergebnis.RentenbeginnJahr = Ergebnis.ErstesJahr;
            if (Ergebnis.LetztesJahr < Ergebnis.RentenbeginnJahr)
                Ergebnis.LetztesJahr = Ergebnis.RentenbeginnJahr;

            // The current planning year is moved into the range from the first year to the last
            // year when it lies outside it.
            if (m_fall.EingabenRuhestandsplanung.AktuellesJahr < Ergebnis.ErstesJahr)
                m_fall.EingabenRuhestandsplanung.SetAktuellesJahr(Ergebnis.ErstesJahr);
            else if (m_fall.EingabenRuhestandsplanung.AktuellesJahr > Ergebnis.LetztesJahr)
                m_fall.EingabenRuhestandsplanung.SetAktuellesJahr(Ergebnis.LetztesJahr);

            Ergebnis.DauerAnsparphase = m_fall.Ergebnisse.DauerAnsparphase;
            Ergebnis.DauerEntnahmephase = m_fall.Ergebnisse.DauerEntnahmephase;
        }

        /// <summary>
        /// Fills gross incomes (with the salary of the Gehaltsangaben), expenses and pension products for one person. With jahr -1 the
        /// cut-off is the month before retirement start; otherwise it is 1 January of the following
        /// year.
        /// </summary>
        internal static void FuelleEinnahmenAusgabenVorsorgen(Fall fall, Erwachsener person, InvestitionsRechnerErgebnis ergebnis, int jahr = -1)
        {
            // The cut-off date stays DateTime.MinValue when no pension start is set and jahr is
            // -1.
            DateTime stichtag = DateTime.MinValue;
            if (person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt != DateTime.MinValue)
            {
                stichtag = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.AddMonths(-1);
            }
            if (jahr != -1)
            {
                stichtag = new DateTime(jahr + 1, 1, 1);
            }
            // For someone who is neither Rentner nor Pensionaer, nothing is filled when the
            // cut-off year is later than the desired pension start year. Example: jahr 2040 with a
            // start in July 2035 gives a cut-off of 01.01.2041, so the method returns; jahr -1
            // gives June 2035 and fills.
            if (person.Berufsgruppe != eBerufsgruppe.Rentner && person.Berufsgruppe != eBerufsgruppe.Pensionaer && stichtag.Year > person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year)
            {
                return;
            }
            // The requested year is passed on as given, so -1 also reaches the helper unchanged.
            BruttoeinkuenfteHelper.BruttoeinkuenfteFuellen(new BruttoeinkuenfteHelperEingaben
            {
                Fall = fall,
                Ausgaben = ergebnis.Ausgaben,
                Bruttoeinkuenfte = ergebnis.Bruttoeinkuenfte,
                Person = person,
                Prognosedatum = fall.Prognosedatum,
                Jahr = jahr,
                Vorsorgen = ergebnis.Vorsorgen
            });
            // The salary of the person's Gehaltsangaben counts where the incomes hold no salary of its kind, as in the other calculators.
            new Guenstigerpruefung(fall) { Einnahmen = ergebnis.Bruttoeinkuenfte }.UebernehmeGehaltAusGehaltsangaben(ReferenceEquals(person, fall.Partner) ? eZuordnung.Partner : eZuordnung.Kunde, eZuordnung.Beide);
        }

        /// <summary>
        /// Die Günstigerprüfung des Falls für ein Kalenderjahr mit seinen Einnahmen, Vorsorgen,
        /// Ausgaben und Kindern, wie sie jetzt stehen (so rechnet auch die Prognose des Falls).
        /// </summary>
        internal GuenstigerpruefungErgebnisse GuenstigerpruefungJahr(int jahr)
        {
            // A new DeepCopy of m_fall is made on each call and handed to BeamtenPension with the
            // year; its result is returned unchanged.
            return BeamtenPension.GuenstigerpruefungJahr(this.m_fall.DeepCopy(), jahr);
        }
    }
}
