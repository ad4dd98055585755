/*
 * Holds the inputs for a payroll-tax calculation as public fields: the constructor sets defaults,
 * and AusFallUebernehmen overwrites them from a Fall for either the client or the partner.
 * AusFallUebernehmen copies salary and tax data, rebuilds the gross and net payment lists, and
 * calls KinderPkvBeitraegeErmitteln to total the children's private health premiums. Unless only
 * the salary is wanted, it also collects monthly provision contracts that are running at the
 * forecast date into Durchfuehrungswege and the professional-pension sums. DeepCopy returns a copy
 * whose four lists are rebuilt from per-item DeepCopy and whose Krankenversicherung and Zvk are
 * deep-copied, so callers can change the copy without sharing these objects with the source.
 */
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner.Lohnsteuer
{
    /// <summary>
    /// Enthält die Eingabeparameter für die Lohnsteuerberechnung (NK= Nebenkalkulation Netto/Brutto)
    /// </summary>
    internal sealed class LohnsteuerEingabe : IDeepCopy<LohnsteuerEingabe>
    {
        /// <summary>
        /// Starts every list empty and creates Zvk and Krankenversicherung, so the Clear calls in
        /// AusFallUebernehmen and the copy loops in DeepCopy never meet a null. The fixed default
        /// dates and the other values stay in effect until AusFallUebernehmen overwrites them.
        /// </summary>
        public LohnsteuerEingabe()
        {
            ZvkPflichtigesBrutto = 0.0;
            this.Zvk = new ZVK();
            this.Krankenversicherung = new KVIntern();
            this.BruttoBezuege = new List<BruttoBezugIntern>();
            this.NettoBezuege = new List<NettoBezug>();
            this.Durchfuehrungswege = new List<Durchfuehrungsweg>();
            this.LohnOptimierungen = new List<LohnOptimierung>();
            this.Prognosedatum = new DateTime(2011, 4, 1);
            this.Geburtsdatum = new DateTime(1971, 1, 1);
            this.Berufsgruppe = eBerufsgruppe.Angestellter;
            this.Bundesland = eBundesland.NordrheinWestfalen;
            this.BundeslandFuerKirchensteuer = eBundesland.NordrheinWestfalen;
            this.Werksstudentenregelung = false;
            this.Bruttogehalt = 0.0;
            this.Wert02 = 0.0;
            this.Wert03 = 0.0;
            this.Wert08 = 0.0;
            this.Bezeichnung = string.Empty;
            this.GeldwerterVorteil = 0.0;
            this.VwlArbeitnehmer = 0.0;
            this.VwlArbeitgeber = 0.0;
            this.Wert06 = 0.0;
            this.Wert07 = 0.0;
            this.Wert04 = 0.0;
            this.Wert18 = 0.0;
            this.Wert19 = 0.0;
            this.Steuerklasse = 1;
            this.SteuerklasseIVFaktor = 1.0;
            this.Kinderfreibetrag = 0.0;
            this.Wert05 = 0.0;
            this.Option01 = true;
            this.FreiHinzurechnungBetrag = 0.0;
            this.Option03 = true;
            this.Kirchensteuerpflichtig = true;
            this.ArbeitslosenversicherungsPflichtig = true;
            this.RentenversicherungsPflichtig = true;
            this.Option07 = true;
            this.Option06 = false;
            this.Option05 = false;
            this.Wert13 = 0.0;
            this.Wert14 = 0.0;
            this.Wert15 = 0.0;
            this.Wert16 = 0.0;
            this.Wert17 = 0.0;
            this.BerufsstaendigeVersorgungAktiv = false;
            this.BerufsstaendigeVersorgungBeitragAN = 0.0;
            this.BerufsstaendigeVersorgungBeitragAG = 0.0;
        }

        /// <summary>
        /// Resets both sums to zero before adding, so calling it again does not double them. Each
        /// active, privately insured child whose carrier equals the fall's EinzelrechnerZuordnung
        /// adds its basic and comfort premiums. For example, two such children with basic premiums
        /// of 120 and 80 give KinderPkvBasis 200, and an inactive child adds nothing.
        /// </summary>
        public void KinderPkvBeitraegeErmitteln(Fall fall)
        {
            this.KinderPkvBasis = 0.0;
            this.KinderPkvKomfort = 0.0;
            foreach (Kind child in fall.Kinder.Liste)
            {
                if (child.Aktiv && (child.Krankenversicherungstyp == eKrankenversicherung.Privat))
                {
                    // A child assigned to a different carrier adds nothing, even if it is active
                    // and privately insured.
                    if (child.Krankenversicherungstraeger == fall.Zuordnungen.EinzelrechnerZuordnung)
                    {
                        this.KinderPkvBasis += child.PKV_BeitragBasisleistungen;
                        this.KinderPkvKomfort += child.PKV_BeitragKomfortleistungen;
                    }
                }
            }
        }

        /// <summary>
        /// The result shares no list, no Krankenversicherung and no Zvk object with this instance.
        /// </summary>
        public LohnsteuerEingabe DeepCopy()
        {
            // MemberwiseClone copies the numbers, flags, enums, dates and string. Without the
            // steps below, the reference members would still point at this instance's objects, and
            // adding to a list in the copy would also change the original.
            LohnsteuerEingabe local = (LohnsteuerEingabe)base.MemberwiseClone();
            local.BruttoBezuege = new List<BruttoBezugIntern>();
            for (int i = 0; i < this.BruttoBezuege.Count; i++)
            {
                local.BruttoBezuege.Add(this.BruttoBezuege[i].DeepCopy());
            }
            local.NettoBezuege = new List<NettoBezug>();
            for (int j = 0; j < this.NettoBezuege.Count; j++)
            {
                local.NettoBezuege.Add(this.NettoBezuege[j].DeepCopy());
            }
            local.LohnOptimierungen = new List<LohnOptimierung>();
            for (int k = 0; k < this.LohnOptimierungen.Count; k++)
            {
                local.LohnOptimierungen.Add(this.LohnOptimierungen[k].DeepCopy());
            }
            local.Durchfuehrungswege = new List<Durchfuehrungsweg>();
            for (int m = 0; m < this.Durchfuehrungswege.Count; m++)
            {
                local.Durchfuehrungswege.Add(this.Durchfuehrungswege[m].DeepCopy());
            }
            // Assumes both objects are non-null, as the constructor creates them; a null here
            // would throw.
            local.Krankenversicherung = this.Krankenversicherung.DeepCopy();
            local.Zvk = this.Zvk.DeepCopy();
            return local;
        }

        /// <summary>
        /// Fills the fields for the adult chosen by zuordnung. When nurGehalt is true, VWL, the ZVK
        /// values and the provision contracts are skipped and keep whatever values they already
        /// had. Durchfuehrungswege and the professional-pension fields are still reset, so they end
        /// up empty and zero in that case.
        /// </summary>
        public void AusFallUebernehmen(Fall fall, eZuordnung zuordnung, bool nurGehalt)
        {
            this.Prognosedatum = fall.Prognosedatum;
            // Any value other than Kunde selects the partner.
            Erwachsener erwachsener = (zuordnung == eZuordnung.Kunde) ? fall.Kunde : fall.Partner;
            DateTime geburtsdatum = erwachsener.Geburtsdatum;
            // A birth date before the cutoff, such as an unset DateTime.MinValue, is replaced by
            // today's date, so the age is never taken from an implausible year.
            if (geburtsdatum < new DateTime(0x76c, 1, 1))
            {
                this.Geburtsdatum = DateTime.Today;
            }
            else
            {
                this.Geburtsdatum = geburtsdatum;
            }
            this.Berufsgruppe = erwachsener.Berufsgruppe;
            this.RVAnteilSelbstaendiger = erwachsener.Gehaltsangaben.RVAnteilSelbstaendiger;
            this.RVZuschussSelbstaendiger = erwachsener.Gehaltsangaben.RVZuschussSelbstaendiger;
            // Reset to the mini-job rule on every call, whatever the adult's data holds.
            this.RegelungUnter400 = eRegelungUnter400.Minijobregelung;
            // Freelancers and self-employed people get Einkuenfte divided by 12 as the monthly
            // gross, so 60000 becomes 5000.
            if (BerufsgruppeConverter.isFreiberuflerSelbstaendiger(this.Berufsgruppe))
            {
                this.Bruttogehalt = erwachsener.Gehaltsangaben.Einkuenfte / 12.0;
            }
            else if (this.Berufsgruppe == eBerufsgruppe.Vorstand)
            {
                // Only for Vorstand are the pension and unemployment insurance obligations taken
                // from the salary data. Every other group keeps its current values, which are true
                // by default.
                this.Bruttogehalt = erwachsener.Gehaltsangaben.Bruttogehalt;
                this.RentenversicherungsPflichtig = erwachsener.Gehaltsangaben.RentenversicherungsPflichtig;
                this.ArbeitslosenversicherungsPflichtig = erwachsener.Gehaltsangaben.ArbeitslosenversicherungsPflichtig;
            }
            else
            {
                this.Bruttogehalt = erwachsener.Gehaltsangaben.Bruttogehalt;
            }
            this.Werksstudentenregelung = erwachsener.Gehaltsangaben.WerksstudentenregelungAnwenden;
            this.UebergangsregelungGleitzone = erwachsener.Gehaltsangaben.UebergangsregelungGleitzone;
            this.GleitzoneAV = erwachsener.Gehaltsangaben.GleitzonenregelungAV;
            this.GleitzoneKV = erwachsener.Gehaltsangaben.GleitzonenregelungKV;
            this.GleitzonePV = erwachsener.Gehaltsangaben.GleitzonenregelungPV;
            this.GleitzoneRV = erwachsener.Gehaltsangaben.GleitzonenregelungRV;
            this.Bundesland = erwachsener.Bundesland;
            this.BundeslandFuerKirchensteuer = erwachsener.BundeslandFuerKirchensteuer;
            if (nurGehalt == false)
            {
                this.VwlArbeitgeber = erwachsener.Gehaltsangaben.VWL_AG;
                this.VwlArbeitnehmer = erwachsener.Gehaltsangaben.VWL_AN;
            }
            this.Steuerklasse = erwachsener.Gehaltsangaben.Steuerklasse;
            this.SteuerklasseIVFaktor = erwachsener.Gehaltsangaben.Steuerklasse_IV_Faktor;
            // Recomputes the child premiums from the same fall. The children are chosen by the
            // fall's EinzelrechnerZuordnung, not by zuordnung.
            this.KinderPkvBeitraegeErmitteln(fall);
            // The health insurance object is replaced by the result of ToKVIntern, not updated in
            // place.
            this.Krankenversicherung = erwachsener.Krankenversicherung.ToKVIntern();
            this.GeldwerterVorteil = erwachsener.Gehaltsangaben.GeltwerterVorteil;
            this.FreiHinzurechnungBetrag = erwachsener.Gehaltsangaben.FreiHinzurechnungBetrag;
            this.Kirchensteuerpflichtig = erwachsener.Kirchensteuerpflichtig;
            if (nurGehalt == false)
            {
                // Together with ZvkPflichtigesBrutto, these ZVK values are only refreshed when the
                // full data is requested.
                this.Zvk.Zusatzversorgung = erwachsener.Gehaltsangaben.Zusatzversorgung;
                this.Zvk.ZVKModell = erwachsener.Gehaltsangaben.ZVKModell;
                this.ZvkPflichtigesBrutto = erwachsener.Gehaltsangaben.ZVKPflichtigesBrutto;
                this.Zvk.UmlageAG = erwachsener.Gehaltsangaben.ZVKArbeitgeberumlage;
                this.Zvk.UmlageAN = erwachsener.Gehaltsangaben.ZVKArbeitnehmerumlage;
                this.Zvk.BeitragKapitaldeckungAG = erwachsener.Gehaltsangaben.ZVKAGBeitragKapitaldeckung;
                this.Zvk.BeitragKapitaldeckungAN = erwachsener.Gehaltsangaben.ZVKANBeitragKapitaldeckung;
                this.Zvk.MaxPauschalversteuert = erwachsener.Gehaltsangaben.ZVKMaxPauschalversteuert;
            }

            // The lists are cleared and refilled on each call, so repeated calls do not pile up
            // entries. Only active payments with a non-zero amount are kept. Gross payments are
            // wrapped in BruttoBezugIntern, while net payments are added through their own
            // DeepCopy.
            this.BruttoBezuege.Clear();
            foreach (BruttoBezug bruttoBezug in erwachsener.Gehaltsangaben.Bruttobezuege)
            {
                if (bruttoBezug.Aktiv && bruttoBezug.Betrag != 0.0)
                {
                    this.BruttoBezuege.Add(new BruttoBezugIntern(bruttoBezug));
                }
            }
            this.NettoBezuege.Clear();
            foreach (NettoBezug nettoBezug in erwachsener.Gehaltsangaben.Nettobezuege)
            {
                if (nettoBezug.Aktiv && (nettoBezug.Betrag != 0.0))
                {
                    this.NettoBezuege.Add(nettoBezug.DeepCopy());
                }
            }

            // The child allowance is computed for the chosen adult by the helper from the whole
            // fall.
            this.Kinderfreibetrag = KinderfreibetragHelper.GetKinderFreibetrag(fall, zuordnung);

            // These resets run whatever nurGehalt is, so stale contracts from an earlier call
            // never survive.
            this.Durchfuehrungswege.Clear();
            this.BerufsstaendigeVersorgungAktiv = false;
            this.BerufsstaendigeVersorgungBeitragAN = 0.0;
            this.BerufsstaendigeVersorgungBeitragAG = 0.0;

            if (!nurGehalt)
            {
                // A fall without Vorsorgen leaves the list empty and the professional-pension sums
                // at zero.
                if (fall.Vorsorgen != null)
                {
                    if (fall.Vorsorgen.Liste.Count > 0)
                    {

                        foreach (Vorsorge v in fall.Vorsorgen.Liste)
                        {
                            // A contract counts only if it is active, has a non-zero monthly
                            // payment, belongs to the same adult, and the forecast date lies
                            // within its computed start and end. Both ends are inclusive, so a
                            // contract that ends on the forecast date still counts.
                            if (v.Aktiv && v.ZahlungsstromEinzahlungsphase.Betrag != 0.0)
                            {
                                if (v.ZahlungsstromEinzahlungsphase.Zahlungsweise == eZahlungsweise.Monat)
                                {
                                    // This matches only when both are Kunde or both are Partner,
                                    // so a contract with any other assignment is never taken.
                                    if ((v.Zuordnung == eZuordnung.Kunde && zuordnung == eZuordnung.Kunde) || (v.Zuordnung == eZuordnung.Partner && zuordnung == eZuordnung.Partner))
                                    {
                                        if (v.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet <= fall.Prognosedatum)
                                        {
                                            if (fall.Prognosedatum <= v.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet)
                                            {
                                                // The employee share comes from Betrag and the
                                                // employer share from BetragAG, and the pension
                                                // route is converted from the contract type.
                                                Durchfuehrungsweg item = new Durchfuehrungsweg()
                                                {
                                                    Aktiv = true,
                                                    DurchfuehrungswegbAV = DurchführungswegConverter.ConvertFromVorsorgeart(v.Vorsorgeart),
                                                    BeitragAN = v.ZahlungsstromEinzahlungsphase.Betrag,
                                                    BeitragAG = v.ZahlungsstromEinzahlungsphase.BetragAG
                                                };
                                                // A Durchführungsweg of keiner is left out
                                                // of the list. The check below does not depend on
                                                // it, so a berufsständische Versorgung still adds to
                                                // its sums either way.
                                                if (item.DurchfuehrungswegbAV != eDurchfuehrungsweg_bAV.keiner)
                                                {
                                                    this.Durchfuehrungswege.Add(item);
                                                }

                                                if (v.Vorsorgeart == eVorsorgeart.BerufsstaendigeVersorgung)
                                                {
                                                    // Only employees in a chamber profession get these
                                                    // sums. Several contracts add up, so two with
                                                    // employee shares of 300 and 200 give BeitragAN 500.
                                                    if (erwachsener.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf)
                                                    {
                                                        this.BerufsstaendigeVersorgungAktiv = true;
                                                        this.BerufsstaendigeVersorgungBeitragAN += v.ZahlungsstromEinzahlungsphase.Betrag;
                                                        this.BerufsstaendigeVersorgungBeitragAG += v.ZahlungsstromEinzahlungsphase.BetragAG;
                                                    }
                                                }


                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// All fields are public and are read and written directly by callers. Fields that neither
        /// the constructor nor AusFallUebernehmen sets, such as Wert01, Wert09 to Wert12, Option02,
        /// Option04, Option08 and Kennzahl, keep their initializer or default value of zero or
        /// false.
        /// </summary>
        public bool Option09 = true;
        public string Bezeichnung = string.Empty;
        public double Wert01;
        public List<BruttoBezugIntern> BruttoBezuege;
        public List<NettoBezug> NettoBezuege;
        public List<Durchfuehrungsweg> Durchfuehrungswege;
        public List<LohnOptimierung> LohnOptimierungen;
        public ZVK Zvk;

        /// <summary>
        /// Set from the salary data only when nurGehalt is false.
        /// </summary>
        public double ZvkPflichtigesBrutto;
        public double Bruttogehalt;
        public double Wert02;
        public double Wert03;
        /// <summary>
        /// Written only by KinderPkvBeitraegeErmitteln; they stay zero until that runs.
        /// </summary>
        public double KinderPkvBasis;
        public double KinderPkvKomfort;
        public double FreiHinzurechnungBetrag;
        public double Wert04;
        public double VwlArbeitnehmer;
        public double VwlArbeitgeber;
        public double GeldwerterVorteil;
        public double Wert05;
        public double Wert06;
        public double Wert07;
        public double Wert08;
        public double Wert09;
        public int Steuerklasse;
        public double SteuerklasseIVFaktor;
        public double Kinderfreibetrag;
        public bool Option03;
        public double Wert10;
        public double Wert11;
        public double Wert12;
        public bool GleitzoneRV;
        public bool GleitzoneKV;
        public bool GleitzonePV;
        public bool GleitzoneAV;
        public bool Option04;
        public bool Werksstudentenregelung;
        public bool Kirchensteuerpflichtig;
        public bool ArbeitslosenversicherungsPflichtig;
        public bool RentenversicherungsPflichtig;
        public bool Option05;
        public bool Option06;
        public bool Option07;
        public bool Option08;
        public double Wert13;
        public double Wert14;
        public double Wert15;
        public double Wert16;
        public double Wert17;
        public double Wert18;
        public double Wert19;
        /// <summary>
        /// Filled only by the contract loop in AusFallUebernehmen, and only for chamber-profession
        /// employees.
        /// </summary>
        public bool BerufsstaendigeVersorgungAktiv;
        public double BerufsstaendigeVersorgungBeitragAN;
        public double BerufsstaendigeVersorgungBeitragAG;
        public int Kennzahl;

        public DateTime Prognosedatum;
        public DateTime Geburtsdatum;
        public eBundesland Bundesland;
        public eBundesland BundeslandFuerKirchensteuer;
        public eBerufsgruppe Berufsgruppe;
        /// <summary>
        /// The constructor does not set this, so it holds the enum's zero value until
        /// AusFallUebernehmen copies it.
        /// </summary>
        public eRVAnteilSelbstaendiger RVAnteilSelbstaendiger;
        public bool RVZuschussSelbstaendiger;
        public eRegelungUnter400 RegelungUnter400;
        public bool UebergangsregelungGleitzone;
        public bool Option01;
        public bool Option02;

        /// <summary>
        /// Replaced in AusFallUebernehmen and deep-copied in DeepCopy, so each instance owns its
        /// own object.
        /// </summary>
        public KVIntern Krankenversicherung;
    }
}
