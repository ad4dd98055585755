/*
 * Compares two health-insurance scenarios, private (PKV, or Beihilfe) or statutory (GKV), year by
 * year for the person chosen in the case's Zuordnungen, and builds texts, charts, an Excel export
 * and a payment list from the result. Berechnen deep-copies the case and runs an
 * InvestitionsRechner on the copy. A first run uses private insurance with zero contributions,
 * which gives each year's tax without health contributions. Each scenario then writes its own
 * inputs into the copied person, reruns the calculator and derives per-year contribution, employer
 * subsidy, tax advantage and net income. The yearly net difference (scenario 2 minus scenario 1)
 * drives the summary texts and charts. ErstelleChartDaten, ExportToExcel, CopyToKapitalKonto and
 * LetzteBeitraegeRuhestandUebernehmen only read what the last Berechnen stored in Ergebnisse.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.FehlerHelper;
using Finanzplaner.Rechner.Sidebar;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Holds the original case and the results of the last comparison. Every calculation runs on a
    /// fresh deep copy, so the original case is never written by Berechnen.
    /// </summary>
    public sealed class PKVvsGKV
    {
        /// <summary>
        /// Created anew on each Berechnen call over the copied case and stays null until the first
        /// call. BerechnenSzenario and BerechnenSzenarioPauschal both depend on it: the first
        /// reruns it, the second reads its latest Ergebnis.
        /// </summary>
        InvestitionsRechner.InvestitionsRechner _rechner;
        /// <summary>
        /// The original case. It supplies inputs, the chosen person, the calculation end years and
        /// the assumption figures for the texts, and it holds the Zuordnung this class reads and
        /// writes.
        /// </summary>
        Fall _fall;

        /// <summary>
        /// Backing field of Ergebnisse. The constructor fills it and the public setter can replace
        /// it, and every method here reads and writes through that property.
        /// </summary>
        private PKVvsGKVErgebnise _ergebnis;

        /// <summary>
        /// Only stores the case and creates empty results. No calculation runs until Berechnen is
        /// called.
        /// </summary>
        public PKVvsGKV(Fall fall)
        {
            Ergebnisse = new PKVvsGKVErgebnise();
            this._fall = fall;
        }

        public PKVvsGKVErgebnise Ergebnisse
        {
            get { return _ergebnis; }
            set { _ergebnis = value; }
        }

        /// <summary>
        /// Reads and writes the case's own EinzelrechnerZuordnung, so changing it here changes
        /// which person (Kunde or Partner) the next Berechnen, ErstelleChartDaten and CheckFehler
        /// work on.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get { return _fall.Zuordnungen.EinzelrechnerZuordnung; }
            set
            {
                // Writes only when the value actually changes, so setting the same value leaves
                // the case untouched.
                if (value != _fall.Zuordnungen.EinzelrechnerZuordnung)
                {
                    _fall.Zuordnungen.EinzelrechnerZuordnung = value;
                }
            }
        }

        /// <summary>
        /// Turns each compared year into one monthly payment position for the capital account
        /// calculator, running from 1 January to 31 December of that year. It reads
        /// Ergebnisse.Jahre as left by the last Berechnen, and an empty list gives an input with no
        /// positions.
        /// </summary>
        public KapitalKontoRechnerEingaben CopyToKapitalKonto()
        {
            KapitalKontoRechnerEingaben ergebnis = new KapitalKontoRechnerEingaben();

            foreach (PKVvsGKVVergleichJahr einzelJahr in Ergebnisse.Jahre)
            {
                eZahlungstyp zahlungstyp = eZahlungstyp.Einzahlung;

                // A negative difference means scenario 1 had the higher net income that year, so
                // the year becomes a withdrawal. Zero or a positive difference becomes a deposit.
                if (einzelJahr.Differenz < 0)
                {
                    zahlungstyp = eZahlungstyp.Auszahlung;
                }

                // The yearly difference is spread over twelve months and its sign is dropped,
                // because the sign is already carried by the payment type. For example, a
                // difference of -2400 becomes a monthly withdrawal of 200.
                ergebnis.Zahlungspositionen.Add(new KapitalKontoRechnerZahlungsposition("", zahlungstyp, Math.Abs(einzelJahr.Differenz / 12), eZahlungsweise.Monat, 0, new DateTime(einzelJahr.Jahr, 1, 1), new DateTime(einzelJahr.Jahr, 12, 31)));
            }

            return ergebnis;
        }

        /// <summary>
        /// Reads the calculator's latest run for the first anzahlJahrePKV years and fills the given
        /// scenario's slot in each compared year. It must run right after the BerechnenSzenario
        /// call for the same scenario, before the calculator is run again. anzahlJahrePKV must not
        /// exceed the length of either year list, or the index j runs past one of them.
        /// </summary>
        private void BerechnenSzenarioPauschal(int anzahlJahrePKV, int Szenario = 1)
        {
            for (int j = 0; j < anzahlJahrePKV; j++)
            {
                PKVvsGKVVergleichJahr ergebnisJahr = Ergebnisse.Jahre[j];
                PKVvsGKVVergleichSzenarioJahr ergebnisSzenarioJahr = (Szenario == 1) ? Ergebnisse.Jahre[j].Szenario1 : Ergebnisse.Jahre[j].Szenario2;

                // Both scenario passes write this value on the shared year object, so the value
                // from the scenario 2 run is the one that stays.
                ergebnisJahr.SummeDerEinkuenfte = _rechner.Ergebnis.Jahre[j].ErgebnisJahr.Summe_aus_allen_Einkunftsarten;
                ergebnisSzenarioJahr.Netto = _rechner.Ergebnis.Jahre[j].Netto_nach_Ausgaben;

                // Takes the contribution figures of the person being compared, not the household
                // sum. The Zuordnung is read from the original case.
                GuenstigerpruefungErgebnisPerson person = (_fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde) ? _rechner.Ergebnis.Jahre[j].Kunde : _rechner.Ergebnis.Jahre[j].Partner;

                ergebnisSzenarioJahr.AGZuschuss = person.AGZuschussKV + person.AGZuschussPV;
                // Beitrag is the employee's KV and PV share plus the employer subsidy, so it holds
                // the full contribution. Example: KV 4000 plus PV 800 plus subsidy 2400 gives
                // 7200.
                ergebnisSzenarioJahr.Beitrag = person.KrankenversicherungAN + person.PflegeversicherungAN + ergebnisSzenarioJahr.AGZuschuss;

                // Stores a DeepCopy of the calculator's year, not the year object itself, because
                // the same calculator is run again for scenario 2 before the results are used.
                ergebnisSzenarioJahr.GP = _rechner.Ergebnis.Jahre[j].DeepCopy();

                // The tax advantage is the tax of the zero-contribution baseline run minus this
                // scenario's tax. Example: 10000 minus 8500 gives 1500, which is 125 a month.
                ergebnisSzenarioJahr.SteuerVorteil = Math.Round(ergebnisJahr.SteuernOhneKV - ergebnisSzenarioJahr.GP.SummeSteuernJahr, 2);
                ergebnisSzenarioJahr.SteuerVorteilMonatlich = Math.Round(ergebnisSzenarioJahr.SteuerVorteil / 12, 2);

                // Nettoaufwand is the contribution minus the subsidy minus the tax advantage,
                // which leaves the employee share after tax. With the numbers above: 7200 minus
                // 2400 minus 1500 gives 3300, which is 275 a month.
                ergebnisSzenarioJahr.Nettoaufwand = Math.Round(ergebnisSzenarioJahr.Beitrag - ergebnisSzenarioJahr.AGZuschuss - ergebnisSzenarioJahr.SteuerVorteil, 2);
                ergebnisSzenarioJahr.NettoaufwandMonatlich = Math.Round(ergebnisSzenarioJahr.Nettoaufwand / 12, 2);

                ergebnisSzenarioJahr.CopyValuesFromGP();
            }
        }

        /// <summary>
        /// Writes one scenario's insurance inputs into the copied person and reruns the calculator.
        /// The PKV branch also reads the computed PKV contributions at age 60 and before retirement
        /// back into the scenario results. person and fall must be the calculator's own copy, and
        /// person must be the copy of the compared person, or the run does not see the inputs. The
        /// krankenversicherung parameter is not read here.
        /// </summary>
        private void BerechnenSzenario(PKVvsGKVEingabenSzenario personSzenario, PKVvsGKVErgebnisseSzenario ergebnisSzenario, Fall fall, Erwachsener person, eKrankenversicherung krankenversicherung, int szenarioNummer)
        {
            // PKV and Beihilfe both take the private branch. Every other type takes the statutory
            // branch, which sets the statutory type from the scenario inputs.
            if (KrankenversicherungConverter.ISPKVOrBeihilfe(personSzenario.Krankenversicherung))
            {
                ergebnisSzenario.ZeigePKVEingaben = eVisibility.Visible;
                ergebnisSzenario.ZeigeGKVEingaben = eVisibility.Collapsed;
                // These labels are reused in the difference texts, the Vorteil fields and the
                // chart axis, so they must be set before Berechnen builds those texts.
                ergebnisSzenario.Beschriftung = "Szenario " + szenarioNummer + ": PKV-Versichert";
                ergebnisSzenario.BeschriftungKurz = "PKV";

                // The growth rate is set on the calculator's copied case, so it holds only for
                // this and later runs on the same calculator. The scenario 2 run keeps it unless
                // it sets its own.
                _rechner.Fall.PKV_Steigerung = personSzenario.PKV_Steigerung;

                //Einstellung PKV-Beiträge                

                person.Krankenversicherung.SteuerfreierArbeitgeberAnteil = personSzenario.SteuerfreierArbeitgeberAnteil;
                person.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Privat;
                person.Krankenversicherung.PKV_BeitragBasisleistungen = personSzenario.PKVHeute.PKV_BeitragBasisleistungen;
                person.Krankenversicherung.PKV_BeitragKomfortleistungen = personSzenario.PKVHeute.PKV_BeitragKomfortleistungen;
                person.Krankenversicherung.PKV_BeitragPflege = personSzenario.PKVHeute.PKV_BeitragPflege;

                _rechner.Fall.PKV_SteigerungImRuhestand = personSzenario.PKV_SteigerungImRuhestand;

                person.KrankenversicherungImRuhestand.SteuerfreierArbeitgeberAnteil = personSzenario.SteuerfreierArbeitgeberAnteil;
                person.KrankenversicherungImRuhestand.Versicherungstyp = eKrankenversicherung.Privat;
                person.KrankenversicherungImRuhestand.PKV_BeitragBasisleistungen = personSzenario.PKVRuhestand.PKV_BeitragBasisleistungen;
                person.KrankenversicherungImRuhestand.PKV_BeitragKomfortleistungen = personSzenario.PKVRuhestand.PKV_BeitragKomfortleistungen;
                person.KrankenversicherungImRuhestand.PKV_BeitragPflege = personSzenario.PKVRuhestand.PKV_BeitragPflege;

                // Applies the contributions for the client and, in a two-person case, also for the
                // partner. Both run on the copied case, whichever person is being compared.
                PKVBeitragsHelper.SetzePKVBeitraege(fall, eZuordnung.Kunde);

                if (fall.AnzahlPersonen == 2)
                {
                    PKVBeitragsHelper.SetzePKVBeitraege(fall, eZuordnung.Partner);
                }

                // The run must finish before the age-60 and pre-retirement figures below are read,
                // because they come from the retirement insurance results that this run fills.
                _rechner.Berechnen();

                ergebnisSzenario.PKV_BeitragBasisleistungen_Alter_60 = person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragBasisleistungen_Alter_60;
                ergebnisSzenario.PKV_BeitragKomfortleistungen_Alter_60 = person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKomfortleistungen_Alter_60;
                ergebnisSzenario.PKV_BeitragKVGesamt_Alter_60 = person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKVGesamt_Alter_60;
                ergebnisSzenario.PKV_BeitragPflege_Alter_60 = person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragPflege_Alter_60;
                ergebnisSzenario.ZeigeBeitragAlter60 = person.KrankenversicherungImRuhestand.Ergebnisse.ZeigeBeitragAlter60;
                ergebnisSzenario.PKV_BeitragBasisleistungen_vor_Ruhestand = person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragBasisleistungen_vor_Ruhestand;
                ergebnisSzenario.PKV_BeitragKomfortleistungen_vor_Ruhestand = person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKomfortleistungen_vor_Ruhestand;
                ergebnisSzenario.PKV_BeitragKVGesamt_vor_Ruhestand = person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKVGesamt_vor_Ruhestand;
                ergebnisSzenario.PKV_BeitragPflege_vor_Ruhestand = person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragPflege_vor_Ruhestand;
            }
            else
            {
                ergebnisSzenario.ZeigePKVEingaben = eVisibility.Collapsed;
                ergebnisSzenario.ZeigeGKVEingaben = eVisibility.Visible;
                ergebnisSzenario.Beschriftung = "Szenario " + szenarioNummer + ": GKV-Versichert";
                ergebnisSzenario.BeschriftungKurz = "GKV";

                // Projects the additional contribution to retirement with compound growth over the
                // whole years until pension start. Example: 100 with 2 percent growth over 10
                // years gives 100 × 1.02^10, about 121.90.
                ergebnisSzenario.GKV_BeitragZV_vor_Ruhestand = personSzenario.GKV_Zusatzbeitrag * Math.Pow(1 + (personSzenario.GKV_Zusatzbeitrag_Steigerung * 0.01), person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.Jahre);

                person.Krankenversicherung.SteuerfreierArbeitgeberAnteil = personSzenario.SteuerfreierArbeitgeberAnteil;

                _rechner.Fall.GKV_Zusatzbeitrag_Steigerung = personSzenario.GKV_Zusatzbeitrag_Steigerung;

                person.Krankenversicherung.Versicherungstyp = personSzenario.GKV_Krankenversicherung;
                person.Krankenversicherung.GKV_Zusatzbeitrag = personSzenario.GKV_Zusatzbeitrag;
                person.Krankenversicherung.GKV_ZusatzbeitragProzent = personSzenario.GKV_ZusatzbeitragProzent;
                // Switched off for both the working and the retirement insurance, for each
                // statutory scenario run.
                person.Krankenversicherung.Ergebnisse.KinderlosAb23Enabled = false;

                person.KrankenversicherungImRuhestand.SteuerfreierArbeitgeberAnteil = personSzenario.SteuerfreierArbeitgeberAnteil;
                person.KrankenversicherungImRuhestand.Versicherungstyp = personSzenario.GKV_KrankenversicherungRuhestand;
                person.KrankenversicherungImRuhestand.GKV_Zusatzbeitrag = personSzenario.GKV_ZusatzbeitragRuhestand;
                person.KrankenversicherungImRuhestand.GKV_ZusatzbeitragProzent = personSzenario.GKV_ZusatzbeitragProzentRuhestand;
                person.KrankenversicherungImRuhestand.Ergebnisse.KinderlosAb23Enabled = false;

                // The person's own Berechnung runs before the calculator, in this order.
                person.Berechnung();

                _rechner.Berechnen();
            }
        }

        /// <summary>
        /// Runs the whole comparison and replaces all of Ergebnisse: baseline run, year list, both
        /// scenarios, yearly differences, first and last year, Vorteil texts, Fazit texts, charts,
        /// the selected year's GP and the error list. The steps depend on each other in this order.
        /// Scenario 1 must be fully read out before scenario 2 reruns the calculator, and the
        /// charts need ErstesJahr and the year list.
        /// </summary>
        public void Berechnen()
        {
            eKrankenversicherung krankenversicherung = eKrankenversicherung.Pflicht;

            //Kopie vom Fall machen
            Fall kopie = _fall.DeepCopy();

            //Parameter am Rechner vorbereiten
            kopie.EingabenRuhestandsplanung.RenditeAuszahlungsphase = 0;
            // The calculator gets the copy with the payout-phase return set to zero, so everything
            // written below changes only the copy.
            _rechner = new InvestitionsRechner.InvestitionsRechner(kopie);

            // person belongs to the copy and is overwritten for every run. originalPerson is the
            // original person and is only read for inputs.
            Erwachsener person = (_fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde) ? _rechner.Fall.Kunde : _rechner.Fall.Partner;
            Erwachsener originalPerson = _fall.GetPersonFromZuordnung();

            // Employees and GGF get Freiwillig here. Every other occupational group keeps Pflicht.
            if (BerufsgruppeConverter.isAN(originalPerson.Berufsgruppe) || BerufsgruppeConverter.isGGF(originalPerson.Berufsgruppe))
            {
                krankenversicherung = eKrankenversicherung.Freiwillig;
            }

            Ergebnisse.Summe.Clear();
            Ergebnisse.Jahre.Clear();

            // Baseline run: private insurance with all premiums and their growth at zero. Its
            // yearly tax becomes SteuernOhneKV, the reference for each scenario's tax advantage.
            _rechner.Fall.PKV_Steigerung = 0;

            person.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Privat;
            person.Krankenversicherung.PKV_BeitragBasisleistungen = 0;
            person.Krankenversicherung.PKV_BeitragKomfortleistungen = 0;
            person.Krankenversicherung.PKV_BeitragPflege = 0;
            person.Krankenversicherung.SteuerfreierArbeitgeberAnteil = originalPerson.Krankenversicherung.SteuerfreierArbeitgeberAnteil;

            _rechner.Fall.PKV_SteigerungImRuhestand = 0;
            person.KrankenversicherungImRuhestand.Versicherungstyp = eKrankenversicherung.Privat;
            person.KrankenversicherungImRuhestand.PKV_BeitragBasisleistungen = 0;
            person.KrankenversicherungImRuhestand.PKV_BeitragKomfortleistungen = 0;
            person.KrankenversicherungImRuhestand.PKV_BeitragPflege = 0;
            person.KrankenversicherungImRuhestand.SteuerfreierArbeitgeberAnteil = originalPerson.KrankenversicherungImRuhestand.SteuerfreierArbeitgeberAnteil;

            _rechner.Berechnen();

            // The label uses the first and last year of the baseline run, which can differ from
            // the ErstesJahr and LetztesJahr set further down.
            Ergebnisse.BeschriftungGesamtlaufzeit = "Netto-Vorteil gesamt (" + _rechner.Ergebnis.ErstesJahr + " bis " + _rechner.Ergebnis.LetztesJahr + ")";

            //erste Berechnung
            for (int i = 0; i < _rechner.Ergebnis.Jahre.Count; i++)
            {
                PKVvsGKVVergleichJahr pkvvsGKVVerlgleich = new PKVvsGKVVergleichJahr()
                {
                    Jahr = _rechner.Ergebnis.Jahre[i].Jahr,
                    SteuernOhneKV = _rechner.Ergebnis.Jahre[i].SummeSteuernJahr
                };

                // Colours years by phase. Working years before the desired pension start alternate
                // between two colours by index parity, the pension start year gets its own colour,
                // and later years alternate between the two payout colours.
                if (pkvvsGKVVerlgleich.Jahr < person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year)
                {
                    if (i % 2 == 0)
                    {
                        pkvvsGKVVerlgleich.Farbe = fpColors.Ansparphase1;
                    }
                    else
                    {
                        pkvvsGKVVerlgleich.Farbe = fpColors.Ansparphase2;
                    }
                }
                else if (pkvvsGKVVerlgleich.Jahr == person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year)
                {
                    pkvvsGKVVerlgleich.Farbe = fpColors.RuhestandsbeginnJahr;
                }
                else
                {
                    if (i % 2 == 0)
                    {
                        pkvvsGKVVerlgleich.Farbe = fpColors.Verrentungsphase1;
                    }
                    else
                    {
                        pkvvsGKVVerlgleich.Farbe = fpColors.Verrentungsphase2;
                    }
                }

                // In a two-person case the list stops after the compared person's calculation end
                // year. Because of the break, no later year is added even if the calculator runs
                // longer.
                if (_fall.AnzahlPersonen == 2)
                {
                    if (_fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde)
                    {
                        if (pkvvsGKVVerlgleich.Jahr > _fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year)
                            break;
                    }
                    else
                    {
                        if (pkvvsGKVVerlgleich.Jahr > _fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year)
                            break;
                    }
                }

                Ergebnisse.Jahre.Add(pkvvsGKVVerlgleich);
            }

            // Scenario 1 is computed and read out into the year list before scenario 2 changes the
            // inputs and reruns the calculator.
            BerechnenSzenario(originalPerson.PKVvsGKVEingaben.Szenario1, Ergebnisse.Szenario1, kopie, person, krankenversicherung, 1);

            // The smaller of the calculator's year count and the compared year count. This keeps
            // index j valid in both lists during both scenario passes. Example: 40 calculated
            // years with a cutoff after 30 gives 30.
            int anzahlJahrePKV = _rechner.Ergebnis.Jahre.Count;

            if (Ergebnisse.Jahre.Count < anzahlJahrePKV)
                anzahlJahrePKV = Ergebnisse.Jahre.Count;

            BerechnenSzenarioPauschal(anzahlJahrePKV, 1);

            BerechnenSzenario(originalPerson.PKVvsGKVEingaben.Szenario2, Ergebnisse.Szenario2, kopie, person, krankenversicherung, 2);
            BerechnenSzenarioPauschal(anzahlJahrePKV, 2);

            foreach (PKVvsGKVVergleichJahr pkvvsGKVVerlgleich in Ergebnisse.Jahre)
            {
                // A positive difference favours scenario 2 and a negative one favours scenario 1.
                // Example: net incomes of 30000 and 31200 give +1200.
                pkvvsGKVVerlgleich.Differenz = pkvvsGKVVerlgleich.Szenario2.Netto - pkvvsGKVVerlgleich.Szenario1.Netto;
                pkvvsGKVVerlgleich.Szenario2.CopyValuesFromGP();

                // When scenario 1 is ahead, its advantage goes into the GKV-named fields and the
                // PKV-named fields stay empty. Otherwise the reverse happens, and a difference of
                // exactly zero counts for scenario 2.
                if (pkvvsGKVVerlgleich.Differenz < 0)
                {
                    pkvvsGKVVerlgleich.DifferenzBeschriftung = "Netto-Vorteil " + Ergebnisse.Szenario1.Beschriftung;
                    pkvvsGKVVerlgleich.DifferenzGKV = "+ " + (Math.Abs(pkvvsGKVVerlgleich.Differenz).toEuroString());
                    pkvvsGKVVerlgleich.DifferenzGKVMonatlich = "+ " + (Math.Abs(pkvvsGKVVerlgleich.Differenz / 12).toEuroString());
                    pkvvsGKVVerlgleich.DifferenzPKV = string.Empty;
                    pkvvsGKVVerlgleich.DifferenzPKVMonatlich = string.Empty;
                }
                else
                {
                    pkvvsGKVVerlgleich.DifferenzBeschriftung = "Netto-Vorteil " + Ergebnisse.Szenario2.Beschriftung;
                    pkvvsGKVVerlgleich.DifferenzGKV = string.Empty;
                    pkvvsGKVVerlgleich.DifferenzGKVMonatlich = string.Empty;
                    pkvvsGKVVerlgleich.DifferenzPKV = "+ " + (Math.Abs(pkvvsGKVVerlgleich.Differenz).toEuroString());
                    pkvvsGKVVerlgleich.DifferenzPKVMonatlich = "+ " + (Math.Abs(pkvvsGKVVerlgleich.Differenz / 12).toEuroString());
                }

                // Every compared year is also added to Summe, whose Differenz is read below as the
                // total over the period.
                Ergebnisse.Summe.Add(pkvvsGKVVerlgleich);
            }

            //Jahre raus löschen die ein ergebnis von null haben
            for (int i = _rechner.Ergebnis.Jahre.Count - 1; i >= 0; i--)
            {
                // Walks backwards so that RemoveAt does not shift entries that have not been
                // checked yet. It removes calculator years with a zero difference, and the first
                // remaining one supplies ErstesJahr.
                if (_rechner.Ergebnis.Jahre[i].Differenz == 0)
                {
                    _rechner.Ergebnis.Jahre.RemoveAt(i);
                }
            }

            // With no calculator year left, both bounds fall back to the forecast year of the
            // case.
            if (_rechner.Ergebnis.Jahre.Count == 0)
            {
                Ergebnisse.ErstesJahr = _fall.Prognosedatum.Year;
                Ergebnisse.LetztesJahr = _fall.Prognosedatum.Year;
            }
            else
            {
                Ergebnisse.ErstesJahr = _rechner.Ergebnis.Jahre[0].Jahr;

                // In a two-person case the last year is the compared person's calculation end
                // year, matching the cutoff used when building the year list.
                if (_fall.AnzahlPersonen == 2)
                {
                    if (_fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde)
                    {
                        Ergebnisse.LetztesJahr = _fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year;
                    }
                    else
                    {
                        Ergebnisse.LetztesJahr = _fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year;
                    }
                }
                else
                {
                    Ergebnisse.LetztesJahr = _rechner.Ergebnis.Jahre[_rechner.Ergebnis.Jahre.Count - 1].Jahr;
                }
            }

            //Vorteil ausrechnen für die Szenarien
            if (Ergebnisse.Summe.Differenz > 0)
            {
                Ergebnisse.Szenario1.Vorteil = string.Empty;
                Ergebnisse.Szenario2.Vorteil = (Ergebnisse.Summe.Differenz).toEuroString();
            }
            else
            {
                Ergebnisse.Szenario1.Vorteil = (Math.Abs(Ergebnisse.Summe.Differenz).toEuroString());
                Ergebnisse.Szenario2.Vorteil = string.Empty;
            }

            //Fazit Ergebnis bauen
            Ergebnisse.Fazit = "Dem Vergleich liegen folgende Annahmen zu Grunde:\r\n\r\n- Bruttoeinkünfte gem. aller Eingaben inkl. Renten und Vorsorgen\r\n";
            // A zero inflation rate means the text names today's tax tariff. Any other value is
            // printed as the yearly rate.
            if (_fall.Inflationierung_Steuertabelle == 0)
            {
                Ergebnisse.Fazit += "- heutiger Steuertarif\r\n";
            }
            else
            {
                Ergebnisse.Fazit += "- Inflationierte Steuertarif mit " + (_fall.Inflationierung_Steuertabelle).toProzentString() + " p. a.\r\n";
            }

            Ergebnisse.Fazit += "- Steigerung der Beitragsbemessungsgrenze (Rentenversicherung) von " + (_fall.BBGSteigerung).toProzentString() + " p. a.\r\n";
            Ergebnisse.Fazit += "- Steigerung der Beitragsbemessungsgrenze (GKV) von " + (_fall.BBGSteigerungKV).toProzentString() + " p. a.\r\n";

            if (_fall.GKVSteigerungDurchschnittlicherZusatzbeitrag > 0)
            {
                Ergebnisse.Fazit += "- Steigerung Durchschnittlicher Zusatzbeitragssatz (GKV) von " + (_fall.GKVSteigerungDurchschnittlicherZusatzbeitrag).toProzentString() + " p. a.\r\n";
            }

            // A one-person case names only the client's salary growth. A two-person case names
            // both.
            if (_fall.AnzahlPersonen == 1)
            {
                Ergebnisse.Fazit += "- angenommene Gehaltssteigerung Kunde: " + (_fall.Kunde.Gehaltsangaben.Dynamik).toProzentString() + "\r\n";
            }
            else
            {
                Ergebnisse.Fazit += "- angenommene Gehaltssteigerung Kunde: " + (_fall.Kunde.Gehaltsangaben.Dynamik).toProzentString() + " p. a., Ehepartner: " + (_fall.Partner.Gehaltsangaben.Dynamik).toProzentString() + " p. a.\r\n";
            }

            Ergebnisse.Fazit += "- Günstigerprüfung in jedem Jahr gem. aller erfassten Einkünfte und KV/Plfege-Beiträge\r\n";

            // A total of zero or less is credited to scenario 1 in this sentence.
            if (Ergebnisse.Summe.Differenz > 0)
            {
                Ergebnisse.Fazit += "\r\nUnter den gegebenen Annahmen ergibt sich ein Gesamtvorteil zugunsten der Szenario 2 von " + (Math.Abs(Ergebnisse.Summe.Differenz).toEuroString()) + " in 65 Jahren. ";
            }
            else
            {
                Ergebnisse.Fazit += "\r\nUnter den gegebenen Annahmen ergibt sich ein Gesamtvorteil zugunsten der Szenario 1 von " + (Math.Abs(Ergebnisse.Summe.Differenz).toEuroString()) + " in 65 Jahren. ";
            }

            Ergebnisse.Fazit += "Beim aufgeführten Vergleich handelt es sich um einen reinen rechnerischen Vergleich, ohne der Berücksichtigung von ggf. besseren Leistungen in der PKV, wie z .B. Zahnersatz, Chefarztbehandlung, 1-Bett-Zimmer, Brillenersatz, etc…";

            // The second summary needs at least one compared year, because it reads the first
            // year's sign and a year by index.
            if (Ergebnisse.Jahre.Count > 0)
            {
                Ergebnisse.Fazit2 = "Gemäß den Annahmen ergibt sich ein Vorteil zugunsten ";

                int besterVorteil = Ergebnisse.Jahre.Count - 1;

                // besterVorteil becomes the index of the last year before the sign turns against
                // the scenario favoured in the first year. If the sign never turns, the index stays
                // at the last compared year. Differences of +200, +50 and -30 name the second
                // year. A first year with a difference of zero counts for scenario 1.
                if (Ergebnisse.Jahre[0].Differenz > 0)
                {
                    Ergebnisse.Fazit2 += "Szenario 2";

                    for (int i = 1; i < Ergebnisse.Jahre.Count; i++)
                    {
                        if (Ergebnisse.Jahre[i].Differenz < 0)
                        {
                            besterVorteil = i - 1;
                            break;
                        }
                    }
                }
                else
                {
                    Ergebnisse.Fazit2 += "Szenario 1";

                    for (int i = 1; i < Ergebnisse.Jahre.Count; i++)
                    {
                        if (Ergebnisse.Jahre[i].Differenz > 0)
                        {
                            besterVorteil = i - 1;
                            break;
                        }
                    }
                }

                Ergebnisse.Fazit2 += " bis zum Jahr " + Ergebnisse.Jahre[besterVorteil].Jahr + ".";
                // The period total is printed as an absolute amount. The sentence that follows
                // names the scenario from its sign.
                Ergebnisse.Fazit2 += " Über den Betrachtungszeitraum ergibt sich ein Vorteil von " + Math.Abs(Ergebnisse.Summe.Differenz).toEuroString() + " zugunsten ";

                // Only a negative total names scenario 1 here. A total of exactly zero names
                // scenario 2 in this sentence, while the Fazit text above names scenario 1 for
                // zero.
                if (Ergebnisse.Summe.Differenz < 0)
                {
                    Ergebnisse.Fazit2 += "Szenario 1.";
                }
                else
                {
                    Ergebnisse.Fazit2 += "Szenario 2.";
                }
            }
            else
            {
                Ergebnisse.Fazit2 = string.Empty;
            }

            // Must run before Jahr_aus_Fall_holen_und_ermitteln, because it sets Ergebnisse.Jahr,
            // which that method reads.
            ErstelleChartDaten();

            Jahr_aus_Fall_holen_und_ermitteln();

            // The error list is rebuilt last, from the original case.
            CheckFehler(_fall, Ergebnisse.FehlerListe);
        }

        /// <summary>
        /// Diese Funktion bedient sich aus der Tabelle Ergebnisse.Jahre (die alle Jahre beinhaltet) mit dem in den Eingabenen der Kunden ausgewählten Jahr.
        /// Der vergleich Ergebnisse.Jahr ist ein Zeiger auf der von der Liste Ergebnisse.Jahre.
        /// </summary>
        private void Jahr_aus_Fall_holen_und_ermitteln()
        {
            // Shows the selected year's stored GP copies of both scenarios as the scenario-level
            // GP. Ergebnisse.Jahr must already be set by ErstelleChartDaten.
            Ergebnisse.Szenario1.GP = Ergebnisse.Jahr.Szenario1.GP;
            Ergebnisse.Szenario2.GP = Ergebnisse.Jahr.Szenario2.GP;
        }

        /// <summary>
        /// Diese Funktion Nutzt die Daten von Ergebnisse.Jahr um ein Globales ChartItem zu bauen
        /// </summary>
        public void ErstelleChartDaten()
        {
            int relativeOffsetJahr = 0;
            PKVvsGKVEingaben pkvGkvEingaben = _fall.Kunde.PKVvsGKVEingaben;
            if (Zuordnung == eZuordnung.Partner)
            {
                pkvGkvEingaben = _fall.Partner.PKVvsGKVEingaben;
            }

            // Maps the selected calendar year to an index in the year list and clamps it to the
            // list bounds. Example: ErstesJahr Y with Y+3 selected gives index 3, but with only
            // two years the index becomes 1, and a year before Y gives 0.
            relativeOffsetJahr = pkvGkvEingaben.AusgewaehltesJahr - Ergebnisse.ErstesJahr;

            if (relativeOffsetJahr < 0)
            {
                relativeOffsetJahr = 0;
            }
            else if (relativeOffsetJahr >= Ergebnisse.Jahre.Count)
            {
                relativeOffsetJahr = Math.Max(Ergebnisse.Jahre.Count - 1, 0);
            }


            // With no compared years, a blank year is added to the list so that Ergebnisse.Jahr
            // always points at an entry. That blank year stays in Ergebnisse.Jahre.
            if (Ergebnisse.Jahre.Count == 0)
            {
                Ergebnisse.Jahre.Add(new PKVvsGKVVergleichJahr());
            }

            Ergebnisse.Jahr = Ergebnisse.Jahre[relativeOffsetJahr];

            Erwachsener person = (_fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde) ? _fall.Kunde : _fall.Partner;

            string strNameForGreen = "";

            // The green bar's label follows the selected year's phase relative to the person's
            // desired pension start year: before it, in it, or after it.
            if (Ergebnisse.Jahr.Jahr < person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year)
            {
                strNameForGreen = "Arbeitgeranteil";
            }
            else if (Ergebnisse.Jahr.Jahr == person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year)
            {
                strNameForGreen = "Arbeitgeranteil / Zuschuss";
            }
            else
            {
                strNameForGreen = "Zuschuss";
            }

            // Three stacked series, each with one value per scenario: the after-tax own share, the
            // tax saving and the employer subsidy, all monthly for the selected year.
            BarSequence Beitragsanteil = new BarSequence("Eigenanteil", BarSequence.eBarSequenceOnlineColor.red);
            BarSequence Steuervorteil = new BarSequence("Steuerersparnisse", BarSequence.eBarSequenceOnlineColor.yellow);
            BarSequence Beitragszuschuss = new BarSequence(strNameForGreen, BarSequence.eBarSequenceOnlineColor.green);

            XAxisTextSequence xAxis = new XAxisTextSequence();

            xAxis.Add(Ergebnisse.Szenario1.Beschriftung);
            Beitragsanteil.Add(Ergebnisse.Jahr.Szenario1.NettoaufwandMonatlich, Ergebnisse.Jahr.Szenario1.NettoaufwandMonatlich.toEuroString(), "Eigenanteil zur " + Ergebnisse.Szenario1.BeschriftungKurz + " in " + pkvGkvEingaben.AusgewaehltesJahr.ToString() + ": " + Ergebnisse.Jahr.Szenario1.NettoaufwandMonatlich.toEuroString(), false);
            Steuervorteil.Add(Ergebnisse.Jahr.Szenario1.SteuerVorteilMonatlich, Ergebnisse.Jahr.Szenario1.SteuerVorteilMonatlich.toEuroString(), "Steuervorteil aus " + Ergebnisse.Szenario1.BeschriftungKurz + "  in " + pkvGkvEingaben.AusgewaehltesJahr.ToString() + ": " + Ergebnisse.Jahr.Szenario1.SteuerVorteilMonatlich.toEuroString(), false);
            Beitragszuschuss.Add(Ergebnisse.Jahr.Szenario1.AGZuschussMonatlich, Ergebnisse.Jahr.Szenario1.AGZuschussMonatlich.toEuroString(), "Zuschuss zur " + Ergebnisse.Szenario1.BeschriftungKurz + "  in " + pkvGkvEingaben.AusgewaehltesJahr.ToString() + ": " + Ergebnisse.Jahr.Szenario1.AGZuschussMonatlich.toEuroString(), false);

            xAxis.Add(Ergebnisse.Szenario2.Beschriftung);
            Beitragsanteil.Add(Ergebnisse.Jahr.Szenario2.NettoaufwandMonatlich, Ergebnisse.Jahr.Szenario2.NettoaufwandMonatlich.toEuroString(), "Eigenanteil zur " + Ergebnisse.Szenario2.BeschriftungKurz + " in " + pkvGkvEingaben.AusgewaehltesJahr.ToString() + ": " + Ergebnisse.Jahr.Szenario2.NettoaufwandMonatlich.toEuroString(), false);
            Steuervorteil.Add(Ergebnisse.Jahr.Szenario2.SteuerVorteilMonatlich, Ergebnisse.Jahr.Szenario2.SteuerVorteilMonatlich.toEuroString(), "Steuervorteil aus " + Ergebnisse.Szenario2.BeschriftungKurz + "  in " + pkvGkvEingaben.AusgewaehltesJahr.ToString() + ": " + Ergebnisse.Jahr.Szenario2.SteuerVorteilMonatlich.toEuroString(), false);
            Beitragszuschuss.Add(Ergebnisse.Jahr.Szenario2.AGZuschussMonatlich, Ergebnisse.Jahr.Szenario2.AGZuschussMonatlich.toEuroString(), "Zuschuss zur " + Ergebnisse.Szenario2.BeschriftungKurz + "  in " + pkvGkvEingaben.AusgewaehltesJahr.ToString() + ": " + Ergebnisse.Jahr.Szenario2.AGZuschussMonatlich.toEuroString(), false);

            BarChartDescription einzelDarstellung = new BarChartDescription();
            einzelDarstellung.Add(Beitragsanteil);
            einzelDarstellung.Add(Steuervorteil);
            einzelDarstellung.Add(Beitragszuschuss);
            einzelDarstellung.Add(xAxis);

            einzelDarstellung.RemoveEmptyStuff();
            einzelDarstellung.CalculateVerticalValuesList();

            // The totals are shown above the bars.
            einzelDarstellung.zeigeGesammtsummen = true;

            Ergebnisse.ChartAufteilung = einzelDarstellung;

            BarChartDescription verlaufDarstellung = new BarChartDescription();

            // DarstellungGrafik picks the course chart's content: the full yearly contribution
            // (employee plus employer) per scenario, or otherwise each scenario's net income.
            if (pkvGkvEingaben.DarstellungGrafik)
            {
                BarSequence sequenceSzenario1 = new BarSequence("Beitrag Szenario 1 (AN + AG)", BarSequence.eBarSequenceOnlineColor.blue);
                BarSequence sequenceSzenario2 = new BarSequence("Beitrag Szenario 2 (AN + AG)", BarSequence.eBarSequenceOnlineColor.red);
                XAxisTextSequence xAxisTextSequence = new XAxisTextSequence();

                for (int i = 0; i < Ergebnisse.Jahre.Count; i++)
                {
                    // Only years at even indices get an axis label. The others get an empty label,
                    // which keeps one axis entry per bar.
                    if (i % 2 == 0)
                    {
                        xAxisTextSequence.Add(Ergebnisse.Jahre[i].Jahr.ToString());
                    }
                    else
                    {
                        xAxisTextSequence.Add(string.Empty);
                    }

                    sequenceSzenario1.Add(Ergebnisse.Jahre[i].Szenario1.Beitrag);
                    sequenceSzenario2.Add(Ergebnisse.Jahre[i].Szenario2.Beitrag);
                }

                verlaufDarstellung.Add(xAxisTextSequence);
                verlaufDarstellung.Add(sequenceSzenario1);
                verlaufDarstellung.Add(sequenceSzenario2);
            }
            else
            {
                BarSequence sequenceSzenario1 = new BarSequence("Nettoeinkommen Szenario 1 (AN + AG)", BarSequence.eBarSequenceOnlineColor.blue);
                BarSequence sequenceSzenario2 = new BarSequence("Nettoeinkommen Szenario 2 (AN + AG)", BarSequence.eBarSequenceOnlineColor.red);
                XAxisTextSequence xAxisTextSequence = new XAxisTextSequence();

                for (int i = 0; i < Ergebnisse.Jahre.Count; i++)
                {
                    if (i % 2 == 0)
                    {
                        xAxisTextSequence.Add(Ergebnisse.Jahre[i].Jahr.ToString());
                    }
                    else
                    {
                        xAxisTextSequence.Add(string.Empty);
                    }

                    sequenceSzenario1.Add(Ergebnisse.Jahre[i].Szenario1.Netto);
                    sequenceSzenario2.Add(Ergebnisse.Jahre[i].Szenario2.Netto);
                }

                verlaufDarstellung.Add(xAxisTextSequence);
                verlaufDarstellung.Add(sequenceSzenario1);
                verlaufDarstellung.Add(sequenceSzenario2);
            }

            verlaufDarstellung.RemoveEmptyStuff();

            verlaufDarstellung.CalculateVerticalValuesList();
            Ergebnisse.ChartVerlauf = verlaufDarstellung;
        }

        /// <summary>
        /// Exportiert den Jahresvergleich in eine Excel-Datei
        /// </summary>
        /// <param name="filename">Pfad der Excel-Datei</param>
        public void ExportToExcel(string filename)
        {
            List<FipoDataTable> tables = new List<FipoDataTable>(25);

            FipoDataTable ergebnis = new FipoDataTable();
            ergebnis.TableName = "Vergleich";
            ergebnis.Rows.Add(new string[] { "Jahr",
                                             "Summe der Einkünfte",
                                             "Szenario 1 Summe An + AG",
                                             "Szenario 1 Zuschuss AG",
                                             "Szenario 1 nettoeinkommen Gesamt",
                                             "Szenario 2 Summe An + AG",
                                             "Szenario 2 Zuschuss AG",
                                             "Szenario 2 nettoeinkommen Gesamt",
                                             "Differenz"});


            foreach (PKVvsGKVVergleichJahr jahr in Ergebnisse.Jahre)
            {
                ergebnis.Rows.Add(new string[] { jahr.Jahr.ToString(),
                                                 jahr.SummeDerEinkuenfte.toEuroString(),
                                                 jahr.Szenario1.Beitrag.toEuroString(),
                                                 jahr.Szenario1.AGZuschuss.toEuroString(),
                                                 jahr.Szenario1.Netto.toEuroString(),
                                                 jahr.Szenario2.Beitrag.toEuroString(),
                                                 jahr.Szenario2.AGZuschuss.toEuroString(),
                                                 jahr.Szenario2.Netto.toEuroString(),
                                                 jahr.Differenz.toEuroString()});
            }

            tables.Add(ergebnis);

            ExcelHelper.ExportDataTableToWorksheet(tables, filename);
        }

        /// <summary>
        /// Copies the pre-retirement PKV contributions computed by the last run into the scenario's
        /// retirement inputs, so the next Berechnen starts retirement from them. These figures are
        /// filled only by a run that took the PKV branch for this scenario.
        /// </summary>
        public void LetzteBeitraegeRuhestandUebernehmen(PKVvsGKVEingabenSzenario personSzenario, PKVvsGKVErgebnisseSzenario ergebnisSzenario)
        {
            personSzenario.PKVRuhestand.PKV_BeitragBasisleistungen = ergebnisSzenario.PKV_BeitragBasisleistungen_vor_Ruhestand;
            personSzenario.PKVRuhestand.PKV_BeitragKomfortleistungen = ergebnisSzenario.PKV_BeitragKomfortleistungen_vor_Ruhestand;
            personSzenario.PKVRuhestand.PKV_BeitragPflege = ergebnisSzenario.PKV_BeitragPflege_vor_Ruhestand;
        }

        /// <summary>
        /// Clears the list and refills it. General checks run for the client, and also for the
        /// partner when the marital status counts two persons. The two scenario checks then run for
        /// the person chosen by the Zuordnung, on sub-tabs 2 and 3.
        /// </summary>
        private void CheckFehler(Fall fall, List<SidebarItemFehler> sidebarItemFehler)
        {
            sidebarItemFehler.Clear();

            FehlerHelper.FehlerHelper helper = new FehlerHelper.FehlerHelper(fall);

            helper.CheckFehlerPerson(eZuordnung.Kunde, sidebarItemFehler, "Analyse", "Persönliche Daten");

            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                helper.CheckFehlerPerson(eZuordnung.Partner, sidebarItemFehler, "Analyse", "Persönliche Daten");
            }

            helper.CheckFehlerEinkommen(eZuordnung.Kunde, sidebarItemFehler, "Analyse", "Einkommensdaten", true);

            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                helper.CheckFehlerEinkommen(eZuordnung.Partner, sidebarItemFehler, "Analyse", "Einkommensdaten", true);
            }

            helper.CheckFehlerKV(eZuordnung.Kunde, sidebarItemFehler, "Analyse", "Krankenversicherung", 1, 1, true);

            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                helper.CheckFehlerKV(eZuordnung.Partner, sidebarItemFehler, "Analyse", "Krankenversicherung", 1, 1, true);
            }

            helper.CheckFehlerKVRuhestand(eZuordnung.Kunde, sidebarItemFehler, "Datenerfassung", "Ruhestandsvorgaben Krankenversicherung", 1, 1);

            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                helper.CheckFehlerKVRuhestand(eZuordnung.Partner, sidebarItemFehler, "Datenerfassung", "Ruhestandsvorgaben Krankenversicherung", 1, 1);
            }

            // The scenario inputs checked below come from the original case's compared person, not
            // from the calculation copy.
            Erwachsener person = _fall.GetPersonFromZuordnung();

            // PKV Szenario 1 prüfen
            ProberePKVBasisdatenEin(person.PKVvsGKVEingaben.Szenario1, 2, ref sidebarItemFehler);

            ProberePKVBasisdatenEin(person.PKVvsGKVEingaben.Szenario2, 3, ref sidebarItemFehler);
        }

        /// <summary>
        /// Adds one error entry for each required contribution still at zero. PKV and Beihilfe
        /// scenarios check three current amounts and two retirement amounts, and statutory
        /// scenarios check only the additional contribution percentage. Any other insurance type
        /// adds nothing. All entries point to tab 1 and the given sub-tab.
        /// </summary>
        private static void ProberePKVBasisdatenEin(PKVvsGKVEingabenSzenario szenario, int subtab, ref List<SidebarItemFehler> sidebarItemFehler)
        {
            if (KrankenversicherungConverter.ISPKVOrBeihilfe(szenario.Krankenversicherung))
            {
                if (szenario.PKVHeute.PKV_BeitragBasisleistungen == 0)
                {
                    sidebarItemFehler.Add(new SidebarItemFehler() { Tab = 1, SubTab = subtab, TabName = "Datenerfassung", Rahmen = "Vorgaben PKV", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Beitrag für die PKV-Basis-Leistungen erfasst!" });
                }

                if (szenario.PKVHeute.PKV_BeitragKomfortleistungen == 0)
                {
                    sidebarItemFehler.Add(new SidebarItemFehler() { Tab = 1, SubTab = subtab, TabName = "Datenerfassung", Rahmen = "Vorgaben PKV", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Beitrag für die PKV-Komfort-Leistungen erfasst!" });
                }

                if (szenario.PKVHeute.PKV_BeitragPflege == 0)
                {
                    sidebarItemFehler.Add(new SidebarItemFehler() { Tab = 1, SubTab = subtab, TabName = "Datenerfassung", Rahmen = "Vorgaben PKV", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Beitrag für die PKV-Pflege-Leistungen erfasst!" });
                }

                // The retirement checks reuse the texts of the current-contribution checks, so the
                // two entries can only be told apart by their order. No retirement check covers
                // the comfort contribution.
                if (szenario.PKVRuhestand.PKV_BeitragBasisleistungen == 0)
                {
                    sidebarItemFehler.Add(new SidebarItemFehler() { Tab = 1, SubTab = subtab, TabName = "Datenerfassung", Rahmen = "Vorgaben PKV", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Beitrag für die PKV-Basis-Leistungen erfasst!" });
                }

                if (szenario.PKVRuhestand.PKV_BeitragPflege == 0)
                {
                    sidebarItemFehler.Add(new SidebarItemFehler() { Tab = 1, SubTab = subtab, TabName = "Datenerfassung", Rahmen = "Vorgaben PKV", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Beitrag für die PKV-Pflege-Leistungen erfasst!" });
                }
            }
            else if (KrankenversicherungConverter.ISGKVOrFGKV(szenario.Krankenversicherung))
            {
                if (szenario.GKV_ZusatzbeitragProzent == 0)
                {
                    sidebarItemFehler.Add(new SidebarItemFehler() { Tab = 1, SubTab = subtab, TabName = "Datenerfassung", Rahmen = "Vorgaben GKV", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Beitrag für den Zusatzbeitrag zur GKV erfasst!" });
                }
            }
        }
    }
}
