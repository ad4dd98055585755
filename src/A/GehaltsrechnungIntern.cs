/*
 * Computes a monthly German payroll from the inputs in hrf and writes gross items, net items,
 * taxes, social insurance (SV) contributions, employer costs and the payout into hrg. Berechnen()
 * is the entry point. It sets the RV/KV and AV flags from the occupational group and calls
 * FuelleBrutto, which rebuilds the item lists, runs BerechneBBGZurSV for the bAV contracts and
 * caps the SV bases. It then runs BerechneLohnsteuer for current and other pay,
 * BerechneSVBeitraege for current and one-off pay, and BerechneAGKosten, which calls
 * BerechneGleitzone. The private arrays steuern, svBeitraegeAN and svBeitraegeAG are overwritten
 * by every tax or SV call, so Berechnen copies results out before the next call. BruttoZuNettoZiel
 * calls Berechnen() repeatedly to search for a gross salary.
 */
using A;
using Finanzplaner;
using System;
using System.Linq;

namespace A
{
    /// <summary>
    /// Interne Gehaltsrechnung
    /// </summary>
    internal sealed class GehaltsrechnungIntern
    {
        #region Private Felder

        // Boolean Flags für Krankenversicherungspflicht und Arbeitslosenversicherungspflicht
        private bool rvKvPflichtig = true; // RV und KV pflichtig
        /// <summary>
        /// Berechnen() sets this flag and rvKvPflichtig for every working group before any
        /// calculation reads them, so their initial values matter only until the first run. When
        /// avPflichtig is false, FuelleBrutto zeroes all AV bases and Berechnen sets the current
        /// and one-off AV contributions to 0.
        /// </summary>
        private bool avPflichtig = true; // AV Pflicht
        /// <summary>
        /// Annual KV amount written by BerechneSVBeitraege and read by BerechneAbzugsbetraege for
        /// statutory insured persons, where kvVorsorgeBeitrag plus pvVorsorgeBeitrag replaces the
        /// minimum KV/PV Vorsorge amount when the sum is larger. BerechneLohnsteuer calls
        /// BerechneSVBeitraege right before BerechneAbzugsbetraege, so this value always belongs to
        /// the same annual base as the tax run.
        /// </summary>
        private double kvVorsorgeBeitrag;
        /// <summary>
        /// PV counterpart of kvVorsorgeBeitrag. The transition branch of BerechneSVBeitraege rounds
        /// both values to cents, while the normal branch leaves them unrounded.
        /// </summary>
        private double pvVorsorgeBeitrag;
        /// <summary>
        /// After BerechneLohnsteuer, index 0 holds the annual wage tax while indexes 1 and 2 hold
        /// monthly soli and church tax; Berechnen() divides only index 0 by 12.
        /// </summary>
        private readonly double[] steuern = new double[3]; // Steuern (LSt, SolZ, KiSt)
        /// <summary>
        /// Berechnen copies this snapshot right after the tax run on current pay. The second
        /// BerechneLohnsteuer call for other pay then overwrites steuern, and the tax on other pay
        /// is taken as the difference between the new steuern[0] and this copy.
        /// </summary>
        private readonly double[] steuernLaufend = new double[3]; // Steuern laufender Bezug
        /// <summary>
        /// Annual employee contributions in the order RV, KV, PV, AV. Every BerechneSVBeitraege
        /// call overwrites all four slots. Berechnen divides them by 12 for the monthly result, or
        /// subtracts twelve rounded monthly amounts from them to get the one-off share.
        /// </summary>
        private readonly double[] svBeitraegeAN = new double[4]; // Versicherungen AN (RV, KV, PV, AV)
        /// <summary>
        /// Annual employer contributions in the same slot order as svBeitraegeAN, also overwritten
        /// by each BerechneSVBeitraege call. Unlike the employee slots, these are not floored at 0
        /// at the end of that method.
        /// </summary>
        private readonly double[] svBeitraegeAG = new double[4]; // Versicherungen AG (RV, KV, PV, AV)
        /// <summary>
        /// Set by date in Berechnen() and passed to every bAV gross entry added in BerechneBBGZurSV.
        /// </summary>
        private Finanzplaner.eBezugsart bavBezugsart = Finanzplaner.eBezugsart.J;
        /// <summary>
        /// Berechnen sets this flag before the tax runs. When true, Berechnen zeroes the
        /// current-pay wage tax, soli and church tax, and BerechneAGKosten replaces the computed SV
        /// contributions with the flat minijob amounts.
        /// </summary>
        private bool istMinijob;
        /// <summary>
        /// Berechnen sets this flag from the billing date. When true, a bAV contract deducts only
        /// the AN share from net pay, and BerechneAGKosten adds hrg.bAVBeitragAG to the additional
        /// and the total employer costs. When false, the net deduction covers the AN and AG shares
        /// together.
        /// </summary>
        private bool bavAGBeitragZusaetzlich;
        /// <summary>
        /// Reset to 0 at the start of BerechneBBGZurSV and assigned in the
        /// Direktversicherung_40b_AG branch. BerechneAGKosten adds it to
        /// hrg.ErgebnisseAG.Pauschalsteuer when it is positive.
        /// </summary>
        private double pauschalsteuerBav;
        /// <summary>
        /// Flat employer tax from the active Lohnoptimierungen, already grossed up for soli and, if
        /// applicable, church tax. FuelleBrutto resets and fills it, and BerechneAGKosten adds it
        /// to the flat tax.
        /// </summary>
        private double pauschalsteuerOptimierung;
        /// <summary>
        /// FuelleBrutto copies hrg.ZVK.ZVK_pauschalversteuert into this field, or the value left
        /// after hrg.ZVK.Clear(). BerechneAGKosten charges 20 % flat tax on it, grossed up for soli
        /// and church tax.
        /// </summary>
        private double zvkPauschalversteuert;
        /// <summary>
        /// Callers fill this input set before Berechnen(). The calculation also writes back into
        /// it: it overrides the KV data for a Werkstudent, clears the four Gleitzonen flags for
        /// some groups, and lets BerechneBBGZurSV store capped BeitragAN and BeitragAG values in
        /// hrf.Durchfuehrungswege.
        /// </summary>
        public GehaltsrechnungEingabenIntern hrf;
        /// <summary>
        /// FuelleBrutto clears and rebuilds this result on every Berechnen() run, except for the
        /// non-working groups, where Berechnen only clears it and returns. Callers read the totals
        /// from it afterwards.
        /// </summary>
        public Finanzplaner.Rechner.GehaltsrechnerErgebnis hrg;

        #endregion Private Felder

        #region Internal Konstruktoren und Destruktoren

        /// <summary>
        /// Creates fresh input and result objects. Berechnen() reads hrf and rebuilds hrg on every call,
        /// and the private fields above carry intermediate values between its steps.
        /// </summary>
        public GehaltsrechnungIntern()
        {
            hrf = new GehaltsrechnungEingabenIntern();
            hrg = new Finanzplaner.Rechner.GehaltsrechnerErgebnis();
        }

        #endregion Internal Konstruktoren und Destruktoren

        #region Internal Methoden

        /// <summary>
        /// Berechnung des Pflegeversicherungsbeitragssatzes
        /// </summary>
        /// <param name="evalDate">Evaluationsdatum</param>
        /// <param name="bundesland">Bundesland</param>
        /// <param name="kinderlosenZuschlag">Kinderlosenzuschlag anwenden</param>
        /// <param name="PVAnteil">beitragsanteil</param>
        /// <returns>Pflegeversicherungsbeitragssatz in Prozent</returns>
        public double PflegeversicherungSatz(System.DateTime evalDate, Finanzplaner.eBundesland bundesland, bool kinderlosenZuschlag, Finanzplaner.eBeitragsanteil PVAnteil)
        {
            // The child count comes from hrf.AnzahlKinder, while the kinderlos flag is decided by the
            // caller; both go into the rate.
            return Finanzplaner.Rechengroessen.PV_Satz(evalDate, bundesland, kinderlosenZuschlag, PVAnteil, this.hrf.AnzahlKinder);
        }
        /// <summary>
        /// Bereinigen der Ergebnisse
        /// </summary>
        public void Bereinigen()
        {
            // Clears the result and also the input lists BruttoBezuege, NettoBezuege and Lohnoptimierungen, so bezüge entered
            // earlier are lost too.
            this.hrg.Clear();
            // After this call, a Berechnen() run sees only the fixed fields of hrf and no
            // user-entered gross, net or optimisation items.
            this.hrf.BruttoBezuege.Clear(); //Bruttobezuege.Clear( );
            this.hrf.NettoBezuege.Clear(); //Nettobezuege.Clear( );
            this.hrf.Lohnoptimierungen.Clear();
        }

        /// <summary>
        /// Ermittelt das Bruttogehalt zu einem gewünschten Nettoverdienst
        /// </summary>
        /// <param name="nettoZiel">gewünschter Nettoverdienst</param>
        public void BruttoZuNettoZiel(double nettoZiel)
        {
            // Bisection on the gross pay in hrf.Bruttogehalt. It assumes net pay rises with gross and that
            // the answer lies between 0 and three times the target; otherwise it ends near one of
            // the bounds.
            double untereGrenze = 0;
            // The search assumes the needed gross lies between 0 and three times the target, so a
            // target of 2,000 searches between 0 and 6,000. With a target of 0, both bounds are 0,
            // so one Berechnen() run at gross 0 is made and the width check ends the loop.
            double obereGrenze = nettoZiel * 3;

            // The span is halved on every pass. Starting from 6,000, it drops below 0.001 after 23
            // passes (6,000 / 2^23 ≈ 0.0007), so the break usually ends the loop well before the
            // 50-pass limit.
            for (int schritt = 0; schritt < 50; schritt++)
            {
                // Berechnen() reads hrf.Bruttogehalt, so the midpoint must be written before the call. hrf.Bruttogehalt and hrg
                // keep the values of the last midpoint tried, not of either bound.
                this.hrf.Bruttogehalt = (untereGrenze + obereGrenze) * 0.5;
                Berechnen();

                // Net pay above the target means the midpoint is too high, so the midpoint becomes
                // the new upper bound. Net pay equal to or below the target raises the lower bound
                // instead.
                if (this.hrg.Nettoverdienst > nettoZiel)
                {
                    obereGrenze = (obereGrenze + untereGrenze) * 0.5;
                }
                else
                {
                    untereGrenze = (obereGrenze + untereGrenze) * 0.5;
                }

                // The loop stops once the interval is narrower than a tenth of a cent. The width
                // is checked after the bound update, so at least one Berechnen() run always takes
                // place.
                if (Math.Abs(untereGrenze - obereGrenze) < 0.001)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Summe der aktiven Sonderzahlungen
        /// </summary>
        /// <returns>Summe der Sonderzahlungen</returns>
        public double SummeSonderzahlungen()
        {
            double summe = 0;
            // Counts only active entries taxed as S and insured as E, the same kinds FuelleBrutto
            // uses for the Sonderzahlung. It reads hrg, so it reflects the last Berechnen() run.
            foreach (Finanzplaner.Rechner.BruttoBezugIntern bezug in this.hrg.Bruttobezuege)
            {
                if (bezug.Aktiv)
                {
                    if (bezug.St == eBezugsart.S && bezug.SV == eBezugsart.E)
                    {
                        summe += bezug.Betrag;
                    }
                }
            }
            return summe;
        }

        /// <summary>
        /// Durchführung der Gehaltsrechnung
        /// </summary>
        public void Berechnen()
        {
            // For this case the input KV data is overwritten to private with zero premiums, so no
            // KV/PV contributions arise. The change stays in hrf.Krankenversicherung after the call.
            if (this.hrf.Berufsgruppe == eBerufsgruppe.Student & this.hrf.Werkstudent)
            {
                this.hrf.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Privat;
                this.hrf.Krankenversicherung.PKV_BeitragBasisleistungen = 0;
                this.hrf.Krankenversicherung.PKV_BeitragKomfortleistungen = 0;
                this.hrf.Krankenversicherung.PKV_BeitragPflege = 0;
            }

            // Groups without employment get an empty result and skip every tax and SV step. The
            // private fields keep whatever the previous run left in them, and hrf is not changed.
            if (this.hrf.Berufsgruppe == eBerufsgruppe.Keine || this.hrf.Berufsgruppe == eBerufsgruppe.keineAngabe
                || this.hrf.Berufsgruppe == eBerufsgruppe.Arbeitslos || this.hrf.Berufsgruppe == eBerufsgruppe.HausfrauHausmann || this.hrf.Berufsgruppe == eBerufsgruppe.Schueler)
            {
                hrg.Clear();
                hrg.Bruttobezuege.Clear();
                hrg.Nettobezuege.Clear();
                return;
            }

            // ab 01.07.2013 wird der AG-Beitrag zur bAV zusätzlich gezahlt
            if (this.hrf.Abrechnungsdatum >= new DateTime(2013, 7, 1))
            {
                bavAGBeitragZusaetzlich = true;
                bavBezugsart = eBezugsart.kein;
            }
            else
            {
                bavAGBeitragZusaetzlich = false;
                bavBezugsart = eBezugsart.J;
            }

            // Decides rvKvPflichtig and avPflichtig for this run. The first listed groups are
            // exempt from both. Student, the RV-liable self-employed, Kammerberuf, Auszubildender
            // and Vorstand get fixed or partly input-driven values. Every other group takes both
            // flags straight from hrf.
            switch (this.hrf.Berufsgruppe)
            {
                case eBerufsgruppe.Beirat:
                case eBerufsgruppe.Beamter:
                case eBerufsgruppe.Aufsichtsrat:
                case eBerufsgruppe.Selbstaendiger:
                case eBerufsgruppe.Freiberufler:
                case eBerufsgruppe.Gesellschafter:
                case eBerufsgruppe.Gesellschafter_mit_bAV:
                case eBerufsgruppe.Richter:
                case eBerufsgruppe.Staatsanwalt:
                case eBerufsgruppe.Soldat_auf_Zeit:
                case eBerufsgruppe.Berufssoldat:
                    rvKvPflichtig = false;
                    avPflichtig = false;
                    break;
                case eBerufsgruppe.Student:
                    // Students are always treated as RV/KV-liable here. A Werkstudent is exempt
                    // from AV regardless of hrf.Arbeitslosenversicherungspflichtig, and other
                    // students follow that input.
                    rvKvPflichtig = true;
                    if (this.hrf.Werkstudent)
                    {
                        avPflichtig = false;
                    }
                    else
                    {
                        avPflichtig = this.hrf.Arbeitslosenversicherungspflichtig;
                    }
                    break;
                case eBerufsgruppe.Selbstaendiger_RVPflichtig:
                case eBerufsgruppe.Freiberufler_RVPflichtig:
                    // The RV-liable self-employed are handled through the self-employed RV branch
                    // of BerechneSVBeitraege and never pay AV.
                    rvKvPflichtig = true;
                    avPflichtig = false;
                    break;
                case eBerufsgruppe.Arbeitnehmer_Kammerberuf:
                    // Kammerberuf keeps rvKvPflichtig true so that KV and PV are computed. The RV
                    // checks below exclude this group by name, so its RV results are zeroed and
                    // the Versorgungswerk contribution is charged instead.
                    rvKvPflichtig = true;
                    avPflichtig = this.hrf.Arbeitslosenversicherungspflichtig;
                    break;
                case eBerufsgruppe.Auszubildender:
                    rvKvPflichtig = true;
                    avPflichtig = true;
                    // Clearing GleitzonenregelungAV, -RV, -KV and -PV switches off the transition-zone branches in
                    // BerechneSVBeitraege and BerechneGleitzone for this group. The change
                    // persists in hrf.
                    this.hrf.GleitzonenregelungAV = false;
                    this.hrf.GleitzonenregelungRV = false;
                    this.hrf.GleitzonenregelungKV = false;
                    this.hrf.GleitzonenregelungPV = false;
                    break;
                case eBerufsgruppe.Vorstand:
                    // Vorstand takes both flags from the input but, like Auszubildender, has all
                    // four Gleitzonen flags cleared in hrf, so no transition-zone rule applies to
                    // it.
                    rvKvPflichtig = this.hrf.RentenKrankenversicherungspflichtig;
                    avPflichtig = this.hrf.Arbeitslosenversicherungspflichtig;
                    this.hrf.GleitzonenregelungAV = false;
                    this.hrf.GleitzonenregelungRV = false;
                    this.hrf.GleitzonenregelungKV = false;
                    this.hrf.GleitzonenregelungPV = false;
                    break;
                default:
                    rvKvPflichtig = this.hrf.RentenKrankenversicherungspflichtig;
                    avPflichtig = this.hrf.Arbeitslosenversicherungspflichtig;
                    break;
            }

            // Must run before the tax and SV steps. It rebuilds hrg from hrf and fills the tax and
            // SV bases in ErgebnisseL, ErgebnisseS and ErgebnisseE, which everything below reads.
            FuelleBrutto();

            // Reset after FuelleBrutto and then set to the tax table name below. BerechneAGKosten
            // may later overwrite it with the minijob note or the Gleitzone note.
            hrg.HinweisText = string.Empty;

            // These locals are reused by up to three BerechneLohnsteuer calls. besondereTabelle is
            // a double that only ever holds 0 or 1.
            double jahresBrutto = 0;
            double kvBeitragssatz = 0;
            double kvZusatzbeitrag = 0;
            double freibetrag = 0;
            double svBruttoJahr = 0;
            double besondereTabelle = 0;
            int splittingFaktor = 0;

            // Must be set before any SV step, because BerechneSVBeitraege and the one-off PV
            // branch read hrg.Alter.Jahre for the childless PV surcharge, which applies only above
            // age 22.
            hrg.Alter = AlterErgebnis.Erstelle(this.hrf.Geburtsdatum, this.hrf.Abrechnungsdatum, true);

            // allgemeine oder besondere Lohnsteuertabelle
            switch (this.hrf.Berufsgruppe)
            {
                // Employee groups use the general table (0) only when rvKvPflichtig is true, and
                // the special table (1) otherwise. BerechneAbzugsbetraege uses this flag to pick
                // the Vorsorgepauschale cap and to decide whether an RV part is counted.
                case eBerufsgruppe.AngestellterOeffentlichenDienst:
                case eBerufsgruppe.Angestellter:
                case eBerufsgruppe.Arbeitnehmer_Kammerberuf:
                case eBerufsgruppe.Arbeiter:
                case eBerufsgruppe.Vorstand:
                    if (rvKvPflichtig)
                    {
                        besondereTabelle = 0;
                    }
                    else
                    {
                        besondereTabelle = 1;
                    }
                    break;
                case eBerufsgruppe.Selbstaendiger_RVPflichtig:
                case eBerufsgruppe.Freiberufler_RVPflichtig:
                    besondereTabelle = 0;
                    break;
                case eBerufsgruppe.Selbstaendiger:
                case eBerufsgruppe.Freiberufler:
                    besondereTabelle = 1;
                    break;
                case eBerufsgruppe.Gesellschafter_mit_bAV:
                    besondereTabelle = 1;
                    break;
                case eBerufsgruppe.Auszubildender:
                case eBerufsgruppe.Minijobber:
                case eBerufsgruppe.MinijobberRVpflichtig:
                    besondereTabelle = 0;
                    break;
                default:
                    // Before 2010 a Gesellschafter uses the special table only when hrf.Durchfuehrungswege has
                    // entries.
                    if (this.hrf.Berufsgruppe == eBerufsgruppe.Gesellschafter && this.hrf.Abrechnungsdatum.Year < 2010)
                    {
                        if (this.hrf.Durchfuehrungswege.Count > 0)
                        {
                            besondereTabelle = 1;
                        }
                        else
                        {
                            besondereTabelle = 0;
                        }
                    }
                    else
                    {
                        // Every group not named above, for example Student, Beamter, Richter or
                        // Soldat, as well as a Gesellschafter from the year checked above on, uses
                        // the special table.
                        besondereTabelle = 1;
                    }
                    break;
            }

            if (besondereTabelle == 0)
            {
                hrg.HinweisText = "allgemeine LohnSt.-Tab.";
            }
            else
            {
                hrg.HinweisText = "besondere LohnSt.-Tab.";
            }

            // Only GKV or FGKV insurance passes its general rate and Zusatzbeitrag on. For any
            // other type both stay 0, which leaves kvSatzAN at 0 in BerechneSVBeitraege.
            if (KrankenversicherungHelper.ISGKVOrFGKV(this.hrf.Krankenversicherung.Versicherungstyp))
            {
                kvBeitragssatz = this.hrf.Krankenversicherung.GKV_Beitragssatz;
                kvZusatzbeitrag = this.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent;
            }

            freibetrag = this.hrf.Freibetrag;

            // Splittingverfahren bei Steuerklasse 3
            if (this.hrf.Steuerklasse == 3)
            {
                // With Steuerklasse 3, BerechneLohnsteuer halves the taxable income before the
                // tariff and doubles the resulting tax. BerechneAbzugsbetraege also doubles
                // several caps with this factor.
                splittingFaktor = 2;
            }
            else
            {
                splittingFaktor = 1;
            }

            double minijobGrenze = Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum);

            istMinijob = false;
            if (BerufsgruppeConverter.isMinijobber(this.hrf.Berufsgruppe) || BerufsgruppeConverter.isAN(this.hrf.Berufsgruppe))
            {
                // Minijob status needs an employee or minijobber group, Minijobregelung, and an SV
                // gross at or below the limit. The check reads hrg after FuelleBrutto, so it
                // reflects this run's items.
                if (this.hrf.RegelungUnter400 == eRegelungUnter400.Minijobregelung && hrg.SVPflichtigesBruttogehalt <= minijobGrenze)
                {
                    istMinijob = true;
                }
            }

            // laufender Bezug
            jahresBrutto = hrg.ErgebnisseL.Steuer_Brutto * 12;
            // Current pay is annualized by multiplying by 12. In this first run the SV base is the
            // taxable gross. The other-pay run below uses the RV gross instead.
            svBruttoJahr = hrg.ErgebnisseL.Steuer_Brutto * 12;

            // The Altersentlastungsbetrag is deducted before the tax run. Passing einmalbezug 0
            // keeps BerechneSVBeitraege from apportioning a one-off amount against the BBG.
            BerechneLohnsteuer(AltersEinkuenfteAbzug(jahresBrutto), splittingFaktor, besondereTabelle, svBruttoJahr, kvBeitragssatz, kvZusatzbeitrag, freibetrag, 0);

            // steuern[0] is annual: it is cut to whole euros, divided by 12, then cut to cents. An
            // annual 3,000.75 gives 250.00, and 3,001 gives 250.0833, cut to 250.08.
            hrg.ErgebnisseL.Lohnsteuer = Math.Floor(Math.Floor(steuern[0]) / 12 * 100) * 0.01;
            // steuern[1] and steuern[2] are already monthly, so they are only cut to cents. The
            // outer Round removes floating-point noise left by multiplying with 0.01.
            hrg.ErgebnisseL.Solidaritaetszuschlag = Math.Round(Math.Floor(steuern[1] * 100) * 0.01, 2);
            hrg.ErgebnisseL.Kirchensteuer = Math.Round(Math.Floor(steuern[2] * 100) * 0.01, 2);

            // This copy must be made before the other-pay run below overwrites steuern.
            for (int index = 0; index < 3; index++)
            {
                steuernLaufend[index] = steuern[index];
            }

            // For a minijob the employer pays a flat tax in BerechneAGKosten, so the employee's
            // current-pay taxes are set to 0. The other-pay block below does not check this flag.
            if (istMinijob)
            {
                hrg.ErgebnisseL.Lohnsteuer = 0;
                hrg.ErgebnisseL.Solidaritaetszuschlag = 0;
                hrg.ErgebnisseL.Kirchensteuer = 0;
            }

            // sonstige Bezüge
            if (hrg.ErgebnisseS.Steuer_Brutto > 0)
            {
                // The annual figure includes this month's other pay plus hrf.BereitsAbgerechneteEinmalbezuege.
                jahresBrutto = hrg.ErgebnisseL.Steuer_Brutto * 12 + hrg.ErgebnisseS.Steuer_Brutto + this.hrf.BereitsAbgerechneteEinmalbezuege;
                // The SV base for this run adds the one-off RV gross (kind E), not the taxable
                // other pay (kind S), because an item's tax kind and SV kind can differ.
                svBruttoJahr = hrg.ErgebnisseL.RV_Brutto * 12 + hrg.ErgebnisseE.RV_Brutto + this.hrf.BereitsAbgerechneteEinmalbezuege;

                // Passing the one-off amount as einmalbezug lets BerechneSVBeitraege cap it at the
                // BBG left over up to this month.
                BerechneLohnsteuer(AltersEinkuenfteAbzug(jahresBrutto), splittingFaktor, besondereTabelle, svBruttoJahr, kvBeitragssatz, kvZusatzbeitrag, freibetrag, hrg.ErgebnisseS.Steuer_Brutto + this.hrf.BereitsAbgerechneteEinmalbezuege);

                // With hrf.BereitsAbgerechneteEinmalbezuege present, the tax on other pay is the tax with S and BereitsAbgerechneteEinmalbezuege minus the tax
                // with BereitsAbgerechneteEinmalbezuege alone, so that amount itself is not charged this month.
                if (this.hrf.BereitsAbgerechneteEinmalbezuege > 0)
                {
                    // The total must be saved here because the next BerechneLohnsteuer call
                    // overwrites steuern.
                    double lohnsteuerGesamt = steuern[0];

                    jahresBrutto = hrg.ErgebnisseL.Steuer_Brutto * 12 + this.hrf.BereitsAbgerechneteEinmalbezuege;
                    svBruttoJahr = hrg.ErgebnisseL.RV_Brutto * 12 + this.hrf.BereitsAbgerechneteEinmalbezuege;

                    BerechneLohnsteuer(AltersEinkuenfteAbzug(jahresBrutto), splittingFaktor, besondereTabelle, svBruttoJahr, kvBeitragssatz, kvZusatzbeitrag, freibetrag, this.hrf.BereitsAbgerechneteEinmalbezuege);

                    // For example, a tax of 9,000 with the other pay and the earlier one-off
                    // payments, and 8,200 with the earlier one-off payments alone, gives 800.00
                    // for this month's other pay.
                    hrg.ErgebnisseS.Lohnsteuer = Math.Floor((lohnsteuerGesamt - steuern[0]) * 100) * 0.01;
                }
                else
                {
                    // Without hrf.BereitsAbgerechneteEinmalbezuege, the tax on other pay is the annual tax with it minus the
                    // annual tax on current pay alone.
                    hrg.ErgebnisseS.Lohnsteuer = Math.Floor((steuern[0] - steuernLaufend[0]) * 100) * 0.01;
                }

                // From the year checked here, soli on other pay is due only when the annualized
                // wage tax exceeds the free amount, which is doubled for Steuerklasse 3. The
                // annualized tax is the monthly current tax × 12 plus the tax on other pay.
                if (this.hrf.Abrechnungsdatum.Year >= 2021)
                {
                    double soliFreibetrag = Solidaritaetszuschlag.SoliZuschlagFreibetrag(this.hrf.Abrechnungsdatum.Year) * splittingFaktor;
                    if (hrg.ErgebnisseL.Lohnsteuer * 12 + hrg.ErgebnisseS.Lohnsteuer > soliFreibetrag)
                    {
                        // For example, a tax of 800 on other pay gives 800 × 0.055 = 44.00 after
                        // cutting to cents.
                        hrg.ErgebnisseS.Solidaritaetszuschlag = Math.Floor(hrg.ErgebnisseS.Lohnsteuer * 0.055 * 100) * 0.01;
                    }
                    else
                    {
                        hrg.ErgebnisseS.Solidaritaetszuschlag = 0;
                    }
                }
                else
                {
                    hrg.ErgebnisseS.Solidaritaetszuschlag = Math.Floor(hrg.ErgebnisseS.Lohnsteuer * 0.055 * 100) * 0.01;
                }

                // KirchensteuerSatz is a percent, so Floor(tax × rate) gives whole cents, and ×
                // 0.01 turns the result back into euros. For 800 at 9: Floor(7,200) × 0.01 =
                // 72.00.
                hrg.ErgebnisseS.Kirchensteuer = Math.Floor(hrg.ErgebnisseS.Lohnsteuer * Rechengroessen.KirchensteuerSatz(this.hrf.Kirchensteuerpflichtig, this.hrf.BundeslandKirchensteuer)) * 0.01;

                // If the difference above is negative, the soli and church tax derived from it are
                // negative too, so each of the three values is clamped to 0 separately.
                if (hrg.ErgebnisseS.Lohnsteuer < 0)
                {
                    hrg.ErgebnisseS.Lohnsteuer = 0;
                }
                if (hrg.ErgebnisseS.Solidaritaetszuschlag < 0)
                {
                    hrg.ErgebnisseS.Solidaritaetszuschlag = 0;
                }
                if (hrg.ErgebnisseS.Kirchensteuer < 0)
                {
                    hrg.ErgebnisseS.Kirchensteuer = 0;
                }
            }

            // Sozialversicherung laufender Bezug
            BerechneSVBeitraege(hrg.ErgebnisseL.RV_Brutto * 12, kvBeitragssatz, kvZusatzbeitrag, 0);

            // The call just above recomputes both SV arrays on current RV gross × 12, replacing
            // what the tax runs left in them. RV is shown for liable non-Kammerberuf persons and
            // for minijobbers. In all other cases the RV gross and contributions are zeroed, so
            // later steps see no RV.
            if (rvKvPflichtig && this.hrf.Berufsgruppe != eBerufsgruppe.Arbeitnehmer_Kammerberuf || istMinijob)
            {
                // Annual amounts are divided by 12 and rounded to cents, so 6,240 a year becomes
                // 520.00.
                hrg.ErgebnisseL.RV_Beitrag = Math.Round(svBeitraegeAN[0] / 12, 2);
                hrg.ErgebnisseAG.RV_Beitrag = Math.Round(svBeitraegeAG[0] / 12, 2);
            }
            else
            {
                hrg.ErgebnisseL.RV_Beitrag = 0;
                hrg.ErgebnisseE.RV_Beitrag = 0;
                hrg.ErgebnisseL.RV_Brutto = 0;
                hrg.ErgebnisseE.RV_Brutto = 0;
                hrg.ErgebnisseAG.RV_Brutto = 0;
            }

            // Employee and employer KV/PV contributions appear only with statutory insurance.
            // Private insured persons get 0 here, and their premiums reach the result through
            // SummePKV and the AG subsidy items from FuelleBrutto.
            if (KrankenversicherungHelper.ISGKVOrFGKV(this.hrf.Krankenversicherung.Versicherungstyp))
            {
                hrg.ErgebnisseL.KV_Beitrag = Math.Round(svBeitraegeAN[1] / 12, 2);
                hrg.ErgebnisseAG.KV_Beitrag = Math.Round(svBeitraegeAG[1] / 12, 2);
                hrg.ErgebnisseL.PV_Beitrag = Math.Round(svBeitraegeAN[2] / 12, 2);
                hrg.ErgebnisseAG.PV_Beitrag = Math.Round(svBeitraegeAG[2] / 12, 2);
            }
            else
            {
                hrg.ErgebnisseL.KV_Beitrag = 0;
                hrg.ErgebnisseAG.KV_Beitrag = 0;
                hrg.ErgebnisseL.PV_Beitrag = 0;
                hrg.ErgebnisseAG.PV_Beitrag = 0;
            }

            if (avPflichtig)
            {
                hrg.ErgebnisseL.AV_Beitrag = Math.Round(svBeitraegeAN[3] / 12, 2);
                hrg.ErgebnisseAG.AV_Beitrag = Math.Round(svBeitraegeAG[3] / 12, 2);
            }
            else
            {
                hrg.ErgebnisseL.AV_Beitrag = 0;
                hrg.ErgebnisseAG.AV_Beitrag = 0;
            }

            // Sozialversicherung Einmalbezug
            if (hrg.ErgebnisseE.RV_Brutto > 0 || hrg.ErgebnisseE.KV_Brutto > 0 || hrg.ErgebnisseE.AV_Brutto > 0)
            {
                // One-off SV is handled by a second annual run that includes the one-off amount.
                // Each one-off contribution is then that annual total minus twelve times the
                // rounded monthly current contribution. Kammerberuf uses AV gross here because its
                // RV gross was zeroed above.
                if (this.hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf)
                {
                    BerechneSVBeitraege(hrg.ErgebnisseL.AV_Brutto * 12 + hrg.ErgebnisseE.AV_Brutto, kvBeitragssatz, kvZusatzbeitrag, hrg.ErgebnisseE.AV_Brutto);
                }
                else
                {
                    // When RV gross is 0 and AV gross is not, AV gross is used as the base. This
                    // applies separately to the current part and to the one-off part.
                    double laufendesSVBrutto = hrg.ErgebnisseL.RV_Brutto;
                    if (laufendesSVBrutto == 0 && hrg.ErgebnisseL.AV_Brutto != 0)
                    {
                        laufendesSVBrutto = hrg.ErgebnisseL.AV_Brutto;
                    }

                    double einmaligesSVBrutto = hrg.ErgebnisseE.RV_Brutto;
                    if (einmaligesSVBrutto == 0 && hrg.ErgebnisseE.AV_Brutto != 0)
                    {
                        einmaligesSVBrutto = hrg.ErgebnisseE.AV_Brutto;
                    }

                    // For example, current pay of 4,000 a month and a one-off payment of 2,000
                    // give an annual base of 50,000, and 2,000 is passed as einmalbezug.
                    BerechneSVBeitraege(laufendesSVBrutto * 12 + einmaligesSVBrutto, kvBeitragssatz, kvZusatzbeitrag, einmaligesSVBrutto);
                }

                if (rvKvPflichtig && this.hrf.Berufsgruppe != eBerufsgruppe.Arbeitnehmer_Kammerberuf)
                {
                    // For example, a monthly RV of 400.00 and an annual total of 5,200 give a
                    // one-off RV of 5,200 − 4,800 = 400.00, rounded to cents.
                    hrg.ErgebnisseE.RV_Beitrag = Math.Round(svBeitraegeAN[0] - hrg.ErgebnisseL.RV_Beitrag * 12, 2);
                    hrg.ErgebnisseAG.RV_Beitrag += Math.Round(svBeitraegeAG[0] - hrg.ErgebnisseAG.RV_Beitrag * 12, 2);
                }
                else
                {
                    hrg.ErgebnisseE.RV_Beitrag = 0;
                    hrg.ErgebnisseE.RV_Brutto = 0;
                }

                if (KrankenversicherungHelper.ISGKVOrFGKV(this.hrf.Krankenversicherung.Versicherungstyp))
                {
                    // With hrf.BereitsAbgerechneteEinmalbezuege present, one-off KV/PV is the capped one-off base times the rate,
                    // instead of a difference of annual amounts.
                    if (this.hrf.BereitsAbgerechneteEinmalbezuege != 0)
                    {
                        double kvSatzEinmalbezug = 0;
                        if (this.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil)
                        {
                            // The rate mirrors kvSatzAN in BerechneSVBeitraege. With a tax-free AG
                            // share it is half the general rate plus the AN Zusatzbeitrag;
                            // otherwise it is the full rate plus that Zusatzbeitrag. Both are
                            // turned into a fraction.
                            kvSatzEinmalbezug = (kvBeitragssatz * 0.5 + Rechengroessen.KV_AN_Zusatzbeitrag(this.hrf.Abrechnungsdatum.Year, this.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent, true, 0)) * 0.01;
                        }
                        else
                        {
                            kvSatzEinmalbezug = (kvBeitragssatz + Rechengroessen.KV_AN_Zusatzbeitrag(this.hrf.Abrechnungsdatum.Year, this.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent, false, 0)) * 0.01;
                        }

                        hrg.ErgebnisseE.KV_Beitrag = hrg.ErgebnisseE.KV_Brutto * kvSatzEinmalbezug;
                        hrg.ErgebnisseAG.KV_Beitrag += hrg.ErgebnisseE.KV_Brutto * (kvBeitragssatz * 0.5 + Rechengroessen.KV_AG_Zusatzbeitrag(this.hrf.Abrechnungsdatum.Year, this.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent, 0)) * 0.01;

                        // Uses the same childless test as BerechneSVBeitraege: statutory
                        // insurance, the GKV_KinderlosAb23 flag and an age above 22. The employer
                        // rate never includes the surcharge.
                        bool kinderlos = KrankenversicherungHelper.ISGKVOrFGKV(this.hrf.Krankenversicherung.Versicherungstyp) && this.hrf.Krankenversicherung.GKV_KinderlosAb23 && hrg.Alter.Jahre > 22;
                        double pvSatzAN = this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, kinderlos, eBeitragsanteil.AN) * 0.01;
                        double pvSatzAG = this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, false, eBeitragsanteil.AG) * 0.01;

                        hrg.ErgebnisseE.PV_Beitrag = hrg.ErgebnisseE.PV_Brutto * pvSatzAN;
                        hrg.ErgebnisseAG.PV_Beitrag += hrg.ErgebnisseE.PV_Brutto * pvSatzAG;
                    }
                    else
                    {
                        hrg.ErgebnisseE.KV_Beitrag = Math.Round(svBeitraegeAN[1] - hrg.ErgebnisseL.KV_Beitrag * 12, 2);
                        hrg.ErgebnisseAG.KV_Beitrag += Math.Round(svBeitraegeAG[1] - hrg.ErgebnisseAG.KV_Beitrag * 12, 2);
                        hrg.ErgebnisseE.PV_Beitrag = Math.Round(svBeitraegeAN[2] - hrg.ErgebnisseL.PV_Beitrag * 12, 2);
                        hrg.ErgebnisseAG.PV_Beitrag += Math.Round(svBeitraegeAG[2] - hrg.ErgebnisseAG.PV_Beitrag * 12, 2);
                    }
                }
                else
                {
                    hrg.ErgebnisseE.KV_Beitrag = 0;
                    hrg.ErgebnisseAG.KV_Beitrag = 0;
                    hrg.ErgebnisseE.PV_Beitrag = 0;
                    hrg.ErgebnisseAG.PV_Beitrag = 0;
                }

                if (avPflichtig)
                {
                    hrg.ErgebnisseE.AV_Beitrag = Math.Round(svBeitraegeAN[3] - hrg.ErgebnisseL.AV_Beitrag * 12, 2);
                    hrg.ErgebnisseAG.AV_Beitrag += Math.Round(svBeitraegeAG[3] - hrg.ErgebnisseAG.AV_Beitrag * 12, 2);
                }
                else
                {
                    hrg.ErgebnisseE.AV_Brutto = 0;
                    hrg.ErgebnisseE.AV_Beitrag = 0;
                }
            }

            // Must run after all contribution amounts are set. It may overwrite those amounts for
            // minijobs and freiwillig insured persons, applies the Gleitzone bases, and fills the
            // employer-cost totals read further down.
            BerechneAGKosten();

            // Without a one-off KV or PV base, the one-off contribution is forced to 0. The
            // annual-difference formula above can be nonzero whenever the second SV run was
            // triggered by one-off RV or AV pay alone.
            if (hrg.ErgebnisseE.KV_Brutto == 0)
            {
                hrg.ErgebnisseE.KV_Beitrag = 0;
            }
            if (hrg.ErgebnisseE.PV_Brutto == 0)
            {
                hrg.ErgebnisseE.PV_Beitrag = 0;
            }

            // Net pay is total gross minus the tax and SV deduction totals that hrg provides from
            // the results set above. Net items are added only to Auszahlungsbetrag further down.
            hrg.Nettoverdienst = hrg.GesamtBrutto - hrg.steuerrechtliche_Abzuege - hrg.SV_rechtliche_Abzuege;

            // Versorgungswerk bei Kammerberufen
            if (this.hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf)
            {
                // With hrf.VersorgungswerkFesteBetraege set, the fixed amounts hrf.FestbeitragVersorgungswerkAN and hrf.FestzuschussVersorgungswerkAG are used. Otherwise the
                // contribution is computed from the SV base.
                if (this.hrf.VersorgungswerkFesteBetraege)
                {
                    double beitragAN = this.hrf.FestbeitragVersorgungswerkAN;
                    double zuschussAG = this.hrf.FestzuschussVersorgungswerkAG;

                    if (zuschussAG > 0)
                    {
                        hrg.AddNettoBezug("AG-Zuschuss Versorgungswerk", zuschussAG);
                    }
                    // Both shares are deducted from net while the AG subsidy is also added as a
                    // net item, so the employee bears only beitragAN. For example, AN 300 and AG
                    // 300 give +300 and −600, a net effect of −300.
                    if (beitragAN + zuschussAG > 0)
                    {
                        hrg.AddNettoBezug("Beitrag Versorgungswerk", -(beitragAN + zuschussAG));
                    }

                    // hrg.KammerBeitrag holds only the AN share. The AG subsidy is added to each
                    // employer-cost total directly, because BerechneAGKosten computed those totals
                    // before this point.
                    hrg.KammerBeitrag = beitragAN;
                    hrg.GesamtkostenAG += zuschussAG;
                    hrg.SVBelastung_AG += zuschussAG;
                    hrg.SVBelastung_AG_inkl_PauschalSteuer += zuschussAG;
                    hrg.SVBelastung_AG_BRSG += zuschussAG;
                }
                else
                {
                    // The default is the statutory RV rate; a nonzero hrf.RVSatz in percent replaces
                    // it.
                    double versorgungswerkSatz = Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) * 0.01;
                    if (this.hrf.RVSatz != 0)
                    {
                        versorgungswerkSatz = this.hrf.RVSatz * 0.01;
                    }

                    // The total contribution is the rate applied to current plus one-off SV gross,
                    // split equally. For example, SV gross 4,000 at 18.6 % gives 744, so 372 for
                    // each side.
                    double beitragGesamt = (hrg.ErgebnisseL.SV_Brutto + hrg.ErgebnisseE.SV_Brutto) * versorgungswerkSatz;
                    double beitragAN = beitragGesamt * 0.5;
                    double zuschussAG = beitragGesamt * 0.5;

                    // Below the Midijob limit, from 2022-10-01 and with GleitzonenregelungRV set, the AN share
                    // comes from the reduced AN base and the AG pays the rest of the total.
                    if (hrg.ErgebnisseL.SV_Brutto < Rechengroessen.MidijobGrenze(this.hrf.Abrechnungsdatum))
                    {
                        // hrg.Arbeitsentgelt is written only by the transition branch of
                        // BerechneSVBeitraege. Outside that branch it holds whatever value the
                        // result had from before.
                        double beitragspflichtigeEinnahmeAN = Rechengroessen.GleitzoneBemessungsentgeltAN(this.hrf.Abrechnungsdatum, hrg.Arbeitsentgelt, this.hrf.UebergangsregelungGleitzone);
                        if (this.hrf.GleitzonenregelungRV && this.hrf.Abrechnungsdatum >= new DateTime(2022, 10, 1))
                        {
                            beitragAN = beitragspflichtigeEinnahmeAN * versorgungswerkSatz * 0.5;
                            zuschussAG = beitragGesamt - beitragAN;
                        }
                    }

                    // The AG subsidy is added as a net item even when it is 0. Zero-amount items
                    // are removed before Auszahlungsbetrag is summed, so such an entry does not
                    // show up.
                    hrg.AddNettoBezug("AG-Zuschuss Versorgungswerk", zuschussAG);
                    // The gross contribution appears as a net deduction only when VersorgungswerkBeitragVomNetto is set.
                    if (this.hrf.VersorgungswerkBeitragVomNetto)
                    {
                        hrg.AddNettoBezug("Beitrag Versorgungswerk (Satz " + (versorgungswerkSatz * 100).toProzentString(true) + ")", -beitragGesamt);
                    }

                    hrg.KammerBeitrag = beitragAN;
                    hrg.GesamtkostenAG += zuschussAG;
                    hrg.SVBelastung_AG += zuschussAG;
                    hrg.SVBelastung_AG_inkl_PauschalSteuer += zuschussAG;
                    hrg.SVBelastung_AG_BRSG += zuschussAG;
                }
            }

            // Copies the KV details into the result so it can be shown without hrf. The PKV
            // amounts reflect the Werkstudent override made at the start of this method.
            hrg.KVBeschreibung = this.hrf.Krankenversicherung.Beschreibung;
            hrg.Versicherungstyp = this.hrf.Krankenversicherung.Versicherungstyp;
            hrg.GKV_KinderlosAb23 = this.hrf.Krankenversicherung.GKV_KinderlosAb23;
            hrg.PKV_BeitragBasisleistungen = this.hrf.Krankenversicherung.PKV_BeitragBasisleistungen;
            hrg.PKV_BeitragKomfortleistungen = this.hrf.Krankenversicherung.PKV_BeitragKomfortleistungen;
            hrg.PKV_BeitragPflege = this.hrf.Krankenversicherung.PKV_BeitragPflege;

            // The payout starts at net pay. The loop below then adds every nonzero net item to it,
            // whether positive (subsidies) or negative (deductions).
            hrg.Auszahlungsbetrag = hrg.Nettoverdienst;

            // Arbeitskammerbeitrag
            if (BerufsgruppeConverter.isAN(this.hrf.Berufsgruppe) || this.hrf.Berufsgruppe == eBerufsgruppe.Fremdgeschaeftsfuehrer || this.hrf.Berufsgruppe == eBerufsgruppe.Auszubildender || BerufsgruppeConverter.isGGF(this.hrf.Berufsgruppe))
            {
                // The Arbeitskammer rate is a percent that depends on year and Bundesland, applied
                // to current RV gross and rounded to cents. A result of 0 adds no item.
                double arbeitskammerBeitrag = Math.Round(hrg.ErgebnisseL.RV_Brutto * Rechengroessen.BeitragArbeitskammer(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland) * 0.01, 2);
                if (arbeitskammerBeitrag != 0)
                {
                    hrg.ArbeitskammerBeitrag = arbeitskammerBeitrag;
                    Finanzplaner.Rechner.NettoBezugIntern kammerBezug = new Finanzplaner.Rechner.NettoBezugIntern("Beitrag Arbeitskammer", -arbeitskammerBeitrag);
                    hrg.Nettobezuege.Add(kammerBezug);
                }
            }

            // The list is walked backwards so that RemoveAt does not skip the element that follows
            // a removed one.
            for (int index = hrg.Nettobezuege.Count - 1; index >= 0; index--)
            {
                if (hrg.Nettobezuege[index].Betrag == 0)
                {
                    hrg.Nettobezuege.RemoveAt(index);
                }
            }

            for (int index = 0; index < hrg.Nettobezuege.Count; index++)
            {
                hrg.Auszahlungsbetrag += hrg.Nettobezuege[index].Betrag;
            }

            // SummePKV is the private premium the employee pays out of the payout. A GGF without
            // KV in the payroll gets 0. Everyone else with PKV or Beihilfe gets the total premium
            // plus WeiterePKVBeitraege and hrf.G.
            if (KrankenversicherungHelper.ISPKVOrBeihilfe(this.hrf.Krankenversicherung.Versicherungstyp))
            {
                if (BerufsgruppeConverter.isGGF(this.hrf.Berufsgruppe) && !this.hrf.Krankenversicherung.GGF_KV_In_Gehaltsabrechnung)
                {
                    hrg.SummePKV = 0;
                }
                else
                {
                    hrg.SummePKV = this.hrf.Krankenversicherung.PKV_GesamtBeitrag + this.hrf.WeiterePKVBeitraege + this.hrf.G;
                }
            }
            else
            {
                hrg.SummePKV = 0;
            }

            // hrg.Sachbezuege was set in BerechneAGKosten from hrf.Sachbezuege and is added back
            // after the private premiums are deducted.
            hrg.NettoNachPKV = hrg.Auszahlungsbetrag - hrg.SummePKV + hrg.Sachbezuege;
            hrg.KirchensteuerSatz = Rechengroessen.KirchensteuerSatz(this.hrf.Kirchensteuerpflichtig, this.hrf.BundeslandKirchensteuer);
        }

        #endregion Internal Methoden

        #region Private Methoden

        /// <summary>
        /// Abzug des Altersentlastungsbetrags nach § 24a EStG vom Jahreseinkommen
        /// </summary>
        /// <param name="einkommen">Jahresseinkommen</param>
        /// <returns>Jahreseinkommen abzüglich Altersentlastungsbetrag</returns>
        private double AltersEinkuenfteAbzug(double einkommen)
        {
            // The deduction comes from Rechengroessen.AltersEntlastungsbetrag for the income, the
            // billing year and the birth date. Berechnen applies this method to every annual tax
            // base before calling BerechneLohnsteuer.
            return einkommen - Finanzplaner.Rechengroessen.AltersEntlastungsbetrag(einkommen, this.hrf.Abrechnungsdatum.Year, this.hrf.Geburtsdatum);
        }
        /// <summary>
        /// Berücksichtigung der Beitragsbemessungsgrenze zur SV
        /// </summary>
        private void BerechneBBGZurSV()
        {
            // The annual tax-free room (Poso) and the SV-free rooms (KV and SV) for bAV all start
            // at 4 % of the West annual BBG. For example, a BBG of 90,000 gives 3,600.
            double sumOfMidiJobGrenze = Rechengroessen.BBG_zur_SV(hrf.Abrechnungsdatum.Year, eBundesland.West, 0, 12) * 0.04; // 4%
            // The Poso room adds a flat 1,800 to that. From the year checked below it is 8 % of
            // the BBG instead, which would be 7,200 for a BBG of 90,000.
            double sumOfMidiJobGrenzePoso = sumOfMidiJobGrenze + 1800; // 4% BBG + 1800EUR
            // The KV room is used up by Direktversicherung, Pensionsfonds and Pensionskasse, and
            // the SV room by the remaining ways. Both start equal but shrink separately.
            double sumOfMidiJobGrenzeKV = sumOfMidiJobGrenze;
            double sumOfMidiJobGrenzeSV = sumOfMidiJobGrenze;

            if (hrf.Abrechnungsdatum.Year >= 2018)
            {
                sumOfMidiJobGrenzePoso = Rechengroessen.BBG_zur_SV(hrf.Abrechnungsdatum.Year, eBundesland.West, 0, 12) * 8 / 100; // seit 2018 8% der BBG
            }

            // Annual caps for the two Direktversicherung_40b ways. basisForKGV_GGF caps the AN
            // amount and basisForKGV_Jobber caps the AG amount, each divided by the number of
            // payments per year.
            double basisForKGV_GGF = 1752;
            double basisForKGV_Jobber = 2148;

            // Reset so that a run without a Direktversicherung_40b_AG contract adds no bAV flat
            // tax in BerechneAGKosten.
            this.pauschalsteuerBav = 0;

            // Running totals across contracts in the Direktversicherung, Pensionsfonds and
            // Pensionskasse branch, so a later contract's KV split sees the amounts earlier
            // contracts already used.
            double basisForKGV_Jobber_ZVK = 0;
            double basisForKGV_GGF_ZVK = 0;

            // A GGF or Beamter with private insurance or Beihilfe gets no SV-free room at all.
            if (BerufsgruppeConverter.isGGF(hrf.Berufsgruppe) || BerufsgruppeConverter.isBeamter(hrf.Berufsgruppe))
            {
                if (KrankenversicherungHelper.ISPKVOrBeihilfe(hrf.Krankenversicherung.Versicherungstyp))
                {
                    // keine sozialversicherungsfreie Umwandlung möglich
                    sumOfMidiJobGrenzeKV = 0;
                    sumOfMidiJobGrenzeSV = 0;
                }
            }

            // Before 2018 one active or inactive 40b way in hrf.Durchfuehrungswege is enough to drop the 1,800.
            if (hrf.Abrechnungsdatum.Year < 2018)
            {
                foreach (Finanzplaner.Rechner.Durchfuehrungsweg item in hrf.Durchfuehrungswege)
                {
                    Finanzplaner.Rechner.Durchfuehrungsweg tmpDurchfuehrungsweg = item;

                    if (tmpDurchfuehrungsweg.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Direktversicherung_40b_AN
                        || tmpDurchfuehrungsweg.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Direktversicherung_40b_AG)
                    {
                        // bei pauschal versteuerter Direktversicherung entfällt der Zusatzbetrag von 1800 EUR
                        sumOfMidiJobGrenzePoso = sumOfMidiJobGrenze;
                        break;
                    }
                }
            }

            // The ZVK capital-cover amounts set by FuelleBrutto just before this call use up room.
            // AN plus AG × 12 is taken off the Poso room and AN × 12 off the KV room, each floored
            // at 0.
            if (hrg.ZVK.ZVK_AN_Zusatzbeitrag > 0 || hrg.ZVK.ZVK_AG_Zusatzbeitrag > 0)
            {
                sumOfMidiJobGrenzePoso -= (hrg.ZVK.ZVK_AN_Zusatzbeitrag + hrg.ZVK.ZVK_AG_Zusatzbeitrag) * 12;
                if (sumOfMidiJobGrenzePoso < 0) sumOfMidiJobGrenzePoso = 0;

                sumOfMidiJobGrenzeKV -= hrg.ZVK.ZVK_AN_Zusatzbeitrag * 12;
                if (sumOfMidiJobGrenzeKV < 0) sumOfMidiJobGrenzeKV = 0;
            }

            // Reset on every run. Any active contract whose amounts get capped below sets it back
            // to false.
            hrg.durchfuehrungswegeValide = true;

            hrg.bavVorhaden_mit_Zahlweise_Ungleich_Mtl = false;

            // Durchführungswege aufaddieren
            foreach (Finanzplaner.Rechner.Durchfuehrungsweg drw in this.hrf.Durchfuehrungswege)
            {
                // Set for every contract with a non-monthly payment mode, whether it is active or
                // not.
                if (drw.Zahlweise != eZahlungsweise.Monat)
                {
                    this.hrg.bavVorhaden_mit_Zahlweise_Ungleich_Mtl = true;
                }

                if (drw.Aktiv)
                {
                    // Becomes false whenever this contract's amounts had to be capped.
                    bool lOk = true;

                    // Ableitung der einzelnen Durchführungswege
                    double dwBeitragAN = drw.BeitragAN;
                    double dwBeitragAG = drw.BeitragAG;
                    double dwGesamtBeitrag = drw.Ergebnis.Gesamtbeitrag;

                    // Number of payments per year for the payment mode. Annual figures are the
                    // per-payment amount times this count, and caps are divided by it.
                    int zahlungenImJahr = ZahlungsweiseHelper.ZahlungenImJahr(drw.Zahlweise);

                    if (drw.Zahlweise != eZahlungsweise.Monat)
                    {
                        this.hrg.bavVorhaden_mit_Zahlweise_Ungleich_Mtl = true;
                    }

                    // Jetzt kommt die Berechnung

                    if (drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.keiner)
                    {
                        // A contract without a way contributes nothing, and its input amounts are
                        // reset to 0 in hrf.
                        drw.BeitragAG = 0;
                        drw.BeitragAN = 0;

                        dwBeitragAG = 0;
                        dwBeitragAN = 0;

                    }
                    else if (drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Direktversicherung_40b_AN)
                    {
                        // Direktversicherung nach §40b EStG
                        if (dwBeitragAN * zahlungenImJahr > basisForKGV_GGF)
                        {
                            // With monthly payments (12), an AN amount of 200 gives 2,400 > 1,752,
                            // so it is cut to 1,752 / 12 = 146 and written back to the contract.
                            dwBeitragAN = basisForKGV_GGF / zahlungenImJahr;
                            drw.BeitragAN = dwBeitragAN;
                            lOk = false;
                        }

                        if (dwBeitragAG * zahlungenImJahr > basisForKGV_Jobber)
                        {
                            dwBeitragAG = basisForKGV_Jobber / zahlungenImJahr;
                            drw.BeitragAG = dwBeitragAG;
                            lOk = false;
                        }

                        // Arbeitnehmer zahlt Pauschsteuerbeitrag mit

                        // Entgelt erhöht sich wg. Steuerpflicht   
                        if (dwBeitragAN > 0)
                        {
                            // The AN amount leaves current taxable and SV gross and returns with
                            // tax kind P and SV kind L. FuelleBrutto does not add kind P to any
                            // tax base, so the amount stays only in the current SV base.
                            hrg.AddBruttoBezug("Kürzung aus Altersversorgung", eBezugsart.L, eBezugsart.L, bavBezugsart, -dwBeitragAN);
                            hrg.AddBruttoBezug("Altersvorsorgung Barlohnumwandlung pauschal (AN)", eBezugsart.P, eBezugsart.L, bavBezugsart, dwBeitragAN);
                        }

                        // Pauschalsteuer inkl. SC und KiSt wg. AN erhöht den bAV-Beitrag des Arbeitnehmers
                        hrg.AddBruttoBezug("LSt. pauschal Arbeitnehmer", eBezugsart.kein, eBezugsart.kein, -(dwBeitragAN + dwBeitragAG) * 0.2);

                        // Kirchensteuer ?
                        if (hrf.Kirchensteuerpflichtig)
                        {
                            // The flat taxes, at 20 % of AN plus AG amount, plus church tax at the
                            // regular rate and 5.5 % soli, are negative items with kind kein for
                            // tax and SV. They appear in the list but enter none of the bases
                            // summed in FuelleBrutto.
                            hrg.AddBruttoBezug("KiSt. pauschal Arbeitnehmer", eBezugsart.kein, eBezugsart.kein, -(dwBeitragAN + dwBeitragAG) * 0.2 * Finanzplaner.Rechengroessen.KirchensteuerSatz(true, this.hrf.BundeslandKirchensteuer) * 0.01);
                        }

                        hrg.AddBruttoBezug("SolZ. pauschal Arbeitnehmer", eBezugsart.kein, eBezugsart.kein, -(dwBeitragAN + dwBeitragAG) * 0.2 * 0.055);

                        // Altersversorgung Nettolohn reduzieren
                        if (dwBeitragAN > 0)
                        {
                            // The net deduction covers only the AN amount.
                            hrg.AddNettoBezug("Altersvorsorge Vertrag (" + drw.DurchfuehrungswegbAV.toShortString() + ")", -dwBeitragAN);
                        }

                        // The Poso room shrinks by the contract's configured total, not by the
                        // capped local amounts.
                        sumOfMidiJobGrenzePoso -= drw.Ergebnis.Gesamtbeitrag * zahlungenImJahr;

                    }
                    else if (drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Direktversicherung_40b_AG)
                    {

                        // Direktversicherung nach §40b EStG
                        if (dwBeitragAN * zahlungenImJahr > basisForKGV_GGF)
                        {
                            dwBeitragAN = basisForKGV_GGF / zahlungenImJahr;
                            drw.BeitragAN = dwBeitragAN;
                            lOk = false;
                        }

                        if (dwBeitragAG * zahlungenImJahr > basisForKGV_Jobber)
                        {
                            dwBeitragAG = basisForKGV_Jobber / zahlungenImJahr;
                            drw.BeitragAG = dwBeitragAG;
                            lOk = false;
                        }

                        // Arbeitgeber zahlt Pauschsteuerbeitrag
                        if (dwBeitragAG > 0)
                        {
                            // Here the AG bears the flat tax, so the AG amount is entered with tax
                            // kind P and SV kind F and enters neither the tax bases nor the SV
                            // bases.
                            hrg.AddBruttoBezug("Altersversorge pauschal (AG)", eBezugsart.P, eBezugsart.F, bavBezugsart, dwBeitragAG);
                        }

                        if (dwBeitragAN > 0)
                        {
                            // Gehaltsverzicht beim Arbeitnehmer
                            hrg.AddBruttoBezug("Kürzung aus Altersversorgung (AG Pausch-St.)", eBezugsart.L, eBezugsart.L, bavBezugsart, -dwBeitragAN);

                            // Nettolohnoptimierung
                            hrg.AddBruttoBezug("St frei (AG trägt Pausch-St.)", eBezugsart.F, eBezugsart.L, bavBezugsart, dwBeitragAN);
                        }

                        // With the AG share paid on top, only the AN share leaves net pay.
                        // Otherwise both shares are deducted.
                        if (this.bavAGBeitragZusaetzlich)
                        {
                            hrg.AddNettoBezug("Altersvorsorge Vertrag (" + drw.DurchfuehrungswegbAV.toShortString() + ")", -dwBeitragAN);
                        }
                        else
                        {
                            // Gehaltsverzicht beim Arbeitnehmer
                            hrg.AddNettoBezug("Altersvorsorge Vertrag (" + drw.DurchfuehrungswegbAV.toShortString() + ")", -(dwBeitragAG + dwBeitragAN));
                        }

                        // Pauschalsteuer inkl. SC und KiSt wg. AG
                        pauschalsteuerBav = (dwBeitragAG + dwBeitragAN) * 0.2;

                        // For AN 100 and AG 50: 150 × 0.2 = 30, soli 30 × 0.055 = 1.65, plus
                        // church tax at the flat-tax rate, with the total rounded to cents.
                        if (this.hrf.Kirchensteuerpflichtig)
                        {
                            // plus KiSt
                            pauschalsteuerBav += (dwBeitragAG + dwBeitragAN) * 0.2 * Finanzplaner.Rechengroessen.KirchensteuerSatzPauschaleLohnsteuer(true, this.hrf.BundeslandKirchensteuer) * 0.01;
                        }
                        // plus SC
                        pauschalsteuerBav += (dwBeitragAG + dwBeitragAN) * 0.2 * 0.055;
                        pauschalsteuerBav = Math.Round(pauschalsteuerBav, 2);

                        sumOfMidiJobGrenzePoso -= drw.Ergebnis.Gesamtbeitrag * zahlungenImJahr;

                    }
                    else if (drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Direktversicherung
                        || drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Pensionsfonds
                        || drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Pensionskasse)
                    {
                        // Direktversicherung, Pensionsfonds, Pensionskasse nach §3 Nr. 63 EStG
                        if ((dwGesamtBeitrag * zahlungenImJahr) > sumOfMidiJobGrenzePoso)
                        {
                            // When the annual total exceeds the tax-free room, one share is cut to
                            // what is left. If the AN amount alone exceeds the room, the AN share
                            // is cut; otherwise the AG share is. Example: room 7,200 with AN 500
                            // and AG 200 monthly: 6,000 fits but the total of 8,400 does not, so
                            // AG becomes 600 − 500 = 100.
                            if ((dwBeitragAN * zahlungenImJahr) > sumOfMidiJobGrenzePoso)
                            {
                                dwBeitragAN = (sumOfMidiJobGrenzePoso / zahlungenImJahr) - dwBeitragAG;
                                lOk = false;
                            }
                            else
                            {
                                dwBeitragAG = (sumOfMidiJobGrenzePoso / zahlungenImJahr) - dwBeitragAN;
                                lOk = false;
                            }

                            drw.BeitragAN = dwBeitragAN;
                            drw.BeitragAG = dwBeitragAG;
                        }

                        // ein jeglicher bAV-Beitrag ist SV- und St-frei
                        hrg.AddBruttoBezug("bAV-Beitrag Arbeitgeber", eBezugsart.F, eBezugsart.F, bavBezugsart, dwBeitragAG);
                        // aber - je nach Beitragshöhe - SV-pflichtig

                        if ((dwBeitragAN + dwBeitragAG) * zahlungenImJahr > sumOfMidiJobGrenzeKV)
                        {
                            // Applies when the annual total exceeds the remaining KV room. The
                            // three values end up as the SV-free AN part, the share of room used,
                            // and the part that stays SV-liable.
                            double dwSVDiffAN;
                            double dwSVDiffAG;
                            double dwSVDiffRest;

                            // nur ein Teil des Beitrags ist noch möglich
                            dwSVDiffAN = 0;
                            dwSVDiffAG = sumOfMidiJobGrenzeKV / zahlungenImJahr;
                            dwSVDiffRest = 0;

                            // beim Arbeitnehmer einen evtl. Teilbetrag berücksichtigen
                            if (dwBeitragAN != 0)
                            {
                                // AN-Antel kann noch SV-frei umgewandelt werden
                                if ((dwBeitragAN * zahlungenImJahr) < sumOfMidiJobGrenzeKV)
                                {
                                    // The whole AN amount fits, so it is entered SV-free and its
                                    // annual value is taken off the room. For example, a room of
                                    // 3,600 and AN 200 monthly give 2,400 < 3,600, leaving 1,200.
                                    dwSVDiffAG = dwBeitragAN;
                                    dwSVDiffAN = dwBeitragAN;
                                    sumOfMidiJobGrenzeKV -= dwBeitragAN * zahlungenImJahr;
                                }
                                else
                                {
                                    // Only part fits. With a room of 3,600 and AN 400 monthly, 300
                                    // per month is SV-free, 100 stays SV-liable, and the room is
                                    // used up.
                                    dwSVDiffRest = dwBeitragAN - (sumOfMidiJobGrenzeKV / zahlungenImJahr);
                                    dwSVDiffAG = sumOfMidiJobGrenzeKV / zahlungenImJahr;
                                    dwSVDiffAN = sumOfMidiJobGrenzeKV / zahlungenImJahr;
                                    sumOfMidiJobGrenzeKV = 0;
                                }
                            }

                            // beim Arbeitgeber einen evtl. Teilbetrag berücksichtigen
                            if ((dwBeitragAG * zahlungenImJahr) + basisForKGV_Jobber_ZVK > sumOfMidiJobGrenzeKV)
                            {
                                // gesamten AG nicht mehr umwandelbar
                                dwSVDiffRest += dwBeitragAG - (sumOfMidiJobGrenzeKV / zahlungenImJahr);

                                if (dwSVDiffAG == 0)
                                {
                                    dwSVDiffAG = ((dwSVDiffAG * zahlungenImJahr) - (dwBeitragAG * zahlungenImJahr) - basisForKGV_Jobber_ZVK + basisForKGV_GGF_ZVK + sumOfMidiJobGrenzeKV) / zahlungenImJahr;
                                }
                                else
                                {
                                    dwSVDiffAG += (sumOfMidiJobGrenzeKV / zahlungenImJahr);
                                }
                                sumOfMidiJobGrenzeKV = 0;
                            }

                            basisForKGV_GGF_ZVK += (dwBeitragAN - dwSVDiffAG) * zahlungenImJahr;

                            // When an SV-free part was found, the SV-free and SV-liable pieces are
                            // entered separately. Otherwise the whole AN plus AG amount is entered
                            // as tax-free (F) but SV-liable (L).
                            if (dwSVDiffAG != 0)
                            {
                                if (dwSVDiffAN > 0)
                                {
                                    hrg.AddBruttoBezug("SV-/St frei", eBezugsart.F, eBezugsart.F, bavBezugsart, dwSVDiffAN);
                                }
                                if (dwSVDiffRest > 0)
                                {
                                    hrg.AddBruttoBezug("SV-pflichtig, St frei", eBezugsart.F, eBezugsart.L, bavBezugsart, dwSVDiffRest);
                                }
                            }
                            else
                            {
                                hrg.AddBruttoBezug("SV-pflichtig, St frei", eBezugsart.F, eBezugsart.L, bavBezugsart, dwBeitragAN + dwBeitragAG);
                            }

                        }
                        else
                        {
                            // alles SV-frei
                            hrg.AddBruttoBezug("SV-/St frei", eBezugsart.F, eBezugsart.F, bavBezugsart, dwBeitragAN);

                            // Everything fits, so the room shrinks by the annual total. The AG
                            // amount was already entered as fully free above, so no further AG
                            // item is needed.
                            sumOfMidiJobGrenzeKV -= (dwBeitragAN + dwBeitragAG) * zahlungenImJahr;
                        }

                        // Gehaltsverzicht beim Arbeitnehmer
                        hrg.AddBruttoBezug("Gehaltsverzicht", eBezugsart.L, eBezugsart.L, bavBezugsart, -dwBeitragAN);

                        if (this.bavAGBeitragZusaetzlich)
                        {
                            hrg.AddNettoBezug("Altersvorsorge Vertrag (" + drw.DurchfuehrungswegbAV.toShortString() + ")", -dwBeitragAN);
                        }
                        else
                        {
                            hrg.AddNettoBezug("Altersvorsorge Vertrag (" + drw.DurchfuehrungswegbAV.toShortString() + ")", -(dwBeitragAN + dwBeitragAG));
                        }

                        // The Poso room shrinks by the configured total. The possibly capped AG
                        // amount is remembered for the KV split of later contracts.
                        sumOfMidiJobGrenzePoso -= drw.Ergebnis.Gesamtbeitrag * zahlungenImJahr;
                        basisForKGV_Jobber_ZVK += drw.BeitragAG * zahlungenImJahr;
                    }
                    else
                    {
                        // Pensionszusage, Unterstützungskasse
                        hrg.AddBruttoBezug("bAVs-Beitrag Arbeitgeber", Finanzplaner.eBezugsart.F, Finanzplaner.eBezugsart.F, bavBezugsart, dwBeitragAG);

                        // Only the AN amount is split against the SV room here, and any excess
                        // stays SV-liable but tax-free. For example, a room of 3,600 and AN 400
                        // monthly give 300 SV-free and 100 SV-liable.
                        if ((dwBeitragAN + dwBeitragAG) * zahlungenImJahr > sumOfMidiJobGrenzeSV)
                        {
                            double dwSVDiff;

                            if (dwBeitragAN * zahlungenImJahr < sumOfMidiJobGrenzeSV)
                            {
                                dwSVDiff = dwBeitragAN;
                                sumOfMidiJobGrenzeSV -= dwBeitragAN * zahlungenImJahr;
                            }
                            else
                            {
                                dwSVDiff = sumOfMidiJobGrenzeSV / zahlungenImJahr;
                                sumOfMidiJobGrenzeSV = 0;
                            }

                            hrg.AddBruttoBezug("SV-/St frei", eBezugsart.F, eBezugsart.F, bavBezugsart, dwSVDiff);
                            hrg.AddBruttoBezug("SV-pflichtig, St frei", eBezugsart.F, eBezugsart.L, bavBezugsart, dwBeitragAN - dwSVDiff);
                        }
                        else
                        {
                            hrg.AddBruttoBezug("SV-/St frei", eBezugsart.F, eBezugsart.F, bavBezugsart, dwBeitragAN);

                            sumOfMidiJobGrenzeSV -= dwBeitragAN * zahlungenImJahr;
                        }

                        // Gehaltsverzicht beim Arbeitnehmer
                        hrg.AddBruttoBezug("Gehaltsverzicht", eBezugsart.L, eBezugsart.L, bavBezugsart, -dwBeitragAN);

                        if (this.bavAGBeitragZusaetzlich)
                        {
                            hrg.AddNettoBezug("Altersvorsorge Vertrag (" + drw.DurchfuehrungswegbAV.toShortString() + ")", -dwBeitragAN);
                        }
                        else
                        {
                            hrg.AddNettoBezug("Altersvorsorge Vertrag (" + drw.DurchfuehrungswegbAV.toShortString() + ")", -(dwBeitragAN + dwBeitragAG));
                        }

                    }

                    // Totals over all active contracts, using the possibly capped amounts.
                    // BerechneAGKosten adds hrg.bAVBeitragAG to the employer costs and uses it for
                    // the Förderbetrag.
                    hrg.bAVBeitragAN += dwBeitragAN;
                    hrg.bAVBeitragAG += dwBeitragAG;

                    if (drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Direktversicherung
                        || drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Pensionsfonds
                        || drw.DurchfuehrungswegbAV == Finanzplaner.eDurchfuehrungsweg_bAV.Pensionskasse)
                    {
                        hrg.bavBeitragAG_DV += dwBeitragAG;
                    }

                    if (!lOk)
                    {
                        hrg.durchfuehrungswegeValide = false;
                    }
                }
            }

            // For a GGF or Beamter with private insurance, the "SV-pflichtig, " prefix is removed
            // from every item label. Only the labels change; the SV kinds of the items stay as
            // they were.
            if (BerufsgruppeConverter.isGGF(hrf.Berufsgruppe) || BerufsgruppeConverter.isBeamter(hrf.Berufsgruppe))
            {
                if (KrankenversicherungHelper.ISPKVOrBeihilfe(hrf.Krankenversicherung.Versicherungstyp))
                {
                    foreach (var item in hrg.Bruttobezuege)
                    {
                        item.Bezeichnung = item.Bezeichnung.Replace("SV-pflichtig, ", "");
                    }
                }
            }

            // The remaining rooms are annual, so they are shown divided by 12 as monthly amounts,
            // after all contracts have used their share.
            hrg.HinweisMaximalMoeglicheBeitraege = "<p style='font-size:20px;font-weight:bold'>maximal möglicher Beitrag<br>vor einer neuen bAV</p>" +
                      "<p><b>Direktversicherung, Pensionsfonds, Pensionskasse </b></p>" +
            "<p>Es sind noch <b>" + (sumOfMidiJobGrenzePoso / 12).toEuroString(eStringFormatZero.value) + "</b> steuerfrei als mtl. Beitrag möglich.<br> " +
            "Davon sind <b>" + (sumOfMidiJobGrenzeKV / 12).toEuroString(eStringFormatZero.value) + "</b> sv-frei abzugsfähig.</p>" +
            "<p><b>Pensionszusage, U-Kasse</b></p>" +
            "<p>Der maximale Beitrag ist nicht beschränkt.<br>Es sind noch <b>" + (sumOfMidiJobGrenzeSV / 12).toEuroString(eStringFormatZero.value) + "</b> sv-frei abzugsfähig.</p>";

            hrg.HinweisMaximalMoeglicheBeitraege = Finanzplaner.Allgemein.StringHelper.FormatTextBreite(hrg.HinweisMaximalMoeglicheBeitraege, 80);

        }
        /// <summary>
        /// brutto Füllen
        /// </summary>
        private void FuelleBrutto()
        {
            // Called on every Berechnen() run, so all result lists and totals are rebuilt from hrf each
            // time.
            hrg.Clear();
            hrg.Bruttobezuege.Clear();
            hrg.Nettobezuege.Clear();
            hrg.AGKosten.Clear();

            // Standard Brutto-Entgelt im Monat
            hrg.AddBruttoBezug("Gehalt", Finanzplaner.eBezugsart.L, Finanzplaner.eBezugsart.L, this.hrf.Bruttogehalt);

            // Sonderzahlung
            string sonderzahlung = "Sonderzahlung";
            // hrf.Bezeichnung must not be null, since Trim() is called on it.
            if (hrf.Bezeichnung.Trim().Length > 0)
            {
                sonderzahlung = $"{sonderzahlung} ({this.hrf.Bezeichnung.Trim()})";
            }

            // Entered even when hrf.Einmalzahlung is 0. Taxed as other pay and insured as one-off pay, the
            // same kinds SummeSonderzahlungen() sums.
            hrg.AddBruttoBezug(sonderzahlung, Finanzplaner.eBezugsart.S, Finanzplaner.eBezugsart.E, this.hrf.Einmalzahlung);

            // geldwerter Vorteil
            if (this.hrf.GeldwerterVorteil != 0)
            {
                // A geldwerter Vorteil is taxable and SV-liable as current pay, but the same
                // amount is taken back out of net pay.
                hrg.AddBruttoBezug("Geldwerter Vorteil", Finanzplaner.eBezugsart.L, Finanzplaner.eBezugsart.L, this.hrf.GeldwerterVorteil);
                hrg.AddNettoBezug("Geldwerter Vorteil", -this.hrf.GeldwerterVorteil);
            }

            // Zeitwertkonto
            if (this.hrf.ZeitwertkontoAN != 0)
            {
                // The AN Zeitwertkonto amount lowers current taxable and SV gross. Because its GB
                // kind is kein, GesamtBrutto is unchanged, so the amount leaves the payout through
                // the net item instead.
                hrg.AddBruttoBezug("Beitrag Zeitwertkonto", Finanzplaner.eBezugsart.L, Finanzplaner.eBezugsart.L, Finanzplaner.eBezugsart.kein, -this.hrf.ZeitwertkontoAN);
                hrg.AddNettoBezug("Beitrag Zeitwertkonto", -this.hrf.ZeitwertkontoAN);
                hrg.BeitragArbeitszeitwertkonto = this.hrf.ZeitwertkontoAN;
            }
            if (this.hrf.ZeitwertkontoAG != 0)
            {
                // The AG amount is free of tax and SV and, with GB kind kein, outside
                // GesamtBrutto. BerechneAGKosten adds hrg.BeitragAGArbeitszeitwertkonto to the
                // total employer cost.
                hrg.AddBruttoBezug("AG-Beitrag Zeitwertkonto", eBezugsart.F, eBezugsart.F, Finanzplaner.eBezugsart.kein, this.hrf.ZeitwertkontoAG);
                hrg.BeitragAGArbeitszeitwertkonto = this.hrf.ZeitwertkontoAG;
            }

            // AG Anteil und Eigenbeitrag Vermögensbildung
            if (this.hrf.VWLArbeitgeber > 0 || this.hrf.VWLArbeitnehmer > 0)
            {
                // The AG VWL share is taxable current pay. The net item removes both the AG and
                // the AN share from the payout.
                if (this.hrf.VWLArbeitgeber > 0)
                {
                    hrg.AddBruttoBezug("AG-Anteil VWL", eBezugsart.L, eBezugsart.L, this.hrf.VWLArbeitgeber);
                }
                hrg.AddNettoBezug("Vermögensbildung", -this.hrf.VWLArbeitgeber - this.hrf.VWLArbeitnehmer);
            }

            hrg.VWL_AG = this.hrf.VWLArbeitgeber;
            hrg.VWL_AN = this.hrf.VWLArbeitnehmer;

            // Korrekturen des steuer- und sv-pflichtigen Bruttos
            if (this.hrf.KorrekturStBrutto != 0 && this.hrf.KorrekturSVBrutto != 0 && this.hrf.KorrekturStBrutto == this.hrf.KorrekturSVBrutto)
            {
                // Equal nonzero corrections are entered once, as taxable and SV-liable. Otherwise
                // each nonzero correction gets its own item: tax-only (L, F) or SV-only (F, L).
                hrg.AddBruttoBezug("Korrektur steuer- / svpfl. Bruttogehalt", eBezugsart.L, eBezugsart.L, eBezugsart.kein, this.hrf.KorrekturSVBrutto);
            }
            else
            {
                if (this.hrf.KorrekturStBrutto != 0)
                {
                    hrg.AddBruttoBezug("Korrektur steuerpflichtiges Bruttogehalt", eBezugsart.L, eBezugsart.F, eBezugsart.kein, this.hrf.KorrekturStBrutto);
                }
                if (this.hrf.KorrekturSVBrutto != 0)
                {
                    hrg.AddBruttoBezug("Korrektur sozialversicherungspflichtig Bruttogehalt", eBezugsart.F, eBezugsart.L, eBezugsart.kein, this.hrf.KorrekturSVBrutto);
                }
            }

            double dwZusatzMonatsbezugJahr = 0;

            foreach (Finanzplaner.Rechner.BruttoBezugIntern Enummerator in hrf.BruttoBezuege)
            {
                Finanzplaner.Rechner.BruttoBezugIntern item = Enummerator;
                // Only active, nonzero input entries are copied, and they are shared with hrf.BruttoBezuege,
                // not cloned.
                if (item.Aktiv && item.Betrag != 0)
                {
                    hrg.Bruttobezuege.Add(item);
                    if (item.GB == Finanzplaner.eBezugsart.kein)
                    {
                        dwZusatzMonatsbezugJahr += item.Betrag;
                    }
                }
            }

            foreach (Finanzplaner.Rechner.NettoBezug item in hrf.NettoBezuege)
            {
                // Input net items are copied into new NettoBezugIntern objects. An item with
                // amount 0 is still kept when it has extra AG costs.
                if (item.Aktiv)
                {
                    if (item.Betrag != 0 || item.ZusatzKostenAG != 0)
                    {
                        hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern(item));
                    }
                }
            }

            this.pauschalsteuerOptimierung = 0;
            foreach (Finanzplaner.Rechner.LohnOptimierung item in this.hrf.Lohnoptimierungen)
            {
                Finanzplaner.Rechner.LohnOptimierung tmpLoptim = item;
                // Each active optimisation with a nonzero amount, other than geldwerterVorteil and
                // Nettolohnversteuerung, becomes an item. steuerfrei becomes a free gross item,
                // NettoBeAbzuege a net item, and every other kind a P gross item whose flat tax is
                // collected for the AG.
                if (tmpLoptim.Aktiv)
                {
                    if (tmpLoptim.Betrag != 0 && tmpLoptim.Steuervorschrift != Finanzplaner.eOptimierungSteuervorschrift.geldwerterVorteil)
                    {
                        if (tmpLoptim.Steuervorschrift != Finanzplaner.eOptimierungSteuervorschrift.Nettolohnversteuerung)
                        {
                            if (tmpLoptim.Steuervorschrift == Finanzplaner.eOptimierungSteuervorschrift.steuerfrei)
                            {
                                hrg.Bruttobezuege.Add(new Finanzplaner.Rechner.BruttoBezugIntern(tmpLoptim.Beschreibung, Finanzplaner.eBezugsart.F, Finanzplaner.eBezugsart.F, tmpLoptim.Betrag));
                            }
                            else if (tmpLoptim.Steuervorschrift == Finanzplaner.eOptimierungSteuervorschrift.NettoBeAbzuege)
                            {
                                hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern(tmpLoptim.Beschreibung, tmpLoptim.Betrag));
                            }
                            else
                            {
                                // AGPauschStr30SV stays SV-liable (L). The other flat-tax kinds
                                // are SV-free (F).
                                if (tmpLoptim.Steuervorschrift == Finanzplaner.eOptimierungSteuervorschrift.AGPauschStr30SV)
                                {
                                    hrg.Bruttobezuege.Add(new Finanzplaner.Rechner.BruttoBezugIntern(tmpLoptim.Beschreibung, Finanzplaner.eBezugsart.P, Finanzplaner.eBezugsart.L, tmpLoptim.Betrag));
                                }
                                else
                                {
                                    hrg.Bruttobezuege.Add(new Finanzplaner.Rechner.BruttoBezugIntern(tmpLoptim.Beschreibung, Finanzplaner.eBezugsart.P, Finanzplaner.eBezugsart.F, tmpLoptim.Betrag));
                                }

                                // The gross-up for soli alone is 1.055. With church tax the
                                // flat-tax church rate is added too, so a rate of 7 gives 1 +
                                // 0.055 + 0.07 = 1.125.
                                double plusKiStundSOLI = 1.055;
                                if (hrf.Kirchensteuerpflichtig)
                                {
                                    plusKiStundSOLI = 1 + (0.055 + Rechengroessen.KirchensteuerSatzPauschaleLohnsteuer(true, this.hrf.BundeslandKirchensteuer) * 0.01);
                                }
                                this.pauschalsteuerOptimierung += tmpLoptim.PauschalSteuerAG() * plusKiStundSOLI;
                            }

                            // Every handled optimisation also gets a zero-amount net item built
                            // with the flag and amount arguments. BerechneAGKosten reads the net
                            // items before Berechnen removes the zero-amount ones.
                            hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern(tmpLoptim.Beschreibung, 0, true, tmpLoptim.Betrag));
                            if (tmpLoptim.Sachbezug)
                            {
                                // A Sachbezug is deducted again from net, so the payout does not
                                // include it.
                                hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern(tmpLoptim.Beschreibung, -tmpLoptim.Betrag));
                            }
                        }
                    }
                }
            }

            foreach (Finanzplaner.Rechner.NettoBezugIntern Kosten in hrg.Nettobezuege)
            {
                // Items are deep-copied, so raising Betrag by the extra AG cost does not change
                // the entry in hrg.Nettobezuege.
                if (Kosten.BertragDurchAG)
                {
                    Finanzplaner.Rechner.NettoBezugIntern NBKosten = Kosten.DeepCopy();
                    NBKosten.Betrag += NBKosten.ZusatzKostenAG;
                    hrg.AGKosten.Add(NBKosten);
                }
            }

            // Zusatzversorgung 

            double dwZVKUmlageZusatzAG = 0;
            double dwZVKUmlageZusatzAN = 0;
            double dwZVKUmlageKapitalDeckungAG = 0;
            double dwZVKUmlageKapitalDeckungAN = 0;
            // Replaced from hrf.Zusatzversorgungskasse when a ZVK is set; only the ZVK branch uses it.
            double dwZVKuneingeschraenztPauschalVersteuert = 92.03;

            if (hrf.Zusatzversorgungskasse.Zusatzversorgung != eZusatzversorgung.keine)
            {
                // Ermittlung der Zusatzversorgung
                dwZVKUmlageZusatzAG = hrf.Zusatzversorgungskasse.UmlageAG;
                dwZVKUmlageZusatzAN = hrf.Zusatzversorgungskasse.UmlageAN;
                dwZVKUmlageKapitalDeckungAG = hrf.Zusatzversorgungskasse.BeitragKapitaldeckungAG;
                dwZVKUmlageKapitalDeckungAN = hrf.Zusatzversorgungskasse.BeitragKapitaldeckungAN;
                dwZVKuneingeschraenztPauschalVersteuert = hrf.Zusatzversorgungskasse.MaxPauschalversteuert;

                // mtl. Entgelt für  Zusatzversorgung ermitteln
                double dwZVKpflichtigesEntgelt = 0;

                // Der Monatsbetrag wird aus den laufenden Bezügen berechnet
                foreach (Finanzplaner.Rechner.BruttoBezugIntern item in this.hrg.Bruttobezuege)
                {
                    Finanzplaner.Rechner.BruttoBezugIntern ZVKBezug = item;
                    // The ZVK base is the sum of the entries so far with GB J, so bAV and ZVK
                    // entries added later are not part of it. hrf.ZVKEntgelt overrides it.
                    if (ZVKBezug.GB == Finanzplaner.eBezugsart.J)
                    {
                        dwZVKpflichtigesEntgelt += ZVKBezug.Betrag;
                    }
                }
                // Laufendes mtl. Entgelt für die ZVK frei berechenbar

                if (this.hrf.ZVKEntgelt != 0)
                {
                    dwZVKpflichtigesEntgelt = this.hrf.ZVKEntgelt;
                }

                hrg.ZVK.ZVK_pflichtiges_Entgelt = dwZVKpflichtigesEntgelt;

                hrg.ZVK.ZVK_AN_Satz = dwZVKUmlageZusatzAN;
                hrg.ZVK.ZVK_AG_Satz = dwZVKUmlageZusatzAG;

                // Rates are percentages of the ZVK base, rounded to cents. A base of 3,000 at 6.45
                // gives 193.50.
                hrg.ZVK.ZVK_AG_Beitrag = Math.Round(dwZVKpflichtigesEntgelt * dwZVKUmlageZusatzAG * 0.01, 2);
                hrg.ZVK.ZVK_AN_Beitrag = Math.Round(dwZVKpflichtigesEntgelt * dwZVKUmlageZusatzAN * 0.01, 2);

                // BerechneBBGZurSV, called next, reads these Zusatzbeitrag values to shrink the
                // bAV rooms, so this block must come first.
                hrg.ZVK.ZVK_AN_Zusatzbeitrag = Math.Round(dwZVKpflichtigesEntgelt * dwZVKUmlageKapitalDeckungAN * 0.01, 2);
                hrg.ZVK.ZVK_AG_Zusatzbeitrag = Math.Round(dwZVKpflichtigesEntgelt * dwZVKUmlageKapitalDeckungAG * 0.01, 2);

            }
            else // ZVK = Keine
            {
                hrg.ZVK.Clear();
            }

            // Must come after the input items are listed and before the summation below, so that
            // the bAV items it adds count in the bases.
            BerechneBBGZurSV();

            // Ergebnisse der Brutto-Bezüge feststellen

            foreach (Finanzplaner.Rechner.BruttoBezugIntern Enummerator in hrg.Bruttobezuege)
            {
                var dwBezugHoehe = Enummerator.Betrag;

                // Tax kind L adds to current taxable gross, H adds half the amount, and S goes to
                // other pay. F, P and the flat-tax kinds add nothing to the tax bases.
                switch (Enummerator.St)
                {
                    case eBezugsart.L:
                        hrg.ErgebnisseL.Steuer_Brutto += dwBezugHoehe;
                        break;
                    case eBezugsart.H:
                        hrg.ErgebnisseL.Steuer_Brutto += dwBezugHoehe * 0.5;
                        break;
                    case eBezugsart.S:
                        hrg.ErgebnisseS.Steuer_Brutto += dwBezugHoehe;
                        break;
                }

                // SV kind E feeds the one-off SV bases and L feeds the current ones, both through
                // AddValueToSV. Any other SV kind adds nothing.
                switch (Enummerator.SV)
                {
                    case eBezugsart.E:
                        hrg.ErgebnisseE.AddValueToSV(dwBezugHoehe);
                        break;
                    case eBezugsart.L:
                        hrg.ErgebnisseL.AddValueToSV(dwBezugHoehe);
                        break;
                }

                // Only GB J items make up GesamtBrutto. GesamtBruttoN starts equal to it and
                // receives the kein items of hrf.BruttoBezuege below.
                if (Enummerator.GB == Finanzplaner.eBezugsart.J)
                {
                    hrg.GesamtBrutto = hrg.GesamtBrutto + dwBezugHoehe;
                    hrg.GesamtBruttoN = hrg.GesamtBruttoN + dwBezugHoehe;
                }
            }

            // Negative totals, for example after large salary conversions, are floored at 0.
            if (this.hrg.ErgebnisseL.Steuer_Brutto < 0)
            {
                this.hrg.ErgebnisseL.Steuer_Brutto = 0;
            }
            if (this.hrg.ErgebnisseS.Steuer_Brutto < 0)
            {
                this.hrg.ErgebnisseS.Steuer_Brutto = 0;
            }

            // Only hrf.BruttoBezuege input entries with GB kein go into GesamtBruttoN, not entries added by
            // this class.
            foreach (Finanzplaner.Rechner.BruttoBezugIntern item in this.hrf.BruttoBezuege)
            {
                if (item.GB == Finanzplaner.eBezugsart.kein)
                {
                    this.hrg.GesamtBruttoN += item.Betrag;
                }
            }

            // jetzt kommt die ZVK-Sonderbehandlung nach dem BMF-Schreiben vom 11.11.2004 dazu

            if (this.hrf.Zusatzversorgungskasse.Zusatzversorgung != eZusatzversorgung.keine)
            {
                // The ZVK taxable base is GesamtBrutto unless hrf.ZVKEntgelt is set.
                var dwZVKsteuerpflichtiges = this.hrg.GesamtBrutto;

                if (this.hrf.ZVKEntgelt != 0)
                {
                    dwZVKsteuerpflichtiges = this.hrf.ZVKEntgelt;
                }

                var dwZVKpflichtigesEntgelt = 0.0;

                // Sums the monthly AN plus AG amounts of active Direktversicherung, Pensionskasse
                // and Pensionsfonds contracts, using the values BerechneBBGZurSV may have capped.
                foreach (var durchfW in this.hrf.Durchfuehrungswege)
                {
                    if (durchfW.Aktiv)
                    {
                        if (durchfW.BeitragAN != 0 || durchfW.BeitragAG != 0)
                        {
                            if (durchfW.DurchfuehrungswegbAV == eDurchfuehrungsweg_bAV.Direktversicherung
                                || durchfW.DurchfuehrungswegbAV == eDurchfuehrungsweg_bAV.Pensionskasse
                                || durchfW.DurchfuehrungswegbAV == eDurchfuehrungsweg_bAV.Pensionsfonds)
                            {
                                dwZVKpflichtigesEntgelt += durchfW.BeitragAN + durchfW.BeitragAG;
                            }
                        }
                    }
                }

                var dwZVKSteuerpflichtigerVorvampir = 0.0;
                var dwZVKSteuerpflichtigerNachvampir = 0.0;

                // Kapitaldeckung
                if (dwZVKUmlageKapitalDeckungAN != 0)
                {
                    // The AN capital-cover share is a percentage of the ZVK taxable base. It is
                    // both listed as an item and subtracted directly from ErgebnisseL, because the
                    // summation loop has already run.
                    dwZVKSteuerpflichtigerNachvampir = Math.Round(dwZVKsteuerpflichtiges * dwZVKUmlageKapitalDeckungAN * 0.01, 2);

                    hrg.AddBruttoBezug($"Zusatzbeitrag Kapitaldeckung ({dwZVKUmlageKapitalDeckungAN.toProzentString(true)})", eBezugsart.L, eBezugsart.L, eBezugsart.kein, -dwZVKSteuerpflichtigerNachvampir);
                    hrg.ErgebnisseL.Steuer_Brutto -= dwZVKSteuerpflichtigerNachvampir;
                    hrg.ErgebnisseL.AddValueToSV(-dwZVKSteuerpflichtigerNachvampir);
                }

                //AG
                if (dwZVKUmlageKapitalDeckungAG != 0)
                {
                    // The AG capital-cover share adds no item here but uses up the free amount
                    // below.
                    dwZVKSteuerpflichtigerVorvampir = Math.Round(dwZVKsteuerpflichtiges * dwZVKUmlageKapitalDeckungAG * 0.01, 2);
                }

                // Monthly 4 % of the West BBG. For example, an annual BBG of 90,000 gives 7,500 ×
                // 0.04 = 300.
                var mndliBBG = Rechengroessen.BBG_zur_SV(hrf.Abrechnungsdatum.Year, eBundesland.West, 0, 12) / 12;
                var mndlPoso2018Pj = (mndliBBG * 0.04);
                // Amounts above that limit become SV-liable. For example, AN 50, AG 100 and bAV
                // 200 give 350 − 300 = 50, added to current SV gross as a tax-free, SV-liable
                // item.
                if (dwZVKSteuerpflichtigerNachvampir + dwZVKSteuerpflichtigerVorvampir + dwZVKpflichtigesEntgelt > (mndlPoso2018Pj))
                {
                    double dwSVDiff = dwZVKSteuerpflichtigerNachvampir + dwZVKSteuerpflichtigerVorvampir + dwZVKpflichtigesEntgelt - (mndlPoso2018Pj);
                    hrg.AddBruttoBezug("Zusatzbeitrag Kapitaldeckung SV-Korrektur", eBezugsart.F, eBezugsart.L, eBezugsart.kein, dwSVDiff);
                    hrg.ErgebnisseL.AddValueToSV(dwSVDiff);
                }

                // The AG Umlage is treated in stages: first against the free amount, then
                // flat-taxed up to the cap, and any rest is taxed individually.
                var dwZVKAGSteuerpflichtigerAltfall = hrg.ZVK.ZVK_AG_Beitrag;

                // The monthly free amount is the monthly BBG times the percentage from
                // Rechengroessen.Paragraph3Nr56Prozent.
                var dwZVKFreibetrag = Math.Round((Rechengroessen.BBG_zur_SV(hrf.Abrechnungsdatum.Year, eBundesland.West, 0, 12) / 12) * Rechengroessen.Paragraph3Nr56Prozent(hrf.Abrechnungsdatum.Year) * 0.01, 2);

                // vereinfachtes Schema im Aufzehr-Modell
                if (hrf.Zusatzversorgungskasse.ZVKModell == eZVKModell.Aufzehrmodell)
                {
                    // In the Aufzehrmodell, the free amount is the annual amount minus what the
                    // earlier months used at this month's AN plus AG Umlage. For example, 3,600 in
                    // month 4 at 250 a month gives 3,600 − 3 × 250 = 2,850.
                    double aufzehr100 = Math.Round(Rechengroessen.BBG_zur_SV(hrf.Abrechnungsdatum.Year, eBundesland.West, 0, 12) * Rechengroessen.Paragraph3Nr56Prozent(hrf.Abrechnungsdatum.Year) * 0.01, 2);
                    int verbleibendeMonateImJahr = hrf.Abrechnungsdatum.Month - 1;
                    double ansparsicherMonatlichLohntreu = hrg.ZVK.ZVK_AN_Beitrag + hrg.ZVK.ZVK_AG_Beitrag;

                    dwZVKFreibetrag = aufzehr100 - (verbleibendeMonateImJahr * ansparsicherMonatlichLohntreu);
                    if (dwZVKFreibetrag < 0)
                    {
                        dwZVKFreibetrag = 0;
                    }
                }

                // The free amount is reduced in turn by the bAV amounts, the AG capital cover and
                // the AN capital cover, with each step floored at 0.
                if (dwZVKpflichtigesEntgelt > 0)
                {
                    dwZVKFreibetrag -= dwZVKpflichtigesEntgelt;
                    if (dwZVKFreibetrag < 0)
                    {
                        dwZVKFreibetrag = 0;
                    }
                }
                if (dwZVKSteuerpflichtigerVorvampir > 0)
                {
                    dwZVKFreibetrag -= dwZVKSteuerpflichtigerVorvampir;
                    if (dwZVKFreibetrag < 0)
                    {
                        dwZVKFreibetrag = 0;
                    }
                }
                if (dwZVKSteuerpflichtigerNachvampir > 0)
                {
                    dwZVKFreibetrag -= dwZVKSteuerpflichtigerNachvampir;
                    if (dwZVKFreibetrag < 0)
                    {
                        dwZVKFreibetrag = 0;
                    }
                }

                // If the AG Umlage fits, the free amount recorded is the Umlage itself. Otherwise
                // the free amount is used up and the rest carries on; an Umlage of 200 with 120
                // free leaves 80.
                if (dwZVKAGSteuerpflichtigerAltfall < dwZVKFreibetrag)
                {
                    dwZVKFreibetrag = dwZVKAGSteuerpflichtigerAltfall;
                    dwZVKAGSteuerpflichtigerAltfall = 0;
                }
                else
                {
                    dwZVKAGSteuerpflichtigerAltfall -= dwZVKFreibetrag;
                }

                hrg.ZVK.ZVK_Freibetrag = dwZVKFreibetrag;
                if (dwZVKAGSteuerpflichtigerAltfall < 0)
                {
                    dwZVKAGSteuerpflichtigerAltfall = 0;
                }

                double dwZVKSteuerpflichtigesEntgelt = 0;
                double dwZVKPauschalbesteuert = 0;

                // The rest is flat-taxed up to dwZVKuneingeschraenztPauschalVersteuert, and
                // anything above that is taxed individually. Continuing the example with a cap of
                // 60: 60 is flat-taxed and 20 taxed individually.
                if (dwZVKAGSteuerpflichtigerAltfall <= dwZVKuneingeschraenztPauschalVersteuert)
                {
                    dwZVKPauschalbesteuert = dwZVKAGSteuerpflichtigerAltfall;
                    dwZVKAGSteuerpflichtigerAltfall = 0;
                }
                else
                {
                    dwZVKPauschalbesteuert = dwZVKuneingeschraenztPauschalVersteuert;
                    dwZVKAGSteuerpflichtigerAltfall -= dwZVKuneingeschraenztPauschalVersteuert;
                }

                hrg.ZVK.ZVK_pauschalversteuert = dwZVKPauschalbesteuert;

                dwZVKSteuerpflichtigesEntgelt = dwZVKAGSteuerpflichtigerAltfall;

                hrg.ZVK.ZVK_individuellVersteuert = dwZVKSteuerpflichtigesEntgelt;

                // Individually taxed Umlage raises current tax and SV gross. As above, it is
                // applied directly to ErgebnisseL as well as listed.
                if (dwZVKSteuerpflichtigesEntgelt > 0)
                {
                    hrg.AddBruttoBezug("ZVK Zuschlag steuerpflichtig", eBezugsart.L, eBezugsart.L, eBezugsart.kein, dwZVKSteuerpflichtigesEntgelt);
                    hrg.ErgebnisseL.Steuer_Brutto += dwZVKSteuerpflichtigesEntgelt;
                    hrg.ErgebnisseL.AddValueToSV(dwZVKSteuerpflichtigesEntgelt);
                }

                // zusätzliche SV-Korrektur
                if (hrg.ZVK.ZVK_AN_Beitrag + dwZVKSteuerpflichtigerVorvampir > (mndlPoso2018Pj + 150))
                {
                    // The part above 4 % of the monthly BBG plus a flat 150 is added to taxable
                    // and SV-liable current pay.
                    double dwSVDiff = hrg.ZVK.ZVK_AN_Beitrag + dwZVKSteuerpflichtigerVorvampir - (mndlPoso2018Pj + 150);
                    hrg.AddBruttoBezug("Zusatzbeitrag wg. Ausschöpfung § 3.63 EStG", eBezugsart.L, eBezugsart.L, eBezugsart.kein, dwSVDiff);
                    hrg.ErgebnisseL.Steuer_Brutto += dwSVDiff;
                    hrg.ErgebnisseL.AddValueToSV(dwSVDiff);
                }

                // Versteuerung als Zukunftssicherunsleistung
                double dwZVKZukunftssicherungsleistung = dwZVKFreibetrag + dwZVKPauschalbesteuert;

                // The free plus flat-taxed amount counts against a cap of 100. hrg.ZVK.Grenzbetrag
                // shows 100 or the lower actual amount, and the part above 100 becomes SV-liable;
                // 120 + 40 = 160 adds 60.
                double dwZVKGrenzbetrag = dwZVKZukunftssicherungsleistung;

                hrg.ZVK.beitragSatz3SvEV = dwZVKGrenzbetrag;

                hrg.ZVK.Grenzbetrag = 100;

                if (dwZVKGrenzbetrag > 100)
                {
                    dwZVKGrenzbetrag = 100;
                }
                else
                {
                    hrg.ZVK.Grenzbetrag = dwZVKGrenzbetrag;
                }

                dwZVKZukunftssicherungsleistung -= 100;

                if (dwZVKZukunftssicherungsleistung < 0)
                    dwZVKZukunftssicherungsleistung = 0;

                hrg.ZVK.HB1 = dwZVKZukunftssicherungsleistung;


                if (dwZVKZukunftssicherungsleistung > 0)
                {
                    hrg.AddBruttoBezug("SV-Pflicht-ZVK-Hinz", eBezugsart.F, eBezugsart.L, eBezugsart.kein, dwZVKZukunftssicherungsleistung);
                    hrg.ErgebnisseL.AddValueToSV(dwZVKZukunftssicherungsleistung);
                }

                hrg.ZVK.BeschriftungHB2 = "(" + Math.Min(hrg.ZVK.ZVK_AG_Beitrag, dwZVKGrenzbetrag).toEuroString(eStringFormatZero.value) + " : " + dwZVKUmlageZusatzAG.ToString("0.00") + " x " + (Math.Min(0.025, ((dwZVKUmlageZusatzAG * 0.01))) * 100).toProzentString(true) + ") = ";

                // A second SV addition: the AG Umlage, limited to the capped amount, is divided by
                // the Umlage rate, multiplied by at most 2.5 %, and 13.3 is then subtracted.
                // Umlage 100 at 6.45 gives 38.76, minus 13.3 leaves 25.46.
                var hasproz = 0.0;
                // The guard avoids a division by zero. With a rate of 0 the amount stays 0 and
                // FreibetragHB2 is set to 0.
                if (dwZVKUmlageZusatzAG != 0)
                {
                    hasproz = Math.Round(Math.Min(hrg.ZVK.ZVK_AG_Beitrag, dwZVKGrenzbetrag) / (dwZVKUmlageZusatzAG * 0.01) * Math.Min(0.025, ((dwZVKUmlageZusatzAG * 0.01))), 2);
                }

                hrg.ZVK.Beitrag2 = hasproz;

                if (dwZVKUmlageZusatzAG != 0)
                {
                    hrg.ZVK.FreibetragHB2 = 13.3;
                }
                else
                {
                    hrg.ZVK.FreibetragHB2 = 0;
                }

                hasproz -= 13.3;
                if (hasproz < 0)
                    hasproz = 0;
                hrg.ZVK.HB2 = hasproz;


                if (hasproz > 0)
                {
                    hrg.AddBruttoBezug("Vers-Anteil-ZVK", eBezugsart.F, eBezugsart.L, eBezugsart.kein, hasproz);
                    hrg.ErgebnisseL.AddValueToSV(hasproz);
                }
                // eigentliche Abzüge

                hrg.AddNettoBezug($"ZVK-Beitrag (AN: {dwZVKUmlageZusatzAN.toProzentString(true)})", -hrg.ZVK.ZVK_AN_Beitrag);

                if (dwZVKSteuerpflichtigerNachvampir != 0)
                {
                    hrg.AddNettoBezug($"ZVK-Beitrag (AN: {dwZVKUmlageKapitalDeckungAN.toProzentString(true)})", -dwZVKSteuerpflichtigerNachvampir);
                }

                // The AG Umlage is listed as a tax- and SV-free item outside GesamtBrutto, since
                // its SV effect was already applied above.
                if (hrg.ZVK.ZVK_AG_Beitrag != 0)
                {
                    hrg.AddBruttoBezug($"ZVK-Beitrag (AG: {dwZVKUmlageZusatzAG.toProzentString(true)})", Finanzplaner.eBezugsart.F, Finanzplaner.eBezugsart.F, eBezugsart.kein, hrg.ZVK.ZVK_AG_Beitrag);
                }
            }
            else
            {
                hrg.ZVK.Clear();
            }

            zvkPauschalversteuert = hrg.ZVK.ZVK_pauschalversteuert;

            // Private insured employees with a tax-free AG share get net subsidies. KV is half of
            // the basic, comfort, WeiterePKVBeitraege and hrf.G premiums, capped by
            // MaxAGZuschussPKV for the annual KV gross. PV is half the PV premium, capped
            // likewise.
            if (KrankenversicherungHelper.ISPKVOrBeihilfe(hrf.Krankenversicherung.Versicherungstyp) && hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil)
            {
                if (BerufsgruppeConverter.isAN(hrf.Berufsgruppe) || hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf || hrf.Berufsgruppe == eBerufsgruppe.Auszubildender)
                {
                    double KV_PV_Zuschuss_AN = (hrf.Krankenversicherung.PKV_BeitragBasisleistungen + hrf.Krankenversicherung.PKV_BeitragKomfortleistungen + hrf.WeiterePKVBeitraege + hrf.G) * 0.5;
                    double KV_Zuschuss_AN = Rechengroessen.MaxAGZuschussPKV(hrf.Abrechnungsdatum.Year, true, 0, hrg.KV_Brutto_Summe * 12, 0);

                    // AG-Beitragszuschuss bis zur Höhe des vom Arbeitgeber für eine entsprechende Beschäftigung im Inland zu zahlenden Arbeitgeberanteils
                    double KV_Zuschuss_AN_Satz = Math.Min(KV_PV_Zuschuss_AN, KV_Zuschuss_AN);

                    double PV_Zuschuss_AN = (Math.Min((hrf.Krankenversicherung.PKV_BeitragPflege * 0.5), Rechengroessen.MaxAGZuschussPPV(hrf.Abrechnungsdatum.Year, hrf.Bundesland, 0, hrg.PV_Brutto_Summe * 12)));

                    hrg.AddNettoBezug("AG-Zuschuss zur privaten KV", KV_Zuschuss_AN_Satz);
                    hrg.AddNettoBezug("AG-Zuschuss zur privaten PV", PV_Zuschuss_AN);

                    // BerechneAGKosten adds this value to hrg.SVBelastung_AG.
                    hrg.ErgebnisseAG.PKVZuschussAG = KV_Zuschuss_AN_Satz + PV_Zuschuss_AN;
                }
            }

            #region Beitragsbemessungsgrößen angedreht

            //   die Beitragsbemessungsgrenze für Rentenversicherung und für Arbeitslosenversicherung sind
            //   bei unterjähriger Beschäftigung anteilig zu verrechnen

            double hasMonateVorher = this.hrf.Abrechnungsdatum.Month - 1;
            // The monthly BBG for hrf.Bundesland, which also caps the current RV and AV bases below.
            double dwBBG = Finanzplaner.Rechengroessen.BBG_zur_SV(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland, 0, 12) / 12;
            double Belastungssatz = 0;
            double dafür = 0;

            // Rentenversicherung
            if (this.hrg.ErgebnisseL.RV_Brutto > dwBBG)
            {
                hrg.ErgebnisseL.RV_Brutto = dwBBG;
            }

            // Room left from earlier months is the BBG to date minus current pay to date minus
            // hrf.BereitsAbgerechneteEinmalbezuege. For example, month 7, BBG 7,550, pay 6,000 and BereitsAbgerechneteEinmalbezuege 2,000 give 45,300 − 38,000 =
            // 7,300. Adding this month's 1,550 caps one-off pay at 8,850.
            Belastungssatz = hasMonateVorher * dwBBG - (hasMonateVorher * this.hrg.ErgebnisseL.RV_Brutto + this.hrf.BereitsAbgerechneteEinmalbezuege);
            if (Belastungssatz < 0)
            {
                Belastungssatz = 0;
            }

            dafür = dwBBG - this.hrg.ErgebnisseL.RV_Brutto;
            if (dafür < 0)
            {
                dafür = 0;
            }

            if (this.hrg.ErgebnisseE.RV_Brutto > 0)
            {
                if (hrg.ErgebnisseE.RV_Brutto > Belastungssatz + dafür)
                {
                    hrg.ErgebnisseE.RV_Brutto = Belastungssatz + dafür;
                }
            }

            // Arbeitslosenversicherung
            if (!this.avPflichtig)
            {
                // Without AV liability all AV bases are zeroed, so no later step sees AV gross.
                hrg.ErgebnisseL.AV_Brutto = 0;
                hrg.ErgebnisseE.AV_Brutto = 0;
                hrg.ErgebnisseAG.AV_Brutto = 0;
            }
            else
            {
                if (hrg.ErgebnisseL.AV_Brutto > dwBBG)
                {
                    hrg.ErgebnisseL.AV_Brutto = dwBBG;
                }

                // Applies the same room formula as for RV to the AV base.
                Belastungssatz = hasMonateVorher * dwBBG - (hasMonateVorher * hrg.ErgebnisseL.AV_Brutto + this.hrf.BereitsAbgerechneteEinmalbezuege);
                if (Belastungssatz < 0)
                {
                    Belastungssatz = 0;
                }

                dafür = dwBBG - this.hrg.ErgebnisseL.AV_Brutto;
                if (dafür < 0)
                {
                    dafür = 0;
                }

                if (hrg.ErgebnisseE.AV_Brutto > 0)
                {
                    if (hrg.ErgebnisseE.AV_Brutto > Belastungssatz + dafür)
                    {
                        hrg.ErgebnisseE.AV_Brutto = Belastungssatz + dafür;
                    }
                }
            }


            // Getrennte Berücksichtigung von RV und AV!
            hrg.ErgebnisseL.SV_Brutto = Math.Max(this.hrg.ErgebnisseL.RV_Brutto, this.hrg.ErgebnisseL.AV_Brutto);
            hrg.ErgebnisseE.SV_Brutto = Math.Max(this.hrg.ErgebnisseE.RV_Brutto, this.hrg.ErgebnisseE.AV_Brutto);

            // private Kv und Pv haben keine BBG
            if (KrankenversicherungHelper.ISPKVOrBeihilfe(this.hrf.Krankenversicherung.Versicherungstyp) || this.hrf.Krankenversicherung.Versicherungstyp == eKrankenversicherung.FamilienMitversicherung || this.hrf.Krankenversicherung.Versicherungstyp == eKrankenversicherung.keineKrankenversicherung || this.hrf.Krankenversicherung.Versicherungstyp == eKrankenversicherung.keineAngabe)
            {
                // For private, family-insured, uninsured or unspecified insurance, the KV and PV
                // bases and the AG contributions are zeroed, so no cap is needed.
                hrg.ErgebnisseL.KV_Brutto = 0;
                hrg.ErgebnisseE.KV_Brutto = 0;
                hrg.ErgebnisseAG.KV_Brutto = 0;
                hrg.ErgebnisseL.PV_Brutto = 0;
                hrg.ErgebnisseE.PV_Brutto = 0;
                hrg.ErgebnisseAG.PV_Brutto = 0;
                hrg.ErgebnisseAG.PV_Beitrag = 0;
                hrg.ErgebnisseAG.KV_Beitrag = 0;
            }
            else
            {
                //  KV-BBG-------------------------------------------------------------

                double dwKVBBG = Finanzplaner.Rechengroessen.BBG_zur_KV(hrf.Abrechnungsdatum.Year, 0) / 12;
                // Statutory KV and PV use the monthly KV BBG and the same room formula as RV. The
                // one-off PV base is capped with the room computed from the KV base.
                if (hrg.ErgebnisseL.KV_Brutto > dwKVBBG)
                {
                    hrg.ErgebnisseL.KV_Brutto = dwKVBBG;
                }

                if (hrg.ErgebnisseL.PV_Brutto > dwKVBBG)
                {
                    hrg.ErgebnisseL.PV_Brutto = dwKVBBG;
                }

                hasMonateVorher = hrf.Abrechnungsdatum.Month - 1;

                Belastungssatz = hasMonateVorher * dwKVBBG - (hasMonateVorher * hrg.ErgebnisseL.KV_Brutto + hrf.BereitsAbgerechneteEinmalbezuege);
                if (Belastungssatz < 0)
                {
                    Belastungssatz = 0;
                }

                dafür = dwKVBBG - this.hrg.ErgebnisseL.KV_Brutto;
                if (dafür < 0)
                {
                    dafür = 0;
                }


                if (this.hrg.ErgebnisseE.KV_Brutto > 0)
                {
                    if (this.hrg.ErgebnisseE.KV_Brutto > Belastungssatz + dafür)
                    {
                        this.hrg.ErgebnisseE.KV_Brutto = Belastungssatz + dafür;
                    }
                }

                if (hrg.ErgebnisseE.PV_Brutto > 0)
                {
                    if (hrg.ErgebnisseE.PV_Brutto > Belastungssatz + dafür)
                    {
                        hrg.ErgebnisseE.PV_Brutto = Belastungssatz + dafür;
                    }
                }
            }

            // Exempt groups get no combined SV gross even though their RV or AV bases may be set.
            // hrg.ErgebnisseL.SV_Brutto later drives the Versorgungswerk, the Kammerberuf Umlagen
            // and the Berufsgenossenschaft contribution.
            switch (hrf.Berufsgruppe)
            {
                case eBerufsgruppe.Beamter:
                case eBerufsgruppe.Selbstaendiger:
                case eBerufsgruppe.Freiberufler:
                case eBerufsgruppe.Gesellschafter:
                case eBerufsgruppe.Gesellschafter_mit_bAV:
                case eBerufsgruppe.Richter:
                case eBerufsgruppe.Staatsanwalt:
                case eBerufsgruppe.Soldat_auf_Zeit:
                case eBerufsgruppe.Berufssoldat:
                    this.hrg.ErgebnisseL.SV_Brutto = 0;
                    this.hrg.ErgebnisseE.SV_Brutto = 0;
                    break;
            }

            #endregion Beitragsbemessungsgrößen angedreht

        }

        /// <summary>
        /// Abzugsbeträge für die Lohnsteuer (Vorsorgepauschale, Pauschbeträge, Kinderfreibeträge)
        /// </summary>
        /// <param name="jahresBrutto">steuerpflichtiges Jahresbrutto</param>
        /// <param name="splittingFaktor">1 oder 2 bei Splitting</param>
        /// <param name="besondereTabelle">1 bei besonderer Lohnsteuertabelle</param>
        /// <param name="anzahlKinder">Anzahl der Kinderfreibeträge</param>
        /// <returns>Summe der Abzugsbeträge</returns>
        private double BerechneAbzugsbetraege(double jahresBrutto, int splittingFaktor, double besondereTabelle, double anzahlKinder)
        {
            int jahr = this.hrf.Abrechnungsdatum.Year;
            int monat = this.hrf.Abrechnungsdatum.Month;
            double rvVorsorge;

            // Caps for the older Vorsorgepauschale: [0] Vorwegabzug, [1] Grundhöchstbetrag, [2]
            // half amount, and [3] the special-table cap. Each is multiplied by splittingFaktor.
            int[] hoechstbetraege = new int[4];
            hoechstbetraege[0] = 3068;
            hoechstbetraege[1] = 1334;
            hoechstbetraege[2] = 667;
            hoechstbetraege[3] = 1134;

            // Starts at 20 % of gross. Example for the general table with factor 1 and 30,000:
            // 6,000; Vorwegabzug max(0, 3,068 − 4,800) = 0; 1,334; min(667, 2,333) = 667; result
            // min(6,000, 2,001) = 2,001.
            double vorsorgepauschale = 0.2 * jahresBrutto;

            if (besondereTabelle == 0)
            {
                double vorwegabzug = Math.Max(0, splittingFaktor * hoechstbetraege[0] - 0.16 * jahresBrutto);
                double grundhoechstbetrag = Math.Min((double)(splittingFaktor * hoechstbetraege[1]), vorsorgepauschale - vorwegabzug);
                double haelftigerBetrag = Math.Min((double)(splittingFaktor * hoechstbetraege[2]), (vorsorgepauschale - vorwegabzug - grundhoechstbetrag) * 0.5);
                vorsorgepauschale = Math.Min(vorsorgepauschale, vorwegabzug + grundhoechstbetrag + haelftigerBetrag);
            }
            else
            {
                vorsorgepauschale = Math.Min(vorsorgepauschale, (double)(hoechstbetraege[3] * splittingFaktor));
            }

            // Cut to whole euros. With zero or negative gross the value is 0 and the whole
            // Vorsorgepauschale is 0. Otherwise the newer rule below replaces it outright, and the
            // older rule uses it only as a floor.
            vorsorgepauschale = fpMath.Truncate(vorsorgepauschale);

            if (vorsorgepauschale > 0)
            {
                double kvPvVorsorge;

                // Older rule: KV/PV is 11 % of gross, capped at 1,500 times the splitting factor.
                if (jahr <= 2009)
                {
                    if (jahresBrutto * 0.11 < 1500 * splittingFaktor)
                    {
                        kvPvVorsorge = jahresBrutto * 0.11;
                    }
                    else
                    {
                        kvPvVorsorge = 1500 * splittingFaktor;
                    }
                }
                else
                {
                    // Mindestvorsorgepauschale
                    if (this.hrf.Steuerklasse == 3)
                    {
                        // The minimum is 12 % of gross, capped at 3,000 in Steuerklasse 3 and at
                        // 1,900 otherwise. For example, 20,000 gives 2,400, which is capped to
                        // 1,900 outside class 3.
                        if (jahresBrutto * 0.12 < 3000)
                        {
                            kvPvVorsorge = jahresBrutto * 0.12;
                        }
                        else
                        {
                            kvPvVorsorge = 3000;
                        }
                    }
                    else if (jahresBrutto * 0.12 < 1900)
                    {
                        kvPvVorsorge = jahresBrutto * 0.12;
                    }
                    else
                    {
                        kvPvVorsorge = 1900;
                    }

                    // Private insured persons may replace the minimum with their own annual
                    // premium. Employees with a tax-free AG share first subtract an AG subsidy
                    // made of 0.067 of capped monthly gross plus the full PV rate. Others use the
                    // full premium, unless they are a GGF without KV in the payroll.
                    if (KrankenversicherungHelper.ISPKVOrBeihilfe(this.hrf.Krankenversicherung.Versicherungstyp))
                    {
                        if (this.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil
                            && (BerufsgruppeConverter.isAN(this.hrf.Berufsgruppe) || BerufsgruppeConverter.isBeamter(this.hrf.Berufsgruppe) || this.hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf || this.hrf.Berufsgruppe == eBerufsgruppe.Auszubildender))
                        {
                            double agZuschuss = Math.Min(jahresBrutto, Rechengroessen.BBG_zur_KV(jahr, 0)) / 12 * 0.067
                                + Math.Min(jahresBrutto, Rechengroessen.BBG_zur_KV(jahr, 0)) * this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, false, eBeitragsanteil.Gesamt) / 1200;
                            double pkvEigenanteil = this.hrf.Krankenversicherung.PKV_BeitragBasisleistungen + this.hrf.Krankenversicherung.PKV_BeitragPflege - agZuschuss + this.hrf.WeiterePKVBeitraege;

                            if (12 * pkvEigenanteil > kvPvVorsorge)
                            {
                                kvPvVorsorge = 12 * pkvEigenanteil;
                            }
                        }
                        else if ((!BerufsgruppeConverter.isGGF(this.hrf.Berufsgruppe) || this.hrf.Krankenversicherung.GGF_KV_In_Gehaltsabrechnung)
                            && 12 * (this.hrf.Krankenversicherung.PKV_BeitragBasisleistungen + this.hrf.Krankenversicherung.PKV_BeitragPflege + this.hrf.WeiterePKVBeitraege) > kvPvVorsorge)
                        {
                            kvPvVorsorge = 12 * (this.hrf.Krankenversicherung.PKV_BeitragBasisleistungen + this.hrf.Krankenversicherung.PKV_BeitragPflege + this.hrf.WeiterePKVBeitraege);
                        }
                    }
                    else if (KrankenversicherungHelper.ISGKVOrFGKV(this.hrf.Krankenversicherung.Versicherungstyp))
                    {
                        // Statutory insured persons use kvVorsorgeBeitrag plus pvVorsorgeBeitrag
                        // from the preceding BerechneSVBeitraege run when that sum is larger.
                        if (kvVorsorgeBeitrag + pvVorsorgeBeitrag > kvPvVorsorge)
                        {
                            kvPvVorsorge = kvVorsorgeBeitrag + pvVorsorgeBeitrag;
                        }
                    }
                    else
                    {
                        // Any other insurance type gets no KV/PV part at all, not even the
                        // minimum.
                        kvPvVorsorge = 0;
                    }
                }

                // Teilbetrag Rentenversicherung
                if (besondereTabelle == 1)
                {
                    rvVorsorge = 0;
                }
                else
                {
                    // The RV part is gross up to the BBG times the RV rate and an allowance share
                    // that rises 4 points a year from 20 % and is 100 % from the year tested
                    // below. Employees count half of it. For example, 50,000 at 18.6 with share 1
                    // gives 4,650.
                    double rvBemessung = Math.Min(Rechengroessen.BBG_zur_SV(jahr, this.hrf.Bundesland, 0, 12), jahresBrutto);
                    double rvSatz = Rechengroessen.RV_Satz(jahr);
                    if (this.hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf && this.hrf.RVSatz != 0)
                    {
                        rvSatz = this.hrf.RVSatz;
                    }

                    double anrechnungsanteil = (20 + (jahr - 2005) * 4) * 0.01;
                    if (this.hrf.Abrechnungsdatum.Year >= 2023)
                    {
                        anrechnungsanteil = 1;
                    }

                    // The RV-liable self-employed count an income-based amount, or a full or half
                    // regular contribution on the Bezugsgroesse, halved with
                    // RVZuschussSelbstaendiger. Only the income-based case uses the allowance
                    // share, and any other enum value gives 0.
                    if (this.hrf.Berufsgruppe == eBerufsgruppe.Freiberufler_RVPflichtig || this.hrf.Berufsgruppe == eBerufsgruppe.Selbstaendiger_RVPflichtig)
                    {
                        rvVorsorge = 0;
                        if (this.hrf.RVAnteilSelbstaendiger == eRVAnteilSelbstaendiger.Einkommensabhaengig)
                        {
                            if (this.hrf.RVZuschussSelbstaendiger)
                            {
                                rvVorsorge = rvBemessung * (anrechnungsanteil * rvSatz) * 0.01 * 0.5;
                            }
                            else
                            {
                                rvVorsorge = rvBemessung * (anrechnungsanteil * rvSatz) * 0.01;
                            }
                        }
                        else if (this.hrf.RVAnteilSelbstaendiger == eRVAnteilSelbstaendiger.vollerRegelsatz)
                        {
                            if (this.hrf.RVZuschussSelbstaendiger)
                            {
                                rvVorsorge = Rechengroessen.Bezugsgroesse(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland, 0) * Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) * 0.01 * 0.5;
                            }
                            else
                            {
                                rvVorsorge = Rechengroessen.Bezugsgroesse(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland, 0) * Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) * 0.01;
                            }
                        }
                        else if (this.hrf.RVAnteilSelbstaendiger == eRVAnteilSelbstaendiger.halberRegelsatz)
                        {
                            if (this.hrf.RVZuschussSelbstaendiger)
                            {
                                rvVorsorge = Rechengroessen.Bezugsgroesse(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland, 0) * Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) * 0.5 * 0.01 * 0.5;
                            }
                            else
                            {
                                rvVorsorge = Rechengroessen.Bezugsgroesse(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland, 0) * Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) * 0.5 * 0.01;
                            }
                        }
                    }
                    else
                    {
                        rvVorsorge = rvBemessung * (anrechnungsanteil * rvSatz * 0.5) * 0.01;
                    }
                }

                // The newer rule rounds RV plus KV/PV up to whole euros and discards the capped
                // amount. The older rule keeps the capped amount unless the rounded-up sum is
                // larger.
                if (jahr >= 2010)
                {
                    vorsorgepauschale = Math.Ceiling(rvVorsorge + kvPvVorsorge);
                }
                else if (fpMath.Truncate(rvVorsorge + kvPvVorsorge) > vorsorgepauschale)
                {
                    if (rvVorsorge + kvPvVorsorge > fpMath.Truncate(rvVorsorge + kvPvVorsorge))
                    {
                        vorsorgepauschale = fpMath.Truncate(rvVorsorge + kvPvVorsorge) + 1;
                    }
                    else
                    {
                        vorsorgepauschale = fpMath.Truncate(rvVorsorge + kvPvVorsorge);
                    }
                }
            }
            else
            {
                rvVorsorge = 0;
                vorsorgepauschale = 0;
            }

            // Pauschbeträge je Steuerklasse
            int[] pauschbetraege = new int[7];
            // The table is indexed by Steuerklasse 0–6. Slots 1–5 get the Pauschbetrag plus 36,
            // slot 2 also gets the single-parent relief, and slots 0 and 6 get 0. A Steuerklasse
            // outside 0–6 throws an IndexOutOfRangeException at the lookup below.
            if (jahr >= 2015)
            {
                int werbungskostenPauschale = (int)Rechengroessen.ArbeitnehmerPauschbetrag(this.hrf.Abrechnungsdatum.Year);
                // In the one year checked here, months before April use the previous year's
                // Pauschbetrag.
                if (jahr == 2023)
                {
                    if (this.hrf.Abrechnungsdatum.Month < 4)
                    {
                        werbungskostenPauschale = (int)Rechengroessen.ArbeitnehmerPauschbetrag(2022);
                    }
                }

                pauschbetraege[0] = 0;
                pauschbetraege[1] = werbungskostenPauschale + 36;
                // Index 2 also adds Rechengroessen.EntlastungsbetragAlleinerziehende for a year, with 2015 without ErhoehterEntlastungsbetrag2015 using 2014
                // and 2020/2021 using 2019.
                if (jahr == 2015 && !this.hrf.ErhoehterEntlastungsbetrag2015)
                {
                    pauschbetraege[2] = werbungskostenPauschale + 36 + (int)Rechengroessen.EntlastungsbetragAlleinerziehende(2014, 1);
                }
                else if (jahr == 2020 || jahr == 2021)
                {
                    pauschbetraege[2] = werbungskostenPauschale + 36 + (int)Rechengroessen.EntlastungsbetragAlleinerziehende(2019, 1);
                }
                else
                {
                    pauschbetraege[2] = werbungskostenPauschale + 36 + (int)Rechengroessen.EntlastungsbetragAlleinerziehende(jahr, 1);
                }
                pauschbetraege[3] = werbungskostenPauschale + 36;
                pauschbetraege[4] = werbungskostenPauschale + 36;
                pauschbetraege[5] = werbungskostenPauschale + 36;
                pauschbetraege[6] = 0;
            }
            else if (jahr >= 2012)
            {
                pauschbetraege[0] = 0;
                pauschbetraege[1] = 1036;
                pauschbetraege[2] = 1036 + (int)Rechengroessen.EntlastungsbetragAlleinerziehende(jahr, 1);
                pauschbetraege[3] = 1036;
                pauschbetraege[4] = 1036;
                pauschbetraege[5] = 1036;
                pauschbetraege[6] = 0;
            }
            else if (jahr == 2011 && monat == 12)
            {
                pauschbetraege[0] = 0;
                pauschbetraege[1] = 1916;
                pauschbetraege[2] = 3224;
                pauschbetraege[3] = 1916;
                pauschbetraege[4] = 1916;
                pauschbetraege[5] = 1916;
                pauschbetraege[6] = 0;
            }
            else if (jahr == 2011 || jahr == 2010)
            {
                pauschbetraege[0] = 0;
                pauschbetraege[1] = 956;
                pauschbetraege[2] = 2264;
                pauschbetraege[3] = 956;
                pauschbetraege[4] = 956;
                pauschbetraege[5] = 956;
                pauschbetraege[6] = 0;
            }
            else
            {
                pauschbetraege[0] = 0;
                pauschbetraege[1] = 956;
                pauschbetraege[2] = 2264;
                pauschbetraege[3] = 992;
                pauschbetraege[4] = 956;
                pauschbetraege[5] = 920;
                pauschbetraege[6] = 0;
            }

            double pauschbetrag = pauschbetraege[this.hrf.Steuerklasse];
            double kinderfreibetrag = 0;

            // In this year the child allowance uses the previous year's table except in December,
            // matching the split tariff in BerechneLohnsteuer.
            if (jahr == 2015 && this.hrf.Abrechnungsdatum.Month < 12)
            {
                jahr = 2014;
            }

            if (this.hrf.Steuerklasse < 4)
            {
                if (jahr == 2022)
                {
                    kinderfreibetrag = Steuern.Kinderfreibetraege(2021, anzahlKinder);
                }
                else
                {
                    kinderfreibetrag = Steuern.Kinderfreibetraege(jahr, anzahlKinder);
                }
            }
            else if (this.hrf.Steuerklasse == 4)
            {
                // Steuerklasse 4 gets half the child allowance; values above 4 get none.
                kinderfreibetrag = Steuern.Kinderfreibetraege(jahr, anzahlKinder) * 0.5;
            }

            // BerechneLohnsteuer calls this method twice: with 0 children for the wage tax, and
            // with hrf.Kinderfreibetrag for the soli and church tax base.
            return vorsorgepauschale + pauschbetrag + kinderfreibetrag;
        }

        /// <summary>
        /// Berechnung der Sozialversicherungsbeiträge für Arbeitnehmer und Arbeitgeber (jährlich)
        /// </summary>
        /// <param name="svBruttoJahr">sv-pflichtiges Jahresbrutto</param>
        /// <param name="kvBeitragssatz">allgemeiner Beitragssatz der KV</param>
        /// <param name="kvZusatzbeitrag">Zusatzbeitrag der KV</param>
        /// <param name="einmalbezug">Einmalbezug</param>
        private void BerechneSVBeitraege(double svBruttoJahr, double kvBeitragssatz, double kvZusatzbeitrag, double einmalbezug)
        {
            int jahr = this.hrf.Abrechnungsdatum.Year;
            double kvSatzAN = 0;
            // The annual bases are capped at the KV BBG and the RV BBG. The rates come in percent
            // and are turned into fractions.
            double kvBrutto = Math.Min(Rechengroessen.BBG_zur_KV(jahr, 0), svBruttoJahr);
            double rvBrutto = Math.Min(Rechengroessen.BBG_zur_SV(jahr, this.hrf.Bundesland, 0, 12), svBruttoJahr);
            double rvSatz = Rechengroessen.RV_Satz(jahr) * 0.01;
            double avSatz = Rechengroessen.ALV_Satz(jahr) * 0.01;

            bool kinderlos = KrankenversicherungHelper.ISGKVOrFGKV(this.hrf.Krankenversicherung.Versicherungstyp) && this.hrf.Krankenversicherung.GKV_KinderlosAb23 && hrg.Alter.Jahre > 22;
            double pvSatzAN = this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, kinderlos, eBeitragsanteil.AN) * 0.01;
            // The AN PV rate without the childless surcharge is needed for the newer transition
            // formula, which adds the surcharge on a different base.
            double pvSatzANOhneZuschlag = this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, false, eBeitragsanteil.AN) * 0.01;
            double pvSatzAG = this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, false, eBeitragsanteil.AG) * 0.01;

            // Without a tax-free AG share, the employee's PV rate takes in the AG share, and
            // pvSatzAG becomes 0 for the transition and Vorsorge formulas. The AG PV result
            // further down uses a freshly looked-up rate.
            if (!this.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil)
            {
                pvSatzAN += pvSatzAG;
                pvSatzAG = 0;
            }

            // For kvBeitragssatz 0, which means non-statutory insurance, kvSatzAN stays 0, so
            // every KV amount in the normal branch is 0.
            if (kvBeitragssatz > 0)
            {
                if (this.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil)
                {
                    // The AN rate is half the general rate plus the AN Zusatzbeitrag with a
                    // tax-free AG share, and the full rate otherwise. With 14.6 and an AN
                    // Zusatzbeitrag of 0.85 this gives 0.0815.
                    kvSatzAN = (kvBeitragssatz * 0.5 + Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, true, 0)) * 0.01;
                }
                else
                {
                    kvSatzAN = (kvBeitragssatz + Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, false, 0)) * 0.01;
                }

                hrg.KV_Satz_Gesamt = kvBeitragssatz + Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, false, 0);

                double satzGesamt = kvBeitragssatz + Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, false, 0);
                double satzHalb = kvBeitragssatz / 2 + Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, true, 0);
                // The label shows the full and the half rate, for example "16.3% / 8.15%".
                hrg.KV_Satz_Beschriftung = satzGesamt.ToString("0.0##\\%") + " / " + satzHalb.ToString("0.0##\\%");
            }

            double rvBemessung = rvBrutto;
            double kvBemessung = kvBrutto;
            double kvVorsorgeBemessung = kvBrutto;
            if (kvVorsorgeBemessung > Rechengroessen.BBG_zur_KV(this.hrf.Abrechnungsdatum.Year, 0))
            {
                kvVorsorgeBemessung = Rechengroessen.BBG_zur_KV(this.hrf.Abrechnungsdatum.Year, 0);
            }

            bool rvUebergang = false;
            bool avUebergang = false;
            bool kvUebergang = false;
            bool pvUebergang = false;

            // Transition range: annual SV gross strictly between 12 × the minijob limit and 12 ×
            // the midijob limit, or below the minijob limit under the Gleitzone rule. A value
            // exactly at the minijob limit falls into neither case.
            bool imUebergangsbereich = (svBruttoJahr > Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum) * 12 && svBruttoJahr < Rechengroessen.MidijobGrenze(this.hrf.Abrechnungsdatum) * 12)
                || (svBruttoJahr < Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum) * 12 && this.hrf.RegelungUnter400 == eRegelungUnter400.Gleitzone);
            bool uebergangMoeglich = BerufsgruppeConverter.isAN(this.hrf.Berufsgruppe) || this.hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf || BerufsgruppeConverter.isMinijobber(this.hrf.Berufsgruppe);

            // GleitzonenregelungAV, -RV, -KV and -PV each switch the transition rule on for AV, RV, KV and PV; the
            // other branches use the normal base.
            if (imUebergangsbereich && uebergangMoeglich && (this.hrf.GleitzonenregelungAV || this.hrf.GleitzonenregelungKV || this.hrf.GleitzonenregelungPV || this.hrf.GleitzonenregelungRV))
            {
                // Gleitzone / Übergangsbereich
                double monatsentgelt = svBruttoJahr / 12;
                // Both bases are monthly. The general base drives total contributions, and the AN
                // base drives the employee share under the newer rule. hrg.Arbeitsentgelt is set
                // only here.
                double beitragspflichtigeEinnahme = Rechengroessen.GleitzoneBemessungsentgelt(this.hrf.Abrechnungsdatum, monatsentgelt, this.hrf.UebergangsregelungGleitzone);
                hrg.Arbeitsentgelt = monatsentgelt;
                double beitragspflichtigeEinnahmeAN = Rechengroessen.GleitzoneBemessungsentgeltAN(this.hrf.Abrechnungsdatum, monatsentgelt, this.hrf.UebergangsregelungGleitzone);
                // The billing date decides between the newer and the older transition formulas.
                bool neueRegelung = this.hrf.Abrechnungsdatum >= new DateTime(2022, 10, 1);

                if (this.hrf.GleitzonenregelungAV)
                {
                    avUebergang = true;
                    if (neueRegelung)
                    {
                        // Newer rule: the employee pays half the rate on the AN base. Older rule:
                        // the full rate on the general base minus half the rate on actual pay. RV
                        // 18.6 % on pay 1,000 with base 900 gives 12 × (167.40 − 93) = 892.80.
                        svBeitraegeAN[3] = 12 * (beitragspflichtigeEinnahmeAN * avSatz * 0.5);
                    }
                    else
                    {
                        svBeitraegeAN[3] = 12 * (beitragspflichtigeEinnahme * avSatz - monatsentgelt * avSatz * 0.5);
                    }
                }
                else
                {
                    // Contribution types whose flag is not set use the normal base: AV uses the
                    // capped RV base, and KV and PV use the capped KV base.
                    svBeitraegeAN[3] = rvBrutto * avSatz * 0.5;
                }

                if (this.hrf.GleitzonenregelungRV)
                {
                    rvUebergang = true;
                    if (neueRegelung)
                    {
                        svBeitraegeAN[0] = 12 * (beitragspflichtigeEinnahmeAN * rvSatz * 0.5);
                    }
                    else
                    {
                        svBeitraegeAN[0] = 12 * (beitragspflichtigeEinnahme * rvSatz - monatsentgelt * rvSatz * 0.5);
                    }
                }
                else
                {
                    svBeitraegeAN[0] = rvBrutto * rvSatz * 0.5;
                }

                if (this.hrf.GleitzonenregelungKV)
                {
                    kvUebergang = true;
                    if (neueRegelung)
                    {
                        // Newer KV rule: half of general rate plus Zusatzbeitrag, applied to the
                        // AN base, overwriting kvSatzAN. Older rule: the total on the general base
                        // minus the AG share on actual pay.
                        kvSatzAN = (kvBeitragssatz + kvZusatzbeitrag) * 0.5 * 0.01;
                        svBeitraegeAN[1] = 12 * beitragspflichtigeEinnahmeAN * kvSatzAN;
                    }
                    else
                    {
                        kvSatzAN = kvBeitragssatz * 0.5 * 0.01;
                        double kvGesamt = beitragspflichtigeEinnahme * (kvSatzAN * 2 + kvZusatzbeitrag * 0.01);
                        double kvAG = monatsentgelt * (kvSatzAN + Rechengroessen.KV_AG_Zusatzbeitrag(jahr, kvZusatzbeitrag, 0) * 0.01);
                        svBeitraegeAN[1] = 12 * (kvGesamt - kvAG);
                    }
                }
                else
                {
                    svBeitraegeAN[1] = kvBrutto * kvSatzAN;
                }

                if (this.hrf.GleitzonenregelungPV)
                {
                    pvUebergang = true;
                    if (neueRegelung)
                    {
                        // Newer PV rule: the AN rate without the surcharge on the AN base. The
                        // surcharge depends on GKV_KinderlosAb23 here and is applied to the
                        // general base.
                        svBeitraegeAN[2] = 12 * beitragspflichtigeEinnahmeAN * pvSatzANOhneZuschlag;
                        if (this.hrf.Krankenversicherung.GKV_KinderlosAb23)
                        {
                            double kinderlosenZuschlag = 12 * beitragspflichtigeEinnahme * Rechengroessen.PV_Satz_Zuschlag(this.hrf.Abrechnungsdatum) * 0.01;
                            svBeitraegeAN[2] += kinderlosenZuschlag;
                        }
                    }
                    else
                    {
                        svBeitraegeAN[2] = 12 * (beitragspflichtigeEinnahme * (pvSatzAN + pvSatzAG) - monatsentgelt * pvSatzAG);
                    }
                }
                else
                {
                    svBeitraegeAN[2] = kvBrutto * pvSatzAN;
                }

                // These rounded AN shares become the Vorsorge values read by
                // BerechneAbzugsbetraege.
                kvVorsorgeBeitrag = Math.Round(svBeitraegeAN[1], 2);
                pvVorsorgeBeitrag = Math.Round(svBeitraegeAN[2], 2);
            }
            else
            {
                // Einmalbezug anteilig bis zur BBG berücksichtigen
                if (einmalbezug != 0)
                {
                    // One-off pay is capped by the BBG up to this month. Month 6, BBG 90,000, base
                    // 62,000, one-off 2,000: BBG to date 45,000, current to date 30,000, room
                    // 15,000, so all 2,000 counts and the base is 62,000.
                    double restBBG = Rechengroessen.BBG_zur_SV(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland, 0, 12) / 12 * this.hrf.Abrechnungsdatum.Month;
                    double laufendBisher = (svBruttoJahr - einmalbezug) / 12 * this.hrf.Abrechnungsdatum.Month;
                    double einmalAnteil = einmalbezug;
                    if (laufendBisher > restBBG)
                    {
                        laufendBisher = restBBG;
                        restBBG = 0;
                    }
                    else
                    {
                        restBBG -= laufendBisher;
                    }
                    if (einmalAnteil > restBBG)
                    {
                        einmalAnteil = restBBG;
                    }
                    rvBemessung = laufendBisher / this.hrf.Abrechnungsdatum.Month * 12 + einmalAnteil;
                }

                // The RV-liable self-employed pay the full rate on their base, or a regular
                // contribution derived from the Bezugsgroesse, which RVZuschussSelbstaendiger
                // halves. An RVAnteilSelbstaendiger value outside the three handled ones gives 0.
                if (this.hrf.Berufsgruppe == eBerufsgruppe.Freiberufler_RVPflichtig || this.hrf.Berufsgruppe == eBerufsgruppe.Selbstaendiger_RVPflichtig)
                {
                    if (this.hrf.RVAnteilSelbstaendiger == eRVAnteilSelbstaendiger.Einkommensabhaengig)
                    {
                        if (this.hrf.RVZuschussSelbstaendiger)
                        {
                            svBeitraegeAN[0] = rvBemessung * rvSatz * 0.5;
                        }
                        else
                        {
                            svBeitraegeAN[0] = rvBemessung * rvSatz;
                        }
                    }
                    else if (this.hrf.RVAnteilSelbstaendiger == eRVAnteilSelbstaendiger.vollerRegelsatz)
                    {
                        double regelbeitrag = Rechengroessen.Bezugsgroesse(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland, 0) * Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) * 0.01;
                        if (this.hrf.RVZuschussSelbstaendiger)
                        {
                            svBeitraegeAN[0] = regelbeitrag * 0.5;
                        }
                        else
                        {
                            svBeitraegeAN[0] = regelbeitrag;
                        }
                    }
                    else if (this.hrf.RVAnteilSelbstaendiger == eRVAnteilSelbstaendiger.halberRegelsatz)
                    {
                        double halberRegelbeitrag = Rechengroessen.Bezugsgroesse(this.hrf.Abrechnungsdatum.Year, this.hrf.Bundesland, 0) * 0.5 * Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) * 0.01;
                        if (this.hrf.RVZuschussSelbstaendiger)
                        {
                            svBeitraegeAN[0] = halberRegelbeitrag * 0.5;
                        }
                        else
                        {
                            svBeitraegeAN[0] = halberRegelbeitrag;
                        }
                    }
                    else
                    {
                        svBeitraegeAN[0] = 0;
                    }
                }
                else
                {
                    svBeitraegeAN[0] = rvBemessung * rvSatz * 0.5;
                }

                // AV uses the RV base for every group here. Berechnen zeroes the AV results when
                // avPflichtig is false.
                svBeitraegeAN[3] = rvBemessung * avSatz * 0.5;

                if (einmalbezug != 0)
                {
                    double restBBG = Rechengroessen.BBG_zur_KV(this.hrf.Abrechnungsdatum.Year, 0) / 12 * this.hrf.Abrechnungsdatum.Month;
                    double laufendBisher = (svBruttoJahr - einmalbezug) / 12 * this.hrf.Abrechnungsdatum.Month;
                    double einmalAnteil = einmalbezug;
                    if (laufendBisher > restBBG)
                    {
                        laufendBisher = restBBG;
                        restBBG = 0;
                    }
                    else
                    {
                        restBBG -= laufendBisher;
                    }
                    if (einmalAnteil > restBBG)
                    {
                        einmalAnteil = restBBG;
                    }
                    kvBemessung = laufendBisher / this.hrf.Abrechnungsdatum.Month * 12 + einmalAnteil;
                }

                // Mindestbemessung für freiwillig versicherte Selbständige
                if (this.hrf.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig)
                {
                    if (BerufsgruppeConverter.isFreiberuflerSelbstaendiger(this.hrf.Berufsgruppe))
                    {
                        // Voluntarily insured self-employed pay on at least the base from
                        // Rechengroessen.KV_MindestbemessungFreiwillige for Grenze75.
                        if (kvBemessung < Rechengroessen.KV_MindestbemessungFreiwillige(jahr, eFGKVGrenze.Grenze75))
                        {
                            kvBemessung = Rechengroessen.KV_MindestbemessungFreiwillige(jahr, eFGKVGrenze.Grenze75);
                        }
                    }
                }

                // PV includes the childless surcharge when kinderlos is true. For groups in the
                // last branch below, PV is recomputed and set to 0 for non-statutory insurance.
                svBeitraegeAN[1] = kvBemessung * kvSatzAN;
                svBeitraegeAN[2] = kvBemessung * pvSatzAN;

                // mitKind is 1 for at least one Kinderfreibetrag and feeds only the Vorsorge PV
                // rate. PflegeversicherungSatz uses hrf.AnzahlKinder instead.
                int mitKind = 0;
                if (this.hrf.Kinderfreibetrag >= 1)
                {
                    mitKind = 1;
                }

                double pvSatzVorsorge = Rechengroessen.PV_Satz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, kinderlos, eBeitragsanteil.AN, mitKind) * 0.01;

                // Vorsorge amounts by group: Freiberufler and Selbstaendiger count the full KV
                // rate plus AN and AG PV, a GGF counts only with KV in the payroll, and every
                // other group counts the AN half plus the AN Zusatzbeitrag.
                if (this.hrf.Berufsgruppe == eBerufsgruppe.Freiberufler || this.hrf.Berufsgruppe == eBerufsgruppe.Selbstaendiger)
                {
                    kvVorsorgeBeitrag = kvVorsorgeBemessung * Rechengroessen.KV_Satz(jahr, false);
                    pvVorsorgeBeitrag = kvVorsorgeBemessung * (pvSatzVorsorge + pvSatzAG);
                }
                else if (BerufsgruppeConverter.isGGF(this.hrf.Berufsgruppe))
                {
                    if (this.hrf.Krankenversicherung.GGF_KV_In_Gehaltsabrechnung)
                    {
                        if (this.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil)
                        {
                            kvVorsorgeBeitrag = kvVorsorgeBemessung * (Rechengroessen.KV_Satz(jahr, false) * 0.5 + Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, true, 0) * 0.01);
                            pvVorsorgeBeitrag = kvVorsorgeBemessung * pvSatzVorsorge;
                        }
                        else
                        {
                            kvVorsorgeBeitrag = kvVorsorgeBemessung * Rechengroessen.KV_Satz(jahr, false) + kvVorsorgeBemessung * Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, false, 0) * 0.01;
                            pvVorsorgeBeitrag = kvVorsorgeBemessung * (pvSatzVorsorge + pvSatzAG);
                        }
                    }
                    else
                    {
                        kvVorsorgeBeitrag = 0;
                        pvVorsorgeBeitrag = 0;
                    }
                }
                else
                {
                    if (KrankenversicherungHelper.ISGKVOrFGKV(this.hrf.Krankenversicherung.Versicherungstyp))
                    {
                        svBeitraegeAN[2] = kvBemessung * pvSatzAN;
                    }
                    else
                    {
                        svBeitraegeAN[2] = 0;
                    }

                    kvVorsorgeBeitrag = kvVorsorgeBemessung * (Rechengroessen.KV_Satz(jahr, false) * 0.5 + Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, true, 0) * 0.01);
                    pvVorsorgeBeitrag = kvVorsorgeBemessung * pvSatzVorsorge;
                }
            }

            // Auszubildende unter der Geringverdienergrenze: AG trägt alles
            if (this.hrf.Berufsgruppe == eBerufsgruppe.Auszubildender
                && hrg.ErgebnisseL.Steuer_Brutto * 12 + hrg.ErgebnisseS.Steuer_Brutto <= 3900)
            {
                // Auszubildende with annual taxable gross up to 3,900 pay nothing, and the AG
                // bears the full RV, KV, PV and AV contributions. The Vorsorge values were set
                // before this point, so they still reflect an AN share.
                svBeitraegeAN[0] = 0;
                svBeitraegeAN[3] = 0;
                svBeitraegeAN[1] = 0;
                svBeitraegeAN[2] = 0;
                svBeitraegeAG[0] = rvBemessung * rvSatz;
                svBeitraegeAG[1] = kvBemessung * (kvBeitragssatz + Rechengroessen.KV_AN_Zusatzbeitrag(jahr, kvZusatzbeitrag, false, 0)) * 0.01;
                svBeitraegeAG[2] = kvBemessung * this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, false, eBeitragsanteil.Gesamt) * 0.01;
                svBeitraegeAG[3] = rvBemessung * avSatz;
            }
            else
            {
                // In the transition branches, the AG share is the total on the general base minus
                // the AN share. Otherwise it is half the rate on the normal base, plus the AG
                // Zusatzbeitrag for KV and the AG PV rate for PV.
                double monatsentgelt = svBruttoJahr / 12;
                // This base is computed in every non-Auszubildender run but used only by the
                // transition branches.
                double beitragspflichtigeEinnahmeJahr = 12 * Rechengroessen.GleitzoneBemessungsentgelt(this.hrf.Abrechnungsdatum, monatsentgelt, this.hrf.UebergangsregelungGleitzone);

                if (rvUebergang)
                {
                    svBeitraegeAG[0] = beitragspflichtigeEinnahmeJahr * rvSatz - svBeitraegeAN[0];
                }
                else
                {
                    svBeitraegeAG[0] = rvBemessung * rvSatz * 0.5;
                }

                if (kvUebergang)
                {
                    svBeitraegeAG[1] = beitragspflichtigeEinnahmeJahr * (kvBeitragssatz + Rechengroessen.KV_AG_Zusatzbeitrag(jahr, kvZusatzbeitrag, 0) * 2) * 0.01 - svBeitraegeAN[1];
                }
                else
                {
                    svBeitraegeAG[1] = kvBemessung * (kvBeitragssatz * 0.01 * 0.5 + Rechengroessen.KV_AG_Zusatzbeitrag(jahr, kvZusatzbeitrag, 0) * 0.01);
                }

                if (pvUebergang)
                {
                    svBeitraegeAG[2] = beitragspflichtigeEinnahmeJahr * this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, false, eBeitragsanteil.Gesamt) * 0.01 - svBeitraegeAN[2];
                }
                else
                {
                    svBeitraegeAG[2] = kvBemessung * this.PflegeversicherungSatz(this.hrf.Abrechnungsdatum, this.hrf.Bundesland, false, eBeitragsanteil.AG) * 0.01;
                }

                if (avUebergang)
                {
                    svBeitraegeAG[3] = beitragspflichtigeEinnahmeJahr * avSatz - svBeitraegeAN[3];
                }
                else
                {
                    svBeitraegeAG[3] = rvBemessung * avSatz * 0.5;
                }
            }

            // AN amounts are floored at 0. For example, the older transition formula 12 × (base ×
            // rate − pay × rate × 0.5) turns negative whenever the base is below half the pay.
            svBeitraegeAN[0] = Math.Max(svBeitraegeAN[0], 0);
            svBeitraegeAN[1] = Math.Max(svBeitraegeAN[1], 0);
            svBeitraegeAN[2] = Math.Max(svBeitraegeAN[2], 0);
            svBeitraegeAN[3] = Math.Max(svBeitraegeAN[3], 0);
        }

        /// <summary>
        /// Berechnung von Lohnsteuer, Solidaritätszuschlag und Kirchensteuer (jährlich bzw. monatlich)
        /// </summary>
        /// <param name="jahresBrutto">steuerpflichtiges Jahresbrutto</param>
        /// <param name="splittingFaktor">1 oder 2 bei Splitting</param>
        /// <param name="besondereTabelle">1 bei besonderer Lohnsteuertabelle</param>
        /// <param name="svBruttoJahr">sv-pflichtiges Jahresbrutto</param>
        /// <param name="kvBeitragssatz">allgemeiner Beitragssatz der KV</param>
        /// <param name="kvZusatzbeitrag">Zusatzbeitrag der KV</param>
        /// <param name="freibetrag">Freibetrag</param>
        /// <param name="einmalbezug">Einmalbezug</param>
        private void BerechneLohnsteuer(double jahresBrutto, int splittingFaktor, double besondereTabelle, double svBruttoJahr, double kvBeitragssatz, double kvZusatzbeitrag, double freibetrag, double einmalbezug)
        {
            int jahr = this.hrf.Abrechnungsdatum.Year;

            // Runs the SV step first so that kvVorsorgeBeitrag and pvVorsorgeBeitrag match this
            // annual base before BerechneAbzugsbetraege reads them. It also overwrites
            // svBeitraegeAN and svBeitraegeAG, which Berechnen recomputes afterwards.
            BerechneSVBeitraege(svBruttoJahr, kvBeitragssatz, kvZusatzbeitrag, einmalbezug);

            double abzuegeOhneKinder = BerechneAbzugsbetraege(jahresBrutto, splittingFaktor, besondereTabelle, 0);
            double abzuegeMitKindern = BerechneAbzugsbetraege(jahresBrutto, splittingFaktor, besondereTabelle, this.hrf.Kinderfreibetrag);

            freibetrag = fpMath.Truncate(freibetrag * 100) * 0.01;

            // Income per splitting share, truncated. For example, gross 40,000, deductions 6,000,
            // no Freibetrag and factor 2 give 17,000.
            double zuVersteuern = fpMath.Truncate((jahresBrutto - abzuegeOhneKinder - freibetrag) / splittingFaktor);
            double einkommensteuer = 0;
            double einkommensteuerVorjahr = 0;
            double einkommensteuerAktuell = 0;

            // In this year, months before December use the previous year's tariff. December uses
            // the new tariff minus 11 times the difference between the tariffs, so previous tax
            // 5,000 and new tax 4,900 give 4,900 − 1,100 = 3,800.
            if (jahr == 2015)
            {
                if (this.hrf.Abrechnungsdatum.Month < 12)
                {
                    einkommensteuer = Steuern.Einkommensteuer(zuVersteuern, eSteuerTabelle.Grundtabelle, 2014, this.hrf.Steuerklasse, 0);
                }
                else
                {
                    einkommensteuerVorjahr = Steuern.Einkommensteuer(zuVersteuern, eSteuerTabelle.Grundtabelle, 2014, this.hrf.Steuerklasse, 0);
                    einkommensteuerAktuell = Steuern.Einkommensteuer(zuVersteuern, eSteuerTabelle.Grundtabelle, 2015, this.hrf.Steuerklasse, 0);
                    einkommensteuer = einkommensteuerAktuell - 11 * (einkommensteuerVorjahr - einkommensteuerAktuell);
                }
            }
            else
            {
                einkommensteuer = Steuern.Einkommensteuer(zuVersteuern, eSteuerTabelle.Grundtabelle, jahr, this.hrf.Steuerklasse, 0);
            }

            // The tax per share is multiplied back by splittingFaktor and cut to cents, giving the
            // annual wage tax.
            double lohnsteuer = fpMath.Truncate(einkommensteuer * 100 * splittingFaktor) * 0.01;

            // Faktorverfahren
            if (this.hrf.Steuerklasse == 4 && this.hrf.Faktor > 0 && this.hrf.Faktor <= 1)
            {
                // A Faktor above 0 and up to 1 scales the class-4 wage tax. Any other value is
                // ignored.
                steuern[0] = lohnsteuer * this.hrf.Faktor;
            }
            else
            {
                steuern[0] = lohnsteuer;
            }

            // Bemessungsgrundlage für Soli und Kirchensteuer mit Kinderfreibeträgen
            zuVersteuern = fpMath.Truncate((jahresBrutto - abzuegeMitKindern - freibetrag) / splittingFaktor);

            if (jahr == 2015)
            {
                if (this.hrf.Abrechnungsdatum.Month < 12)
                {
                    einkommensteuer = Steuern.Einkommensteuer(zuVersteuern, eSteuerTabelle.Grundtabelle, 2014, this.hrf.Steuerklasse, 0);
                }
                else
                {
                    // December re-derives the base with each year's child allowance, because
                    // abzuegeMitKindern was built from a single table.
                    double kinderfreibetragVorjahr = 0;
                    if (this.hrf.Steuerklasse < 4)
                    {
                        kinderfreibetragVorjahr = Steuern.Kinderfreibetraege(2014, this.hrf.Kinderfreibetrag);
                    }
                    else if (this.hrf.Steuerklasse == 4)
                    {
                        kinderfreibetragVorjahr = Steuern.Kinderfreibetraege(2014, this.hrf.Kinderfreibetrag) * 0.5;
                    }

                    zuVersteuern = fpMath.Truncate((jahresBrutto - abzuegeOhneKinder - kinderfreibetragVorjahr - freibetrag) / splittingFaktor);
                    einkommensteuerVorjahr = Steuern.Einkommensteuer(zuVersteuern, eSteuerTabelle.Grundtabelle, 2014, this.hrf.Steuerklasse, 0);

                    double kinderfreibetragAktuell = 0;
                    if (this.hrf.Steuerklasse < 4)
                    {
                        kinderfreibetragAktuell = Steuern.Kinderfreibetraege(2015, this.hrf.Kinderfreibetrag);
                    }
                    else if (this.hrf.Steuerklasse == 4)
                    {
                        kinderfreibetragAktuell = Steuern.Kinderfreibetraege(2015, this.hrf.Kinderfreibetrag) * 0.5;
                    }

                    zuVersteuern = fpMath.Truncate((jahresBrutto - abzuegeOhneKinder - kinderfreibetragAktuell - freibetrag) / splittingFaktor);
                    einkommensteuerAktuell = Steuern.Einkommensteuer(zuVersteuern, eSteuerTabelle.Grundtabelle, 2015, this.hrf.Steuerklasse, 0);

                    einkommensteuer = Math.Max(einkommensteuerAktuell - 11 * (einkommensteuerVorjahr - einkommensteuerAktuell), 0);
                }
            }
            else
            {
                einkommensteuer = Steuern.Einkommensteuer(zuVersteuern, eSteuerTabelle.Grundtabelle, jahr, this.hrf.Steuerklasse, 0);
            }

            // The soli and church tax base is the tax with children, cut to euros and multiplied
            // by the splitting factor. A valid class-4 Faktor scales it too.
            double bemessungsgrundlage = fpMath.Truncate(einkommensteuer) * splittingFaktor;

            if (this.hrf.Steuerklasse == 4 && this.hrf.Faktor > 0 && this.hrf.Faktor <= 1)
            {
                bemessungsgrundlage *= this.hrf.Faktor;
                einkommensteuerVorjahr *= this.hrf.Faktor;
                einkommensteuerAktuell *= this.hrf.Faktor;
            }

            // Solidaritätszuschlag
            if (this.hrf.Abrechnungsdatum.Year == 2015 && this.hrf.Abrechnungsdatum.Month == 12)
            {
                // In December of this year, soli is the lower of 5.5 % of the tax and 20 % of the
                // tax above 972 per share, made monthly. It carries the same 11-month catch-up and
                // is floored at 0.
                double soliVorjahr = Math.Max(Math.Min(0.055 * einkommensteuerVorjahr, (einkommensteuerVorjahr - 972 * splittingFaktor) * 0.2), 0) / 12;
                double soliAktuell = Math.Max(Math.Min(0.055 * einkommensteuerAktuell, (einkommensteuerAktuell - 972 * splittingFaktor) * 0.2), 0) / 12;
                steuern[1] = Math.Max(soliAktuell - 11 * (soliVorjahr - soliAktuell), 0);
            }
            else
            {
                // Annual soli from SoliZuschlag is divided by 12, so steuern[1] holds a monthly
                // value.
                steuern[1] = Solidaritaetszuschlag.SoliZuschlag(this.hrf.Abrechnungsdatum.Year, bemessungsgrundlage, splittingFaktor) / 12;
            }

            // Kirchensteuer
            if (this.hrf.Abrechnungsdatum.Year == 2015 && this.hrf.Abrechnungsdatum.Month == 12)
            {
                double kirchensteuerVorjahr = einkommensteuerVorjahr * Rechengroessen.KirchensteuerSatz(this.hrf.Kirchensteuerpflichtig, this.hrf.BundeslandKirchensteuer) * 0.01;
                double kirchensteuerAktuell = einkommensteuerAktuell * Rechengroessen.KirchensteuerSatz(this.hrf.Kirchensteuerpflichtig, this.hrf.BundeslandKirchensteuer) * 0.01;
                steuern[2] = Math.Max(kirchensteuerAktuell - 11 * (kirchensteuerVorjahr - kirchensteuerAktuell), 0) / 12;
                // The early return keeps the catch-up church tax, which the general formula below
                // would otherwise overwrite.
                return;
            }

            // The rate is a percent, so dividing by 1,200 turns annual base times percent into a
            // monthly amount. A base of 12,000 at 9 gives 90.
            steuern[2] = bemessungsgrundlage * Rechengroessen.KirchensteuerSatz(this.hrf.Kirchensteuerpflichtig, this.hrf.BundeslandKirchensteuer) / 1200;
        }

        /// <summary>
        /// Berechnung der Arbeitgeberkosten, Pauschalsteuern und Umlagen
        /// </summary>
        private void BerechneAGKosten()
        {
            // For a minijob, flat contributions replace the computed ones, all based on current RV
            // gross.
            if (istMinijob)
            {
                hrg.HinweisText = "Minijobber";

                if (this.hrf.MinijobRVPflichtig || this.hrf.Berufsgruppe == eBerufsgruppe.MinijobberRVpflichtig)
                {
                    if (this.hrf.MinijobPrivathaushalt)
                    {
                        // With MinijobPrivathaushalt set the employee pays the RV rate less 5 points and the AG pays
                        // 5 %.
                        hrg.ErgebnisseL.RV_Beitrag = hrg.ErgebnisseL.RV_Brutto * (Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) - 5) * 0.01;
                        hrg.ErgebnisseAG.RV_Beitrag = hrg.ErgebnisseL.RV_Brutto * 0.05;
                    }
                    else
                    {
                        // Below the base from Rechengroessen.RV_MindestbemessungMinijob the employee pays the full rate on
                        // that base minus the AG's 15 % of actual pay. With 175, rate 18.6 and pay
                        // 100, that is 32.55 − 15 = 17.55.
                        if (hrg.ErgebnisseL.RV_Brutto != 0 && hrg.ErgebnisseL.RV_Brutto < Rechengroessen.RV_MindestbemessungMinijob(this.hrf.Abrechnungsdatum.Year))
                        {
                            hrg.ErgebnisseL.RV_Beitrag = Rechengroessen.RV_MindestbemessungMinijob(this.hrf.Abrechnungsdatum.Year) * Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) * 0.01 - hrg.ErgebnisseL.RV_Brutto * 0.15;
                        }
                        else
                        {
                            hrg.ErgebnisseL.RV_Beitrag = hrg.ErgebnisseL.RV_Brutto * (Rechengroessen.RV_Satz(this.hrf.Abrechnungsdatum.Year) - 15) * 0.01;
                        }
                        hrg.ErgebnisseAG.RV_Beitrag = hrg.ErgebnisseL.RV_Brutto * 0.15;
                    }
                }
                else
                {
                    // Without RV liability only the AG pays RV: 15 % of RV gross, or nothing in a
                    // private household.
                    hrg.ErgebnisseL.RV_Beitrag = 0;
                    if (this.hrf.MinijobPrivathaushalt)
                    {
                        hrg.ErgebnisseAG.RV_Beitrag = 0;
                    }
                    else
                    {
                        hrg.ErgebnisseAG.RV_Beitrag = hrg.ErgebnisseL.RV_Brutto * 0.15;
                    }
                }

                hrg.ErgebnisseL.AV_Beitrag = 0;
                hrg.ErgebnisseL.KV_Beitrag = 0;
                hrg.ErgebnisseL.PV_Beitrag = 0;

                // The AG's flat KV share applies only with statutory insurance: 5 % in a private
                // household and 13 % otherwise. RV gross of 500 gives 25 or 65.
                if (KrankenversicherungHelper.ISGKVOrFGKV(this.hrf.Krankenversicherung.Versicherungstyp))
                {
                    if (this.hrf.MinijobPrivathaushalt)
                    {
                        hrg.ErgebnisseAG.KV_Beitrag = hrg.ErgebnisseL.RV_Brutto * 0.05;
                    }
                    else
                    {
                        hrg.ErgebnisseAG.KV_Beitrag = hrg.ErgebnisseL.RV_Brutto * 0.13;
                    }
                }

                hrg.ErgebnisseAG.PV_Beitrag = 0;
                hrg.ErgebnisseAG.AV_Beitrag = 0;
                // The flat tax is 2 % of RV gross, so 500 gives 10.00. This assignment sets the
                // starting value; the additions below only add to it.
                hrg.ErgebnisseAG.Pauschalsteuer = Math.Round(hrg.ErgebnisseL.RV_Brutto * 0.02, 2);
            }

            if (pauschalsteuerOptimierung > 0)
            {
                hrg.ErgebnisseAG.Pauschalsteuer += pauschalsteuerOptimierung;
            }

            if (zvkPauschalversteuert > 0)
            {
                double zvkFaktor = 1.055;
                if (this.hrf.Kirchensteuerpflichtig)
                {
                    zvkFaktor = 1 + (0.055 + Rechengroessen.KirchensteuerSatzPauschaleLohnsteuer(true, this.hrf.BundeslandKirchensteuer) * 0.01);
                }
                // The ZVK flat part is charged at 20 % plus soli and church tax. For example, 60 ×
                // 0.2 × 1.055 = 12.66.
                hrg.ErgebnisseAG.Pauschalsteuer += Math.Round(zvkPauschalversteuert * 0.2 * zvkFaktor, 2);
            }

            // Pauschalsteuer plus SolZ und evtl. KiSt
            double pauschalFaktor = 1.055;
            if (this.hrf.Kirchensteuerpflichtig)
            {
                pauschalFaktor = 1 + (0.055 + Rechengroessen.KirchensteuerSatzPauschaleLohnsteuer(true, this.hrf.BundeslandKirchensteuer) * 0.01);
            }

            // Each input flat-tax base is charged its rate times pauschalFaktor, rounded to cents.
            // 200 at 25 % with soli only gives 52.75, and PauschalsteuerAG15 keeps the 15 % part
            // separately.
            if (this.hrf.Pauschal15 > 0)
            {
                hrg.ErgebnisseAG.PauschalsteuerAG15 = Math.Round(this.hrf.Pauschal15 * 0.15 * pauschalFaktor, 2);
                hrg.ErgebnisseAG.Pauschalsteuer += hrg.ErgebnisseAG.PauschalsteuerAG15;
            }
            if (this.hrf.Pauschal30 > 0)
            {
                hrg.ErgebnisseAG.Pauschalsteuer += Math.Round(this.hrf.Pauschal30 * 0.3 * pauschalFaktor, 2);
            }
            if (this.hrf.Pauschal25 > 0)
            {
                hrg.ErgebnisseAG.Pauschalsteuer += Math.Round(this.hrf.Pauschal25 * 0.25 * pauschalFaktor, 2);
            }
            if (this.hrf.Verpflegungsmehraufwand > 0)
            {
                hrg.ErgebnisseAG.Pauschalsteuer += Math.Round(this.hrf.Verpflegungsmehraufwand * 0.25 * pauschalFaktor, 2);
            }
            if (this.hrf.Erholungsbeihilfe > 0)
            {
                hrg.ErgebnisseAG.Pauschalsteuer += Math.Round(this.hrf.Erholungsbeihilfe * 0.25 * pauschalFaktor, 2);
            }

            // Items with tax kind P15, P25 or P30 are charged in the same way.
            foreach (Finanzplaner.Rechner.BruttoBezugIntern bezug in hrg.Bruttobezuege)
            {
                if (bezug.St == eBezugsart.P15)
                {
                    hrg.ErgebnisseAG.Pauschalsteuer += Math.Round(bezug.Betrag * 0.15 * pauschalFaktor, 2);
                }
                else if (bezug.St == eBezugsart.P25)
                {
                    hrg.ErgebnisseAG.Pauschalsteuer += Math.Round(bezug.Betrag * 0.25 * pauschalFaktor, 2);
                }
                else if (bezug.St == eBezugsart.P30)
                {
                    hrg.ErgebnisseAG.Pauschalsteuer += Math.Round(bezug.Betrag * 0.3 * pauschalFaktor, 2);
                }
            }

            if (pauschalsteuerBav > 0)
            {
                hrg.ErgebnisseAG.Pauschalsteuer += pauschalsteuerBav;
            }

            // Runs before the freiwillig, Umlage and Berufsgenossenschaft steps, which then use
            // the transition bases it writes into ErgebnisseL.
            BerechneGleitzone();

            // freiwillig gesetzlich Versicherte
            if (this.hrf.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig)
            {
                // For freiwillig insured employees with a display mode set, contributions leave
                // the SV deductions, reappear as net items, and the bases are zeroed.
                if ((BerufsgruppeConverter.isAN(this.hrf.Berufsgruppe) || this.hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf)
                    && this.hrf.Krankenversicherung.FGKVAuweisenIn != eFGKVAusweisBeitraege.keineAngabe && this.hrf.Krankenversicherung.FGKVAuweisenIn != eFGKVAusweisBeitraege.NichtAusweisen)
                {
                    // With NettoBeAbzuege the full contribution is deducted from net. Without a
                    // tax-free AG share, the AG share is set to 0 first.
                    if (this.hrf.Krankenversicherung.FGKVAuweisenIn == eFGKVAusweisBeitraege.NettoBeAbzeuge)
                    {
                        if (!this.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil)
                        {
                            hrg.ErgebnisseAG.KV_Beitrag = 0;
                            hrg.ErgebnisseAG.PV_Beitrag = 0;
                        }

                        hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern("Beitrag freiw. KV", -(hrg.ErgebnisseL.KV_Beitrag + hrg.ErgebnisseE.KV_Beitrag + hrg.ErgebnisseAG.KV_Beitrag)));
                        hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern("Beitrag freiw. Pflege", -(hrg.ErgebnisseL.PV_Beitrag + hrg.ErgebnisseE.PV_Beitrag + hrg.ErgebnisseAG.PV_Beitrag)));

                        hrg.FreiwilligerKVBeitrag = hrg.ErgebnisseL.KV_Beitrag + hrg.ErgebnisseE.KV_Beitrag + hrg.ErgebnisseAG.KV_Beitrag;
                        hrg.FreiwilligerKVBeitrag += hrg.ErgebnisseL.PV_Beitrag + hrg.ErgebnisseE.PV_Beitrag + hrg.ErgebnisseAG.PV_Beitrag;
                    }

                    // With a tax-free AG share, its KV and PV parts come back as net subsidies and
                    // are subtracted from FreiwilligerKVBeitrag.
                    if (this.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil)
                    {
                        if (hrg.ErgebnisseAG.KV_Beitrag != 0)
                        {
                            hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern("AG-Zuschuss zur freiw. KV", hrg.ErgebnisseAG.KV_Beitrag));
                            hrg.FreiwilligerKVBeitrag -= hrg.ErgebnisseAG.KV_Beitrag;
                        }
                        if (hrg.ErgebnisseAG.PV_Beitrag != 0)
                        {
                            hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern("AG-Zuschuss zur freiw. Pflege", hrg.ErgebnisseAG.PV_Beitrag));
                            hrg.FreiwilligerKVBeitrag -= hrg.ErgebnisseAG.PV_Beitrag;
                        }
                    }

                    hrg.ErgebnisseL.KV_Brutto = 0;
                    hrg.ErgebnisseL.KV_Beitrag = 0;
                    hrg.ErgebnisseL.PV_Brutto = 0;
                    hrg.ErgebnisseL.PV_Beitrag = 0;
                    hrg.ErgebnisseE.KV_Brutto = 0;
                    hrg.ErgebnisseE.KV_Beitrag = 0;
                    hrg.ErgebnisseE.PV_Brutto = 0;
                    hrg.ErgebnisseE.PV_Beitrag = 0;

                    if (!this.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil)
                    {
                        hrg.ErgebnisseAG.KV_Beitrag = 0;
                        hrg.ErgebnisseAG.PV_Beitrag = 0;
                    }
                }
                else if (BerufsgruppeConverter.isGGF(this.hrf.Berufsgruppe))
                {
                    // A GGF with KV in the payroll has only the AN shares deducted from net. In
                    // every case, all KV/PV bases and contributions are zeroed for a GGF here.
                    if (this.hrf.Krankenversicherung.GGF_KV_In_Gehaltsabrechnung && this.hrf.Krankenversicherung.FGKVAuweisenIn != eFGKVAusweisBeitraege.NichtAusweisen)
                    {
                        hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern("Beitrag freiw. KV", -(hrg.ErgebnisseL.KV_Beitrag + hrg.ErgebnisseE.KV_Beitrag)));
                        hrg.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezugIntern("Beitrag freiw. Pflege", -(hrg.ErgebnisseL.PV_Beitrag + hrg.ErgebnisseE.PV_Beitrag)));

                        hrg.FreiwilligerKVBeitrag = hrg.ErgebnisseL.KV_Beitrag + hrg.ErgebnisseE.KV_Beitrag;
                        hrg.FreiwilligerKVBeitrag += hrg.ErgebnisseL.PV_Beitrag + hrg.ErgebnisseE.PV_Beitrag;
                    }

                    hrg.ErgebnisseL.KV_Brutto = 0;
                    hrg.ErgebnisseL.KV_Beitrag = 0;
                    hrg.ErgebnisseL.PV_Brutto = 0;
                    hrg.ErgebnisseL.PV_Beitrag = 0;
                    hrg.ErgebnisseE.KV_Brutto = 0;
                    hrg.ErgebnisseE.KV_Beitrag = 0;
                    hrg.ErgebnisseE.PV_Brutto = 0;
                    hrg.ErgebnisseE.PV_Beitrag = 0;
                    hrg.ErgebnisseAG.KV_Beitrag = 0;
                    hrg.ErgebnisseAG.PV_Beitrag = 0;
                }
            }

            // Umlagen
            double umlageSatzU3 = Rechengroessen.UmlageSatzU3(this.hrf.Abrechnungsdatum.Year);
            // The U3 rate is 0 unless InsolvenzgeldumlagePflichtig is set.
            if (!this.hrf.InsolvenzgeldumlagePflichtig)
            {
                umlageSatzU3 = 0;
            }

            // Kammerberuf uses SV gross because its RV gross was zeroed, and other groups use RV
            // gross. Rates are percentages rounded to cents, so 3,000 at 1.6 gives 48.00.
            if (this.hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf)
            {
                double umlageBrutto = hrg.ErgebnisseL.SV_Brutto + hrg.ErgebnisseE.SV_Brutto;
                hrg.ErgebnisseAG.UmlageU1 = Math.Round(umlageBrutto * this.hrf.Krankenversicherung.UmlageSatz1 * 0.01, 2);
                hrg.ErgebnisseAG.UmlageU2 = Math.Round(umlageBrutto * this.hrf.Krankenversicherung.UmlageSatz2 * 0.01, 2);
                hrg.ErgebnisseAG.UmlageU3 = Math.Round(umlageBrutto * umlageSatzU3 * 0.01, 2);
            }
            else
            {
                double umlageBrutto = hrg.ErgebnisseL.RV_Brutto + hrg.ErgebnisseE.RV_Brutto;
                hrg.ErgebnisseAG.UmlageU1 = Math.Round(umlageBrutto * this.hrf.Krankenversicherung.UmlageSatz1 * 0.01, 2);
                hrg.ErgebnisseAG.UmlageU2 = Math.Round(umlageBrutto * this.hrf.Krankenversicherung.UmlageSatz2 * 0.01, 2);
                hrg.ErgebnisseAG.UmlageU3 = Math.Round(umlageBrutto * umlageSatzU3 * 0.01, 2);
            }

            if (this.hrf.BerufsgenossenschaftSatz != 0)
            {
                // The rate hrf.BerufsgenossenschaftSatz is in percent of current SV base.
                hrg.ErgebnisseAG.Berufsgenossenschaftsbeitrag = hrg.ErgebnisseL.SV_Brutto * this.hrf.BerufsgenossenschaftSatz * 0.01;
            }
            else
            {
                hrg.ErgebnisseAG.Berufsgenossenschaftsbeitrag = 0;
            }

            if (this.hrf.SokaBauGewerblich != 0)
            {
                hrg.ErgebnisseAG.SOKA_BAU_Gewerbliche_AN = hrg.ErgebnisseL.Steuer_Brutto * this.hrf.SokaBauGewerblich * 0.01;
            }
            else
            {
                hrg.ErgebnisseAG.SOKA_BAU_Gewerbliche_AN = 0;
            }

            if (this.hrf.SokaBauBuero != 0)
            {
                // SokaBauBuero is taken as a fixed amount, not a rate.
                hrg.ErgebnisseAG.SOKA_BAU_Buero = this.hrf.SokaBauBuero;
            }
            else
            {
                hrg.ErgebnisseAG.SOKA_BAU_Buero = 0;
            }

            hrg.ErgebnisseAG.ZVKBeitragAG = hrg.ZVK.ZVK_AG_Beitrag + hrg.ZVK.ZVK_AG_Zusatzbeitrag;

            // Sums the amounts of net items borne by the AG plus the extra AG costs of every net
            // item. This runs before Berechnen removes zero-amount items, so such items still
            // count.
            hrg.ErgebnisseAG.NettoZuschussAG = 0;
            foreach (Finanzplaner.Rechner.NettoBezugIntern nettoBezug in hrg.Nettobezuege)
            {
                if (nettoBezug.BertragDurchAG)
                {
                    hrg.ErgebnisseAG.NettoZuschussAG += nettoBezug.Betrag;
                }
                hrg.ErgebnisseAG.NettoZuschussAG += nettoBezug.ZusatzKostenAG;
            }

            // Costs beyond the SV contributions. The bAV AG amount is added only when it is paid
            // on top.
            hrg.ZusatzkostenAG = hrg.ErgebnisseAG.UmlageU1 + hrg.ErgebnisseAG.UmlageU2 + hrg.ErgebnisseAG.UmlageU3 + hrg.ErgebnisseAG.Berufsgenossenschaftsbeitrag + hrg.ErgebnisseAG.SOKA_BAU_Buero + hrg.ErgebnisseAG.SOKA_BAU_Gewerbliche_AN + hrg.ErgebnisseAG.Pauschalsteuer;
            if (bavAGBeitragZusaetzlich)
            {
                hrg.ZusatzkostenAG += hrg.bAVBeitragAG;
            }

            hrg.ZeigeHinweisEBV = eVisibility.Collapsed;
            hrg.Sachbezuege = this.hrf.Sachbezuege;

            // SVBelastung_AG_BRSG holds only the four AG contributions. SVBelastung_AG adds the
            // Umlagen, Berufsgenossenschaft, SOKA, PKV subsidy and ZVK AG amounts. Berechnen later
            // adds the Versorgungswerk subsidy to both.
            hrg.SVBelastung_AG_BRSG = hrg.ErgebnisseAG.RV_Beitrag + hrg.ErgebnisseAG.AV_Beitrag + hrg.ErgebnisseAG.PV_Beitrag + hrg.ErgebnisseAG.KV_Beitrag;
            hrg.SVBelastung_AG = hrg.ErgebnisseAG.RV_Beitrag + hrg.ErgebnisseAG.AV_Beitrag + hrg.ErgebnisseAG.PV_Beitrag + hrg.ErgebnisseAG.KV_Beitrag
                + hrg.ErgebnisseAG.UmlageU1 + hrg.ErgebnisseAG.UmlageU2 + hrg.ErgebnisseAG.UmlageU3 + hrg.ErgebnisseAG.Berufsgenossenschaftsbeitrag
                + hrg.ErgebnisseAG.SOKA_BAU_Gewerbliche_AN + hrg.ErgebnisseAG.SOKA_BAU_Buero + hrg.ErgebnisseAG.PKVZuschussAG + hrg.ErgebnisseAG.ZVKBeitragAG;
            hrg.SVBelastung_AG_inkl_PauschalSteuer = hrg.SVBelastung_AG + hrg.ErgebnisseAG.Pauschalsteuer;

            hrg.VertraglicheEntgeltoptimierung = this.hrf.VertraglicheEntgeltoptimierung;
            hrg.LohnkonzeptOnTop = this.hrf.LohnkonzeptOnTop;

            // Total AG cost starts from GesamtBruttoN minus the on-top and optimisation amounts,
            // plus net subsidies, flat tax and the SV load.
            hrg.GesamtkostenAG = hrg.GesamtBruttoN - hrg.LohnkonzeptOnTop - hrg.VertraglicheEntgeltoptimierung + hrg.ErgebnisseAG.NettoZuschussAG + hrg.ErgebnisseAG.Pauschalsteuer + hrg.SVBelastung_AG;

            // Förderbetrag nach § 100 EStG
            if (this.hrf.Foerderbetrag100EStG)
            {
                double bruttogrenze = Rechengroessen.Paragraph100Bruttogrenze(this.hrf.Abrechnungsdatum);
                double maxBeitrag = Rechengroessen.Paragraph100Maxbeitrag(this.hrf.Abrechnungsdatum);
                double zusaetzlicherAGBeitrag = hrg.bAVBeitragAG - this.hrf.BisherigerBavAGBeitrag;

                // The additional AG amount beyond hrf.BisherigerBavAGBeitrag must be at least 20 a month. 30 % of its
                // annual value is granted up to 30 % of the maximum. For example, 50 a month gives
                // 600 × 0.3 = 180, or 15 a month.
                if (hrg.GesamtBrutto <= bruttogrenze && zusaetzlicherAGBeitrag >= 20)
                {
                    double foerderbetrag = zusaetzlicherAGBeitrag * 12 * 0.3;
                    if (foerderbetrag > maxBeitrag * 0.3)
                    {
                        foerderbetrag = maxBeitrag * 0.3;
                    }
                    hrg.ZuschussAGP100EStG = foerderbetrag / 12;
                    hrg.GesamtkostenAG -= hrg.ZuschussAGP100EStG;
                }
            }
            else
            {
                hrg.ZuschussAGP100EStG = 0;
            }

            hrg.ErgebnisseAG.GeltwerterVorteilAG = this.hrf.GeldwerterVorteil;
            // The geldwerter Vorteil is subtracted from the total cost, and the AG Zeitwertkonto
            // amount, which lies outside GesamtBruttoN, is added.
            hrg.GesamtkostenAG -= hrg.ErgebnisseAG.GeltwerterVorteilAG;
            hrg.GesamtkostenAG += hrg.BeitragAGArbeitszeitwertkonto;

            if (bavAGBeitragZusaetzlich)
            {
                hrg.GesamtkostenAG += hrg.bAVBeitragAG;
            }
        }

        /// <summary>
        /// Berücksichtigung der Gleitzone / des Übergangsbereichs
        /// </summary>
        private void BerechneGleitzone()
        {
            // Uses the same range test as BerechneSVBeitraege, on the monthly SV gross from hrg,
            // with the same gap exactly at the minijob limit.
            bool inGleitzone = (hrg.SVPflichtigesBruttogehalt > Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum) && hrg.SVPflichtigesBruttogehalt < Rechengroessen.MidijobGrenze(this.hrf.Abrechnungsdatum))
                || (hrg.SVPflichtigesBruttogehalt < Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum) && this.hrf.RegelungUnter400 == eRegelungUnter400.Gleitzone);

            if (inGleitzone && (this.hrf.GleitzonenregelungAV || this.hrf.GleitzonenregelungKV || this.hrf.GleitzonenregelungPV || this.hrf.GleitzonenregelungRV))
            {
                double gleitzonenfaktor = Rechengroessen.Gleitzonenfaktor(this.hrf.Abrechnungsdatum);
                double arbeitsentgelt = hrg.SVPflichtigesBruttogehalt;
                double gleitzonenentgelt = Rechengroessen.GleitzoneBemessungsentgelt(this.hrf.Abrechnungsdatum, arbeitsentgelt, this.hrf.UebergangsregelungGleitzone);
                // The transition base from Rechengroessen.GleitzoneBemessungsentgelt is clamped at 0.
                if (gleitzonenentgelt < 0)
                {
                    gleitzonenentgelt = 0;
                }

                // HinweisText is overwritten here, replacing the tax-table or minijob note.
                hrg.ZeigeHinweisGleitzone = eVisibility.Visible;
                hrg.HinweisText = "Gleitzone berücksichtigt";

                // The explanation text differs by year. Up to 2014 with UebergangsregelungGleitzone set, the 2013 limits
                // are shown.
                if (this.hrf.Abrechnungsdatum.Year < 2013)
                {
                    hrg.Gleitzonen_Text = "Es wird die Gleitzonenregelung für Einkommen zwischen " + (Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum) + 0.01).ToString("0.00") + " EUR und " + Rechengroessen.MidijobGrenze(this.hrf.Abrechnungsdatum).ToString("0.00") + " EUR mtl. berücksichtigt.\r\nDas zu berücksichtigende Gleitzonenentgelt ergibt sich nach der Formel:\r\n\r\nF * "
                        + Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum).ToString("0") + " + (2 - F) * (AEG - " + Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum).ToString("0") + ") = " + gleitzonenentgelt.toEuroString(eStringFormatZero.value, false)
                        + Environment.NewLine + Environment.NewLine + "F (Gleitzonenfaktor) = " + gleitzonenfaktor.ToString() + "; AEG (Arbeitsentgelt) = " + arbeitsentgelt.toEuroString(eStringFormatZero.value, false);
                }
                else if (this.hrf.Abrechnungsdatum.Year <= 2014 && this.hrf.UebergangsregelungGleitzone)
                {
                    DateTime stichtag2013 = new DateTime(2013, 1, 1);
                    hrg.Gleitzonen_Text = "Es wird die Gleitzonenregelung für Einkommen zwischen " + (Rechengroessen.MinijobGrenze(stichtag2013) + 0.01).ToString("0.00") + " EUR und " + Rechengroessen.MidijobGrenze(stichtag2013).ToString("0.00") + " EUR mtl. berücksichtigt.\r\nDas zu berücksichtigende Gleitzonenentgelt ergibt sich nach der Formel:\r\n\r\nF * "
                        + Rechengroessen.MinijobGrenze(stichtag2013).ToString("0") + " + (2 - F) * (AEG - " + Rechengroessen.MinijobGrenze(stichtag2013).ToString("0") + ") = " + gleitzonenentgelt.toEuroString(eStringFormatZero.value, false)
                        + Environment.NewLine + Environment.NewLine + "F (Gleitzonenfaktor) = " + gleitzonenfaktor.ToString() + "; AEG (Arbeitsentgelt) = " + arbeitsentgelt.toEuroString(eStringFormatZero.value, false);
                }
                else
                {
                    string minijobGrenze = Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum).ToString("0");
                    string midijobGrenze = Rechengroessen.MidijobGrenze(this.hrf.Abrechnungsdatum).ToString("0");

                    hrg.Gleitzonen_Text = "Es wird die Gleitzonenregelung für Einkommen zwischen " + (Rechengroessen.MinijobGrenze(this.hrf.Abrechnungsdatum) + 0.01).ToString("0.00") + " EUR und " + Rechengroessen.MidijobGrenze(this.hrf.Abrechnungsdatum).ToString("#,##0.00") + " EUR mtl. berücksichtigt.\r\nDas zu berücksichtigende Gleitzonenentgelt ergibt sich nach der Formel:\r\n\r\nF x "
                        + minijobGrenze + " + ([" + midijobGrenze + " / (" + midijobGrenze + " - " + minijobGrenze + ")] - [450 / (" + midijobGrenze + " - " + minijobGrenze + ")] x F) x (AE - " + minijobGrenze + ") = " + gleitzonenentgelt.toEuroString(eStringFormatZero.value, false)
                        + Environment.NewLine + Environment.NewLine + "F (Gleitzonenfaktor) = " + gleitzonenfaktor.ToString() + "; AE (Arbeitsentgelt) = " + arbeitsentgelt.toEuroString(eStringFormatZero.value, false);

                    if (this.hrf.Abrechnungsdatum >= new DateTime(2022, 10, 1))
                    {
                        double beitragspflichtigeEinnahmeAN = Rechengroessen.GleitzoneBemessungsentgeltAN(this.hrf.Abrechnungsdatum, arbeitsentgelt, this.hrf.UebergangsregelungGleitzone);
                        string zusatzText = Environment.NewLine + "beitragspflichtigen Einnahme des vom Arbeitnehmer zu tragenden Anteils am Sozialversicherungsbeitrag" + Environment.NewLine + "(§ 20 Absatz 2a Satz 6 SGB IV)" + Environment.NewLine
                            + "(" + midijobGrenze + " / (" + midijobGrenze + " - " + minijobGrenze + ")) * (" + arbeitsentgelt.ToString() + " - " + minijobGrenze + ") = " + beitragspflichtigeEinnahmeAN.ToString("#,##0.00");
                        hrg.Gleitzonen_Text += zusatzText;
                    }
                }

                // Only the flagged contribution types get the transition base, while SV_Brutto is
                // set to it whatever the flags. The Umlagen and Berufsgenossenschaft then use
                // these bases.
                if (this.hrf.GleitzonenregelungRV)
                {
                    hrg.ErgebnisseL.RV_Brutto = gleitzonenentgelt;
                }
                if (this.hrf.GleitzonenregelungAV)
                {
                    hrg.ErgebnisseL.AV_Brutto = gleitzonenentgelt;
                }
                if (this.hrf.GleitzonenregelungPV)
                {
                    hrg.ErgebnisseL.PV_Brutto = gleitzonenentgelt;
                }
                if (this.hrf.GleitzonenregelungKV)
                {
                    hrg.ErgebnisseL.KV_Brutto = gleitzonenentgelt;
                }
                hrg.ErgebnisseL.SV_Brutto = gleitzonenentgelt;
                // The return skips the reset below, so the note and the explanation text stay
                // visible.
                return;
            }

            hrg.Gleitzonen_Text = string.Empty;
            hrg.ZeigeHinweisGleitzone = eVisibility.Collapsed;
        }

        #endregion Private Methoden

    }

}
