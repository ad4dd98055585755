/*
 * Keeps the further income entries of a Fall and turns them into yearly figures. SetJahreswerte
 * reads each active entry's cash-flow value for the requested year and stores it on the entry as
 * aktuellerWert. It then adds that value to the client's or the partner's Jahreseinkuenfte, in a
 * slot chosen by the entry's Einnahmeart, and GetJahreseinkuenfte hands out those objects, so they
 * hold the figures of the last SetJahreswerte call. The Summe properties read the cash flow at the
 * Fall's Prognosedatum year instead and leave out cost-type and minijob entries. AddItem gives new
 * entries an ID, the Fall and a first error check, and DeepCopy returns a copy without Fall or
 * current entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Finanzplaner.ViewModel;
using Finanzplaner.Kalkulation;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Common.Interfaces;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Holds the further incomes of a case. Each year it books them into one Jahreseinkuenfte for the client and
    /// one for the partner, and it provides totals, captions and the shared active state.
    /// </summary>
    public sealed class Einnahmen : ViewModelBase, IDeepCopy<Einnahmen>, IListObject<Einnahme>
    {
        //*********************** private properties ***********************

        private EinnahmenErgebnisse mErgebnisse = null;
        /// <summary>
        /// Filled only by SetJahreswerte and read through GetJahreseinkuenfte. Being internal,
        /// other classes in the assembly can also read or change them directly.
        /// </summary>
        internal Jahreseinkuenfte mJahreseinkuenfteKunde = null;
        internal Jahreseinkuenfte mJahreseinkuenftePartner = null;

        /// <summary>
        /// Stays null when the parameterless constructor is used. In an instance built with the
        /// Fall constructor, a null here makes the Add handler throw.
        /// </summary>
        private Fall mFall = null;
        /// <summary>
        /// Created on first read of SelectedEinnahme. It is never put into Liste by this class.
        /// </summary>
        private Einnahme mCurrentEinnahme = null;
        /// <summary>
        /// Starts at -1. In this class it is only stored and returned, never used to look up an
        /// entry.
        /// </summary>
        private int mSelectedEinnahmeId = -1;

        private FpList<Einnahme> mListe = new FpList<Einnahme>(30);



        #region Konstructoren

        /// <summary>
        /// Creates the result and the two yearly income objects but sets no Fall and attaches no
        /// collection handler. Entries added to such an instance get a Fall only through AddItem,
        /// and only once a Fall has been set.
        /// </summary>
        public Einnahmen()
        {
            this.mErgebnisse = new EinnahmenErgebnisse();
            this.mJahreseinkuenfteKunde = new Jahreseinkuenfte();
            this.mJahreseinkuenftePartner = new Jahreseinkuenfte();
        }

        public Einnahmen(Fall f)
            : this()
        {
            this.mFall = f;
            // The handler is attached to the list instance present at construction. A list
            // assigned later through the Liste setter does not get it.
            this.Liste.CollectionChanged += new NotifyCollectionChangedEventHandler(Liste_CollectionChanged);
        }

        #endregion


        #region Public Methoden

        /// <summary>
        /// Gibt den Zustand der Aktiv-Checkbox der EInnahmen zurück
        /// 1: alle Einnahmen aktiv
        /// 0: alle deaktiviert
        /// null: sowohl aktive als auch inaktive Einnahmen
        /// vorhanden
        /// </summary>
        /// <returns></returns>
        public bool? GetAktivStatus()
        {
            // An empty list reports false rather than null, so it reads as "all inactive".
            if (this.Liste.Count == 0)
            {
                return false;
            }
            int aktiveEinnahmen = 0;
            int inaktiveEinnahmen = 0;
            for (int i = 0; i < this.Liste.Count; i++)
            {
                if (this.Liste[i].Aktiv) { aktiveEinnahmen++; }
                else { inaktiveEinnahmen++; }
            }
            // Example: three active and no inactive entries give true, and one active with two
            // inactive give null.
            if (aktiveEinnahmen > 0 && inaktiveEinnahmen == 0) { return true; }
            if (inaktiveEinnahmen > 0 && aktiveEinnahmen == 0) { return false; }
            return null;
        }

        /// <summary>
        /// Setzt den Aktiv Status für alle Einnahmen des Falles
        /// </summary>
        /// <param name="value"></param>
        public void SetAktiv(bool value)
        {
            // StopCalculation is true while every entry but the last is switched, and false again
            // just before the last one is switched. What the flag does is handled in
            // ViewModelBase.
            StopCalculation = true;
            for (int i = 0; i < this.Liste.Count; i++)
            {
                if (i < this.Liste.Count - 1)
                {
                    this.Liste[i].Aktiv = value;
                }
                else
                {
                    StopCalculation = false;
                    // The last entry is first set to the opposite value and then to the wanted
                    // one. The final assignment is therefore always a change from !value to value,
                    // even if the entry already held value.
                    this.Liste[i].Aktiv = !value;
                    this.Liste[i].Aktiv = value;
                }
            }
            // Also resets the flag when the list is empty and the loop body never ran.
            StopCalculation = false;
        }
        #endregion

        #region Properties

        public EinnahmenErgebnisse Ergebnisse
        {
            get { return mErgebnisse; }
            set
            {
                mErgebnisse = value;
            }
        }



        private void Liste_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Moves, removals and resets are ignored. On an Add, every entry in the list gets the
            // Fall again, not just the new ones.
            if (e.Action != NotifyCollectionChangedAction.Add) return;
            foreach (Einnahme einnahme in this.Liste)
            {
                if (this.mFall == null)
                {
                    // Reached when Fall was set to null after construction, or when null was
                    // passed to the constructor.
                    throw new Exception("Einnahmen kennen keinen Fall");
                }
                einnahme.Fall = this.mFall;
            }
        }

        public void OnFallChanged()
        {
            // Without a Fall, the entries are not told of the change.
            if (this.mFall == null) return;
            foreach (Einnahme einnahme in this.Liste)
            {
                einnahme.OnFallChanged();
            }
        }

        public void RemoveLast()
        {
            // Does nothing on an empty list.
            if (this.Liste.Count > 0)
            {
                this.Liste.RemoveAt(this.Liste.Count - 1);
            }
        }

        public void RemoveLastItems(int items)
        {
            if (this.Liste.Count > 0)
            {
                if (items > 0)
                {
                    // Counts from the end: with five entries and items 2, the entries at indexes 3
                    // and 4 are removed. If items is zero or negative, nothing is removed.
                    this.Liste.RemoveRange(this.Liste.Count - items, items);
                }
            }
        }

        /// <summary>
        /// Not written to JSON, so after loading it has to be set again. Setting it does not pass
        /// the Fall on to the entries; OnFallChanged and the Add handler do that.
        /// </summary>
        [JsonIgnore]
        public Fall Fall
        {
            get { return this.mFall; }
            set { this.mFall = value; }
        }



        /// <summary>
        /// Always the opposite of ZeigeHinweis: the header shows only when there is at least one
        /// entry.
        /// </summary>
        public eVisibility ZeigeHeader
        {
            get
            {
                if (this.Liste.Count == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }

        /// <summary>
        /// The hint shows only while the list is empty.
        /// </summary>
        public eVisibility ZeigeHinweis
        {
            get
            {
                if (this.Liste.Count == 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }


        /// <summary>
        /// Berechnet die Summe aller weiteren(!) (also nicht Hauptberuflichen)Einnahmen im Finanzplan (gemäß der initialen Wachstumsprüfung) 
        /// </summary>
        public double SummeWeitereEinnahmen
        {
            get
            {
                double erg = 0;
                foreach (var item in this.Liste)
                {
                    if (item.Aktiv)
                    {
                        //Nicht verwechseln => steuerliche Ansetzung darf nicht verwendet werden
                        switch (item.Einnahmeart)
                        {
                            // Cost-type arts and both minijob arts are left out of the total.
                            // Every other active entry is added with its value for the
                            // Prognosedatum year.
                            case eEinnahmeart.Werbungskosten:
                            case eEinnahmeart.NichtUmlagefaehigeNebenkosten:
                            case eEinnahmeart.AussergewoehnlicheBelastung:
                            case eEinnahmeart.Minijobgehalt:
                            case eEinnahmeart.Minijobgehalt_RV_Pflichtig:
                            case eEinnahmeart.Abschreibung: break;
                            // Reads this.Fall.Prognosedatum, so a Fall must be set as soon as any
                            // active entry reaches this branch.
                            default: erg = erg + item.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(this.Fall.Prognosedatum.Year); break;
                        }
                    }
                }
                return erg;
            }
        }

        /// <summary>
        /// Same filter as SummeWeitereEinnahmen, limited to entries assigned to the client.
        /// </summary>
        public double SummeWeitereEinnahmenKunde
        {
            get
            {
                double erg = 0;
                foreach (var item in this.Liste)
                {
                    if (item.Aktiv)
                    {
                        if (item.Zuordnung == eZuordnung.Kunde)
                        {
                            //Nicht verwechseln => steuerliche Ansetzung darf nicht verwendet werden
                            switch (item.Einnahmeart)
                            {
                                case eEinnahmeart.Werbungskosten:
                                case eEinnahmeart.NichtUmlagefaehigeNebenkosten:
                                case eEinnahmeart.AussergewoehnlicheBelastung:
                                case eEinnahmeart.Minijobgehalt:
                                case eEinnahmeart.Minijobgehalt_RV_Pflichtig:
                                case eEinnahmeart.Abschreibung: break;
                                default:
                                    erg = erg + item.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(this.Fall.Prognosedatum.Year); break;
                            }
                        }
                    }
                }
                return erg;
            }
        }

        /// <summary>
        /// Same filter, limited to Zuordnung Partner. Unlike SetJahreswerte, any other Zuordnung
        /// counts toward neither this sum nor the client's, only toward SummeWeitereEinnahmen.
        /// </summary>
        public double SummeWeitereEinnahmenPartner
        {
            get
            {
                double erg = 0;
                foreach (var item in this.Liste)
                {
                    if (item.Aktiv)
                    {
                        if (item.Zuordnung == eZuordnung.Partner)
                        {
                            //Nicht verwechseln => steuerliche Ansetzung darf nicht verwendet werden
                            switch (item.Einnahmeart)
                            {
                                case eEinnahmeart.Werbungskosten:
                                case eEinnahmeart.NichtUmlagefaehigeNebenkosten:
                                case eEinnahmeart.AussergewoehnlicheBelastung:
                                case eEinnahmeart.Minijobgehalt:
                                case eEinnahmeart.Minijobgehalt_RV_Pflichtig:
                                case eEinnahmeart.Abschreibung: break;
                                default:
                                    erg = erg + item.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(this.Fall.Prognosedatum.Year); break;
                            }
                        }
                    }
                }
                return erg;
            }
        }

        public string BeschriftungEinnahmen
        {
            get
            {
                // Counts the entries of the Fall's own Einnahmen object, not necessarily this
                // instance's list. Without a Fall the count is 0, which gives "(0 Einträge)", and
                // only a count of 1 uses the singular text.
                var anzahl = this.Fall == null ? 0 : this.Fall.Einnahmen.Liste.Count;
                if (anzahl == 1)
                    return "weitere Bruttoeinkünfte (1 Eintrag)";
                else
                    return "weitere Bruttoeinkünfte (" + anzahl.ToString("0") + " Einträge)";
            }
        }

        public string BeschriftungEinnahmenShort
        {
            get
            {
                // Uses this instance's own list, unlike BeschriftungEinnahmen. Example: three
                // entries give "Einnahmen (3)".
                if (this.Liste.Count == 1)
                    return "Einnahme (1)";
                else
                    return "Einnahmen (" + this.Liste.Count.ToString("0") + ")";
            }
        }

        public Einnahme SelectedEinnahme
        {
            get
            {
                // The placeholder is created with the current mFall, which may be null, and is not
                // added to Liste.
                if (this.mCurrentEinnahme == null)
                {
                    this.mCurrentEinnahme = new Einnahme(this.mFall);
                }

                return this.mCurrentEinnahme;
            }
            set
            {
                // Null is ignored, so the selection cannot be cleared through this setter.
                if (value != null)
                {
                    this.mCurrentEinnahme = value;
                }
            }
        }

        [XMLParser(eXMLVarType.primitiv, 1)]
        public int SelectedEinnahmeId
        {
            get { return this.mSelectedEinnahmeId; }
            set
            {
                // The value is stored without a property-change notification.
                if (value != this.mSelectedEinnahmeId)
                {
                    this.mSelectedEinnahmeId = value;
                }
            }
        }


        [XMLParser(eXMLVarType.primitiv, 1)]
        public FpList<Einnahme> Liste
        {
            get
            {
                return mListe;
            }
            set
            {
                // OnPropertyChanged is raised only when a different list instance is assigned.
                if (value != mListe)
                {
                    mListe = value;
                    OnPropertyChanged("Liste");
                }
            }
        }

        /// <summary>
        /// Ermittelt die aktuelle Anzahl aktiver Einnahmen
        /// </summary>
        public int AnzahlAktiveEinnahmen
        {
            get
            {
                int anzahl = 0;
                // Counts the same Aktiv flag that GetAktivStatus evaluates.
                for (int i = 0; i < this.Liste.Count; i++)
                {
                    if (this.Liste[i].Aktiv) anzahl++;
                }
                return anzahl;
            }
        }


        #endregion Methoden

        #region Einnahmen hinzufügen/aktualisieren

        /// <summary>
        /// Ermittelt die Jahreseinkünfte von Kunde und Partner
        /// </summary>
        /// <param name="jahr">Steuerjahr</param>
        public void SetJahreswerte(int jahr)
        {
            // Both Jahreseinkuenfte objects are cleared first, so a call for another year does not add onto the
            // previous year's figures. Only active entries are booked and get a new aktuellerWert.
            // Inactive entries keep the value from an earlier call.
            this.mJahreseinkuenfteKunde.ClearWerte();
            this.mJahreseinkuenftePartner.ClearWerte();
            foreach (Einnahme item in this.Liste)
            {
                if (item.Aktiv)
                {
                    eEinnahmeart ea = item.Einnahmeart;
                    // The year's value is written back to the entry before booking. Inactive
                    // entries are skipped and keep whatever aktuellerWert they had.
                    double ZStrom = item.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(jahr);
                    item.Zahlungsstrom.Ergebnis.aktuellerWert = ZStrom;

                    Jahreseinkuenfte jahreseinkuenfte;
                    // Every entry whose Zuordnung is not Kunde is booked to the partner's Jahreseinkuenfte.
                    if (item.Zuordnung == eZuordnung.Kunde)
                    {
                        jahreseinkuenfte = this.mJahreseinkuenfteKunde;
                    }
                    else
                    {
                        jahreseinkuenfte = this.mJahreseinkuenftePartner;
                    }
                    // Abfindung and AusserordentlicheEinkuenfte share one slot, and both subtract
                    // their value from Zeitmonate here. The add-back further down skips only
                    // Abfindung.
                    if (ea == eEinnahmeart.Abfindung || ea == eEinnahmeart.AusserordentlicheEinkuenfte)
                    {
                        jahreseinkuenfte.AbfindungAusserordentlichEinkuenfte += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.JahresbruttogehaltAN)
                    {
                        // Salary-type arts from here on add only to their own slot, with no
                        // Zeitmonate subtraction in this branch.
                        jahreseinkuenfte.BruttogehaltAN += ZStrom;
                    }
                    else if (ea == eEinnahmeart.BruttoGehaltAN_Kammerberuf)
                    {
                        jahreseinkuenfte.BruttoGehalt_An_Kammerberuf += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Beamtenbezuege)
                    {
                        jahreseinkuenfte.Beamtenbezuege += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Wehrsold)
                    {
                        jahreseinkuenfte.Wehrsold += ZStrom;
                    }
                    else if (ea == eEinnahmeart.BerufssoldatenGehalt)
                    {
                        jahreseinkuenfte.BerufssoldatenGehalt += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Richtersold)
                    {
                        jahreseinkuenfte.Richtersold += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Einkuenfte_aus_selbststaendiger_Taetigkeit)
                    {
                        jahreseinkuenfte.EinkuenfteSelbststaendig += ZStrom;
                    }
                    else if (ea == eEinnahmeart.BruttoFLJ)
                    {
                        jahreseinkuenfte.Freiwilliges_letztes_Beschäftigungsjahr += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP)
                    {
                        jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVp += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_halberRegelBeitrag)
                    {
                        jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_halberRegelBeitrag += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_vollerRegelBeitrag)
                    {
                        jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_vollerRegelBeitrag += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Minijobgehalt)
                    {
                        // The minijob arts go into their own slots. They are also the ones left
                        // out of the SummeWeitereEinnahmen totals.
                        jahreseinkuenfte.Minijobgehalt += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.Minijobgehalt_RV_Pflichtig)
                    {
                        jahreseinkuenfte.Minijobgehalt_RV_Pflichtig += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.Miet_und_Pachteinkuenfte)
                    {
                        jahreseinkuenfte.Mieteinnahmen += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Einkuenfte_aus_Kapitalvermoegen)
                    {
                        jahreseinkuenfte.Kapitalvermoegen += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Einkuenfte_aus_Land_und_Forstwirtschaft)
                    {
                        jahreseinkuenfte.Land_und_Forstwirtschaft += ZStrom;
                    }
                    else if (ea == eEinnahmeart.JahrsbruttogehaltGGF)
                    {
                        jahreseinkuenfte.JahrsbruttogehaltGGF += ZStrom;
                    }
                    else if (ea == eEinnahmeart.FremdgeschaeftsfuehrerGehalt)
                    {
                        jahreseinkuenfte.Fremdgeschaeftsfuehrergehalt += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Aufsichtsratgehalt)
                    {
                        jahreseinkuenfte.Aufsichtsratgehalt += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Beiratgehalt)
                    {
                        jahreseinkuenfte.Beiratgehalt += ZStrom;
                    }
                    else if (ea == eEinnahmeart.JahrsbruttogehaltGGFmitbAV)
                    {
                        jahreseinkuenfte.JahrsbruttogehaltGGFmitbAV += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Ausbildungsgehalt)
                    {
                        jahreseinkuenfte.BruttogehaltAusbildung += ZStrom;
                    }
                    else if (ea == eEinnahmeart.BruttogehaltVorstandSVPflichtig)
                    {
                        jahreseinkuenfte.BruttogehaltVorstandSVPflichtig += ZStrom;
                    }
                    else if (ea == eEinnahmeart.BruttogehaltVorstandSVFrei)
                    {
                        jahreseinkuenfte.BruttogehaltVorstandSVFrei += ZStrom;
                    }
                    else if (ea == eEinnahmeart.BruttogehaltVorstandRVpflichtig)
                    {
                        jahreseinkuenfte.BruttogehaltVorstandRVpflichtig += ZStrom;
                    }
                    else if (ea == eEinnahmeart.BruttogehaltVorstandAVpflichtig)
                    {
                        jahreseinkuenfte.BruttogehaltVorstandAVpflichtig += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Einkommensersatzleistungen)
                    {
                        jahreseinkuenfte.Einkommensersatzleistungen_ALG += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.Werbungskosten)
                    {
                        // The four cost-type arts are booked with System.Math.Abs, so a negative
                        // cash flow still raises the cost slot, while Zeitmonate uses the signed
                        // value. Example: a value of -500 adds 500 to Werbungskosten, and
                        // Zeitmonate nets to 0 after the add-back.
                        jahreseinkuenfte.Werbungskosten += System.Math.Abs(ZStrom);
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.NichtUmlagefaehigeNebenkosten)
                    {
                        jahreseinkuenfte.Nichtumlagefaehige_Vermieterkosten += System.Math.Abs(ZStrom);
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.AussergewoehnlicheBelastung)
                    {
                        jahreseinkuenfte.Sonderausgabe += System.Math.Abs(ZStrom);
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.Abschreibung)
                    {
                        jahreseinkuenfte.Abschreibung += System.Math.Abs(ZStrom);
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.Steuerpflichtig)
                    {
                        jahreseinkuenfte.steuerpflichtig += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.SVpflichtig)
                    {
                        jahreseinkuenfte.SVpflichtig += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.BruttoErhoehung)
                    {
                        jahreseinkuenfte.BruttoErhoehung += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.Pauschalversteuert20Prozent)
                    {
                        jahreseinkuenfte.Pauschalversteuert_20_Prozent += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.Pauschalversteuer20Prozent_SVfrei)
                    {
                        // Unlike Pauschalversteuert20Prozent, the SVfrei and SVpflichtig variants
                        // subtract nothing here, so after the add-back they raise Zeitmonate by
                        // their full value.
                        jahreseinkuenfte.Pauschalversteuer20Prozent_SVfrei += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Pauschalversteuer20Prozent_SVpflichtig)
                    {
                        jahreseinkuenfte.Pauschalversteuer20Prozent_SVpflichtig += ZStrom;
                    }
                    else if (ea == eEinnahmeart.ZVKSteuerUndSVpflichtig)
                    {
                        jahreseinkuenfte.ZVKSteuerUndSVpflichtig += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.ZVKSVpflichtig)
                    {
                        jahreseinkuenfte.ZVKSVpflichtig += ZStrom;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }
                    else if (ea == eEinnahmeart.Nettoeinkuenfte)
                    {
                        // Nettoeinkuenfte, PrivateHinterbliebnenRente and
                        // GesetzlicheHalbwaisenrente all add to the same Nettoeinkuenfte slot.
                        jahreseinkuenfte.Nettoeinkuenfte += ZStrom;
                    }
                    else if (ea == eEinnahmeart.PrivateHinterbliebnenRente)
                    {
                        jahreseinkuenfte.Nettoeinkuenfte += ZStrom;
                    }
                    else if (ea == eEinnahmeart.GesetzlicheHalbwaisenrente)
                    {
                        jahreseinkuenfte.Nettoeinkuenfte += ZStrom;
                    }
                    else if (ea == eEinnahmeart.Ausgleichszahlung_P187_SGV_VI)
                    {
                        // The full amount goes into halberRentenAnteil and half of it into
                        // AbfindungAusserordentlichEinkuenfte. Example: 2000 adds 2000 and 1000.
                        jahreseinkuenfte.halberRentenAnteil += ZStrom;
                        jahreseinkuenfte.AbfindungAusserordentlichEinkuenfte += ZStrom * 0.5;
                        jahreseinkuenfte.Zeitmonate -= ZStrom;
                    }

                    //Alle Einnahmen sind korrekt zu buchen.
                    //Die Buchungszeile "HausfraungsmannZeitmonate" dient der korrekten Erfassung von Leistungen / Prämien
                    //Würde nur nur subtrahieren wären die Zeitmonate ist sonst null oder kleiner was zu Berechnungsfehlern führt
                    if (ea != eEinnahmeart.Abfindung)
                    {
                        // Runs for every active entry, including arts matched by no branch above.
                        // Net effect on Zeitmonate: Abfindung lowers it by its value, arts that
                        // subtracted above leave it unchanged, and all others raise it. Example:
                        // AusserordentlicheEinkuenfte 1000 nets 0, Abfindung 1000 nets -1000, and
                        // JahresbruttogehaltAN 30000 nets +30000.
                        jahreseinkuenfte.Zeitmonate += ZStrom;
                    }
                }
            }
        }


        /// <summary>
        /// Any Zuordnung other than Kunde returns the partner's Jahreseinkuenfte, the same split SetJahreswerte
        /// uses.
        /// </summary>
        internal Jahreseinkuenfte GetJahreseinkuenfte(eZuordnung zuo)
        {
            // Returns the stored object itself, so its figures are those of the last
            // SetJahreswerte call and change with the next one.
            if (zuo == eZuordnung.Kunde)
            {
                return this.mJahreseinkuenfteKunde;
            }
            else
            {
                return this.mJahreseinkuenftePartner;
            }
        }

        /// <summary>
        /// Erstellt und fügt eine neue Einnahme hinzu
        /// </summary>
        /// <param name="item">Von aussen eingegeben Einnahme</param>
        public Einnahme AddItem(Einnahme item = null)
        {
            Einnahme einnahme = item;
            // Without an argument, a new empty Einnahme is created and added.
            if (einnahme == null)
            {
                einnahme = new Einnahme();
            }

            // A new ID is assigned every time, replacing any ID the passed entry already carried.
            einnahme.FP24ID = Guid.NewGuid().ToString();    // Guid nur im Wpf

            // Without a Fall, the entry is added with neither Fall nor Anonymous set from a Fall.
            if (this.mFall != null)
            {
                einnahme.SetFallOhneBerechnen(this.mFall);
                einnahme.Anonymous = this.mFall.Anonymous;
            }
            // The error list is filled before the Add, so listeners on the list see the entry
            // already checked.
            einnahme.Ergebnisse.FehlerListe = einnahme.CheckEinnahmen();
            // If the Fall constructor attached the handler to this list, this Add also sets the
            // Fall on every entry.
            this.mListe.Add(einnahme);

            return einnahme;
        }

        /// <summary> Entfernt eine Einnahme anhand deren ID </summary>
        public bool RemoveItemByID(string fp24Id)
        {
            var result = RemoveItemsByIDs(new List<string>() { fp24Id });
            // True only if exactly one entry was removed. If several entries share the ID, all of
            // them are removed and false is returned.
            return (result == 1);
        }

        /// <summary> Entfernt beliebig viele Einnahmen anhand deren ID </summary>
        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            // Returns how many entries were removed; unknown IDs simply remove nothing.
            return this.mListe.RemoveAll(x => listOfIds.Contains(x.FP24ID));
        }

        #endregion

        public IEnumerator<Einnahme> GetEnumerator()
        {
            // Enumerates the current Liste, so a list assigned through the setter is what gets
            // enumerated.
            return Liste.GetEnumerator();
        }

        #region Serialize/Deserialize

        public Einnahmen DeepCopy()
        {
            // MemberwiseClone first copies every field, including the references. The lines below
            // replace the list, both yearly income objects and the results so the copy does not
            // share them, while mSelectedEinnahmeId is kept as a copied value.
            Einnahmen output = (Einnahmen)this.MemberwiseClone();
            output.ClearEventHandlers();
            output.mListe = this.mListe.DeepCopy();
            output.mJahreseinkuenfteKunde = this.mJahreseinkuenfteKunde.Copy();
            output.mJahreseinkuenftePartner = this.mJahreseinkuenftePartner.Copy();
            // The copy has no Fall. BeschriftungEinnahmen then reports 0 entries, and the Summe
            // properties need a Fall before they can read any active entry.
            output.mFall = null;
            output.mErgebnisse = this.mErgebnisse.DeepCopy();
            // A later read of SelectedEinnahme on the copy creates a fresh placeholder.
            output.mCurrentEinnahme = null;
            // The event-handler methods run both before and after the fields are replaced. The
            // copied list gets no Add handler from this method.
            output.RemoveEventHandlers();
            return output;
        }

        #endregion
    }
}
