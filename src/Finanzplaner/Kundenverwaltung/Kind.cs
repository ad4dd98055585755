/*
 * Holds one child of a financial-planning case as a bindable view model. Most setters store a
 * value only when it differs, may clamp or normalize it, refresh derived values in the
 * KindErgebnisse object and then usually raise a change notification. The optional Fall link
 * supplies the household context: UpdateKinderfreibetrag, the birth-date plausibility check and
 * FillPersonenListe read its person count, family status and parents. PKVBeitragsbereichAnzeigen
 * hands that same case to PKVBeitragsHelper for both adults whenever an insurance-relevant input
 * changes. CheckKindEingaben turns missing or implausible input into sidebar messages, and
 * CopyValues and DeepCopy duplicate the state field by field without notifications.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.Common;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using Finanzplaner.SharedEnums;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The Fall link is marked JsonIgnore and is cleared by DeepCopy, so a serialized or
    /// deep-copied child has no case until one is assigned again.
    /// </summary>
    public sealed class Kind : ViewModelBaseAskDelete, IDeepCopy<Kind>, IListElement, IPerson
    {
        /// <summary>
        /// First runs the case constructor with a null case, so no Kinderfreibetrag is computed.
        /// The body then assigns a new FP24ID and new result, age, liability and KV objects,
        /// replacing those the chained call created.
        /// </summary>
        public Kind() : this(null)
        {
            this.FP24ID = Guid.NewGuid().ToString();
            Ergebnisse = new KindErgebnisse();
            this.BeitragPKVbisAlter = new Alter(21);
            this.HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt();
            KVLeistungen = new FinanzAnalyseNormKVLeistungen();
        }

        /// <summary>
        /// Ergebnisse must exist before UpdateKinderfreibetrag writes into it, and fall is assigned
        /// before that call so the allowance uses the given case. BeitragPKVbisAlter is assigned
        /// before fall, so its setter already runs PKVBeitragsbereichAnzeigen while the case field
        /// is still null.
        /// </summary>
        public Kind(Fall fall)
        {
            this.FP24ID = Guid.NewGuid().ToString();
            Ergebnisse = new KindErgebnisse();
            this.BeitragPKVbisAlter = new Alter(21);
            this.Fall = fall;
            this.HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt();
            KVLeistungen = new FinanzAnalyseNormKVLeistungen();
            UpdateKinderfreibetrag(fall);
        }

        [XMLParser(0, 1, "")]
        public int ID { get; set; }
        /// <summary>
        /// Set to a new GUID string by the constructors and kept by DeepCopy, so a deep copy shares
        /// the source's FP24ID. CheckKindEingaben stamps it on every message it creates.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string FP24ID { get; set; }

        /// <summary>
        /// Die Kennung, unter der ältere Falldateien Verweise auf dieses Objekt speichern; beim
        /// Laden werden solche Verweise über sie auf die FP24ID umgestellt.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string StringId { get; set; }

        [XMLParser(0, 1, "")]
        public string ExternalID { get; set; }
        /// <summary>
        /// Returns false only when both children have a value in the same field and the values
        /// differ; an empty name or an unset birth date on either side counts as a match. Example:
        /// "Anna" against an empty first name passes, but "Anna" against "Ana" fails. k is read
        /// directly, so it must not be null, and the names are compared through the getters, which
        /// may return anonymized strings.
        /// </summary>
        public bool IsUpdate(Kind k)
        {
            if(!string.IsNullOrEmpty(this.Vorname))
                if(!string.IsNullOrEmpty(k.Vorname))
                    if(this.Vorname != k.Vorname)
                        return false;
            if(!string.IsNullOrEmpty(this.Nachname) && !string.IsNullOrEmpty(k.Nachname))
                if(this.Nachname != k.Nachname)
                    return false;
            if(this.Geburtsdatum.IsNotMinValue() && k.Geburtsdatum.IsNotMinValue())
                if(this.Geburtsdatum != k.Geburtsdatum)
                    return false;
            return true;
        }

        [XMLParser(0, 1, "")]
        public string DordeTecID { get; set; }

        [XMLParser(0, 1, "")]
        public int EvtatiaID { get; set; }

        [XMLParser(0, 1, "")]
        public string SitID { get; set; }

        [XMLParser(0, 1, "")]
        public string OBROVIO_ID { get; set; }

        #region fall

        /// <summary>
        /// While true, the Vorname and Nachname getters return anonymized strings and their setters
        /// ignore new values. CopyValues and DeepCopy carry this flag over.
        /// </summary>
        private bool anonymous;
        public bool Anonymous
        {
            get => this.anonymous;
            set
            {
                if(this.anonymous != value)
                {
                    this.anonymous = value;
                    OnPropertyChanged("Anonymous");
                    // Rebuilds the display names, which now come from the getters in their new
                    // anonymized or plain form.
                    UpdateUserInterface();
                }
            }
        }
        /// <summary>
        /// MinValue means no prognosis date is set; in that case the Geburtsdatum setter skips its
        /// clamp.
        /// </summary>
        private DateTime prognosedatum = DateTime.MinValue;

        private bool nichtImHaushaltKebend;

        [XMLParser(0, 1, "")]
        public bool NichtImHaushaltKebend
        {
            get => this.nichtImHaushaltKebend;
            set
            {
                if(this.nichtImHaushaltKebend == value)
                    return;
                this.nichtImHaushaltKebend = value;
                OnPropertyChanged("NichtImHaushaltKebend");
            }
        }
        /// <summary>
        /// Recomputes age and PKV contributions, but raises no change notification and has no
        /// XMLParser attribute. DeepCopy copies it; CopyValues does not.
        /// </summary>
        public DateTime Prognosedatum
        {
            get => this.prognosedatum;
            set
            {
                if(value != this.prognosedatum)
                {
                    this.prognosedatum = value;
                    UpdateAltersergebnis();
                    PKVBeitragsbereichAnzeigen();
                }
            }
        }

        /// <summary>
        /// Only stored. The allowance logic in this class reads the case's AnzahlPersonen, not this
        /// property.
        /// </summary>
        private int anzahlPersonen = 1;
        public int AnzahlPersonen
        {
            get => this.anzahlPersonen;
            set
            {
                if(value != this.anzahlPersonen)
                    this.anzahlPersonen = value;
            }
        }

        /// <summary>
        /// The Fall setter runs none of these recalculations, so this is the step that aligns age,
        /// allowance, PKV visibility and PKV contributions with the current case. It does nothing
        /// while no case is set.
        /// </summary>
        public void OnFallChanged()
        {
            if(fall != null)
            {
                UpdateAltersergebnis();
                UpdateKinderfreibetrag(fall);
                UpdatePflegeAbsicherung();
                PKVBeitragsbereichAnzeigen();
            }
        }

        /// <summary>
        /// Builds the age result and the Kindergeld end texts from the birth date, the prognosis
        /// date and KindergeldBisAlter.
        /// </summary>
        private void UpdateAltersergebnis()
        {
            DateTime p = this.geburtsdatum;
            // Without a birth date, today stands in, so the Kindergeld end month is computed from
            // today's date.
            if(p.IsMinValue())
                p = DateTime.Today;

            Ergebnisse.Alter = AlterErgebnis.Erstelle(p, this.prognosedatum, true);
            // Example: birth date 15.03.2010 and KindergeldBisAlter 25 give BerechnungBis "25
            // Jahre (in 03.2035)" and BerechnungBisZeitpunkt "(in 03.2035)".
            Ergebnisse.BerechnungBis = this.KindergeldBisAlter + " Jahre (in " + p.AddYears(this.KindergeldBisAlter).ToString("MM.yyyy") + ")";
            Ergebnisse.BerechnungBisZeitpunkt = "(in " + p.AddYears(this.KindergeldBisAlter).ToString("MM.yyyy") + ")";
        }

        [XMLParser(0, 1, "")]
        public int KonsumentenID
        {
            get => this.konsumentenID;
            set
            {
                if(value != this.konsumentenID)
                {
                    this.konsumentenID = value;
                    OnPropertyChanged("KonsumentenID");
                }
            }
        }

        /// <summary>
        /// Holds -1 until a value is assigned. DeepCopy carries it over; CopyValues does not.
        /// </summary>
        private int konsumentenID = -1;

        private KindErgebnisse ergebnisse;

        /// <summary>
        /// Holds all derived display values. The constructors create it and the Update methods and
        /// the InAusbildung setter write into it, so it must be set before those run. Its setter
        /// stores any value, including null, without a notification.
        /// </summary>
        [JsonProperty]
        public KindErgebnisse Ergebnisse
        {
            get => this.ergebnisse;
            set => this.ergebnisse = value;
        }

        private Fall fall;

        /// <summary>
        /// Only stores the reference: it raises no notification and recalculates nothing, so
        /// callers run OnFallChanged afterwards.
        /// </summary>
        [JsonIgnore]
        public Fall Fall
        {
            get => this.fall;
            set
            {
                if(value != this.fall)
                {
                    this.fall = value;
                }
            }
        }

        private bool pseudonymisiert;

        /// <summary>
        /// Passed on to the length check and upper-case normalization of both names; a change
        /// raises no notification.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool Pseudonymisiert
        {
            get => this.pseudonymisiert;
            set
            {
                if(value != this.pseudonymisiert)
                {
                    this.pseudonymisiert = value;
                }
            }
        }

        /// <summary>
        /// The setter discards values and NeverWrite is set, so this is read-only in effect. It is
        /// built from Ergebnisse.VollerName, so it shows anonymized names and is current only after
        /// UpdateUserInterface; the birth date and short age are appended only when a birth date is
        /// set.
        /// </summary>
        [XMLParser(0, 1, "", NeverWrite = true)]
        public string NameInklGeb
        {
            get
            {
                string ret = this.Ergebnisse.VollerName + " [" + GeschlechtConverter.ConvertShort(this.Geschlecht) + "]";
                if(this.Geburtsdatum.IsNotMinValue())
                    ret = ret + ", " + this.Geburtsdatum.ToShortDateString() + " (" + Ergebnisse.Alter.ToShortString(true) + ")";
                return ret;
            }
            set { }
        }

        private string vorname = string.Empty;
		
		/// <summary>
		/// The getter anonymizes while Anonymous is set. The setter ignores input in that state,
		/// checks the length with limit 100, normalizes upper case, trims, and then updates the
		/// display names and the gender guess.
		/// </summary>
		[JsonProperty]
        [XMLParser(0, 1, "")]
        public string Vorname
        {
            get
            {
                if(this.anonymous)
                    return this.vorname.GetAnonymousString();
                return this.vorname;
            }

            set
            {
                if(this.anonymous)
                    return;
                StringHelper.CheckStringLenght(ref value, 100, this.pseudonymisiert);

                // The comparison uses the checked input before normalization and trimming.
                // Re-entering the stored name with surrounding spaces therefore counts as a change
                // and reruns the updates.
                if(this.vorname != value)
                {
                    this.vorname = StringHelper.GetDoubleUpperCaseFreeText(value, this.pseudonymisiert);
                    this.vorname = this.vorname.Trim();
                    // Order matters: the display names are rebuilt first, CheckName may then
                    // switch Geschlecht (raising its own notification), and the Vorname
                    // notification comes last.
                    UpdateUserInterface();
                    CheckName();
                    OnPropertyChanged("Vorname");
                }
            }
        }

        /// <summary>
        /// Only ever sets Weiblich and never resets it. The endings are matched case-sensitively:
        /// "Lena" or "Mari" switch the gender, while "Jonas" leaves it unchanged. An empty name is
        /// skipped.
        /// </summary>
        private void CheckName()
        {
            if(string.IsNullOrEmpty(this.vorname))
                return;
            if(vorname.EndsWith("i")||vorname.EndsWith("ie")||vorname.EndsWith("a"))
                Geschlecht = eGeschlecht.Weiblich;
        }

        private string nachname = string.Empty;

		/// <summary>
		/// Follows the same anonymization, length check, normalization and trim as Vorname, without
		/// the gender guess.
		/// </summary>
		[JsonProperty]
        [XMLParser(0, 1, "")]
        public string Nachname
        {
            get
            {
                if(this.anonymous)
                    return this.nachname.GetAnonymousString();
                return this.nachname;
            }
            set
            {
                if(this.anonymous)
                    return;
                StringHelper.CheckStringLenght(ref value, 100, this.pseudonymisiert);

                if(value != this.nachname)
                {
                    this.nachname = StringHelper.GetDoubleUpperCaseFreeText(value, this.pseudonymisiert);
                    this.nachname = this.nachname.Trim();
                    UpdateUserInterface();
                    OnPropertyChanged("Nachname");
                }
            }
        }

        /// <summary>
        /// Reads the public getters, so anonymized names appear here. Trim removes the separating
        /// space when one name is empty; for example, Vorname "Anna" with an empty Nachname gives
        /// "Anna" and "Anna (Kind)".
        /// </summary>
        internal void UpdateUserInterface()
        {
            Ergebnisse.VollerName = (this.Vorname + " " + this.Nachname).Trim();
            Ergebnisse.VollerNameMitRolle = Ergebnisse.VollerName + " (Kind)";
        }

        /// <summary>
        /// Inactive children yield no sidebar messages from CheckKindEingaben. Toggling this flag
        /// also recomputes the PKV contributions.
        /// </summary>
        private bool aktiv = true;

        [XMLParser(0, 1, "")]
        [JsonProperty]
        public bool Aktiv
        {
            get => this.aktiv;
            set
            {
                if(this.aktiv == value)
                    return;
                this.aktiv = value;
                PKVBeitragsbereichAnzeigen();
                OnPropertyChanged("Aktiv");
            }
        }

        private DateTime geburtsdatum = DateTime.MinValue;
		
		/// <summary>
		/// When a prognosis date is set, a later birth date is clamped to 31 December two years
		/// after it. Example: prognosis 01.06.2024 caps the date at 31.12.2026, so 01.05.2027 is
		/// stored as 31.12.2026. The clamp runs before the change comparison.
		/// </summary>
		[JsonProperty]
        [XMLParser(0, 1, "")]
        public DateTime Geburtsdatum
        {
            get => this.geburtsdatum;
            set
            {
                if(this.Prognosedatum.IsNotMinValue())
                {
                    if(value > new DateTime(this.Prognosedatum.Year + 2, 12, 31))
                        value = new DateTime(this.Prognosedatum.Year + 2, 12, 31);
                }

                if(this.geburtsdatum != value)
                {
                    this.geburtsdatum = value;
                    UpdateAltersergebnis();
                    PKVBeitragsbereichAnzeigen();
                    OnPropertyChanged("Geburtsdatum");
                }
            }
        }
    
        /// <summary>
        /// Returns an empty list for inactive children. Otherwise it collects one message per
        /// failed check, in a fixed order: names, birth date, insurance status, birth-date
        /// plausibility, then PKV amounts.
        /// </summary>
        public List<SidebarItemFehler> CheckKindEingaben()
        {
            List<SidebarItemFehler> Bereiche = new List<SidebarItemFehler>();
            if(!aktiv)
                return Bereiche;

            // Uses the stored first name rather than the getter, so messages show the name even
            // while Anonymous is set.
            string typ = "Kind ";
            if(this.vorname != "")
                typ += this.vorname;

            string view = "Kind";

            // Every message records the view "Kind" and this child's FP24ID. The tab argument is 1
            // for most checks and 2 only for the comfort-benefits check.
            void ErstelleFehler(eSidebarEintrag eintragTyp, string sidebarElement, int tab, string text)
            {
                SidebarItemFehler fehler = new SidebarItemFehler() { Typ = eintragTyp, SidebarElement = sidebarElement, Tab = tab, Text = text, View = view, ObjectFP24ID = this.FP24ID };
                Bereiche.Add(fehler);
            }

            // Missing names are warnings only, while a missing birth date or insurance status is
            // an error.
            if(string.IsNullOrEmpty(vorname))
                ErstelleFehler(eSidebarEintrag.Warnung, "Kinder", 1, "Sie haben beim " + typ + " noch keinen Vornamen erfasst.");
            if(string.IsNullOrEmpty(nachname))
                ErstelleFehler(eSidebarEintrag.Warnung, "Kinder", 1, "Sie haben beim " + typ + " noch keinen Nachnamen erfasst.");
            if(geburtsdatum.IsMinValue())
                ErstelleFehler(eSidebarEintrag.Fehler, "Kinder", 1, "Sie haben beim " + typ + " noch kein Geburtsdatum erfasst.");
            if(this.Krankenversicherungstyp == eKrankenversicherung.keineAngabe)
                ErstelleFehler(eSidebarEintrag.Fehler, "Kinder", 1, "Sie haben beim " + typ + " noch keinen Krankenversicherungsstatus erfasst.");
            // For family statuses other than separated, single or divorced, the child must be born
            // after the later of the two parents' birth dates. All three dates must be set. Both
            // Fall.Kunde and Fall.Partner are read directly. Example: Kunde 1980, Partner 1985 and
            // child 1984 fail, because 1984 is not after 1985.
            if(this.Fall != null && this.Fall.Familienstand != eFamilienstand.getrenntLebend && this.Fall.Familienstand != eFamilienstand.ledig && this.Fall.Familienstand != eFamilienstand.geschieden)
            {
                if(this.Geburtsdatum <= new DateTime(Math.Max(this.Fall.Kunde.Geburtsdatum.Ticks, this.Fall.Partner.Geburtsdatum.Ticks)) && this.Geburtsdatum.IsNotMinValue() && this.Fall.Kunde.Geburtsdatum.IsNotMinValue() && this.Fall.Partner.Geburtsdatum.IsNotMinValue())
                {
                    string eltern = "Kunden";
                    // The later birth date belongs to the younger parent: if the Kunde was born
                    // earlier, the message names the Partner.
                    if(this.Fall.Kunde.Geburtsdatum < this.Fall.Partner.Geburtsdatum)
                        eltern = "Partners";
                    ErstelleFehler(eSidebarEintrag.Fehler, "Kinder", 1, "Sie haben beim " + typ + " ein unplausibles Geburtsdatum erfasst. Das Geburtsdatum des Kindes kann nicht vor dem Geburtsdatum des " + eltern + " liegen.");
                }
            } else if(this.Fall != null && (this.Geburtsdatum <= this.Fall.Kunde.Geburtsdatum))
            {
                // Reached for single, separated or divorced status. Only the Kunde's birth date is
                // compared here, and both dates must be set.
                if(this.Fall.Kunde.Geburtsdatum.IsNotMinValue())
                    if(this.geburtsdatum.IsNotMinValue())
                        ErstelleFehler(eSidebarEintrag.Fehler, "Kinder", 1, "Sie haben beim " + typ + " ein unplausibles Geburtsdatum erfasst. Das Geburtsdatum des Kindes kann nicht vor dem Geburtsdatum des Kunden liegen.");
            }

            // A private insurance not carried by the child itself needs both contributions; a
            // value of 0 counts as not entered.
            if(this.Krankenversicherungstyp == eKrankenversicherung.Privat && this.Krankenversicherungstraeger != eZuordnung.Kind)
            {
                if(this.PKV_BeitragBasisleistungen == 0)
                    ErstelleFehler(eSidebarEintrag.Fehler, "Kinder", 1, "Sie haben beim " + typ + " noch keine PKV-Basis-Leistungen erfasst!");
                if(this.PKV_BeitragKomfortleistungen == 0)
                    ErstelleFehler(eSidebarEintrag.Fehler, "Kinder", 2, "Sie haben beim " + typ + " noch keine PKV-Komfortleistungen-Leistungen erfasst!");
            }
            return Bereiche;
        }

        /// <summary>
        /// Returns an empty list when no case is given. Otherwise "keine" always comes first and
        /// "Sonstige" last, with Kunde only if the Kunde has a Kinderfreibetrag share and Partner
        /// only for two-person family statuses. Example: KinderfreibetragKunde Ganz with a single
        /// Kunde gives keine, Kunde, Sonstige.
        /// </summary>
        public List<FallErgebnissePersonenListeEintrag> FillPersonenListe(Fall fall)
        {
            List<FallErgebnissePersonenListeEintrag> paare = new List<FallErgebnissePersonenListeEintrag>();
            if(fall == null)
                return paare;
            paare.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.keine, fall));

            if(this.KinderfreibetragKunde != eKinderfreibetrag.Kein)
                paare.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Kunde, fall));
            if(FamilienstandConverter.is2Personen(fall.Familienstand))
                paare.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Partner, fall));
            paare.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Sonstige, fall));
            return paare;
        }

        private eZuordnung zuordnung;

        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eZuordnung Zuordnung
        {
            get => this.zuordnung;
            set
            {
                if(this.zuordnung == value)
                    return;
                this.zuordnung = value;
                OnPropertyChanged("Zuordnung");
            }
        }

        private eZuordnung kindergeldempfaenger;

        [XMLParser(0, 1, "")]
        public eZuordnung Kindergeldempfaenger
        {
            get => this.kindergeldempfaenger;
            set
            {
                if(value != this.kindergeldempfaenger)
                {
                    this.kindergeldempfaenger = value;
                    OnPropertyChanged("Kindergeldempfaenger");
                }
            }
        }
		
		/// <summary>
		/// Defaults to 25. The setter passes values through CheckMinMax with a limit of 100 before
		/// comparing, and a change recomputes the Kindergeld end texts.
		/// </summary>
		private int kindergeldBisAlter = 25;

        [JsonProperty]
        [XMLParser(0, 1, "")]
        public int KindergeldBisAlter
        {
            get => this.kindergeldBisAlter;
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100);

                if(this.kindergeldBisAlter != value)
                {
                    this.kindergeldBisAlter = value;
                    UpdateAltersergebnis();
                    OnPropertyChanged("KindergeldBisAlter");
                }
            }
        }
		
		/// <summary>
		/// Besides its own setter, this can also be set by CheckName and by the Anrede setter.
		/// </summary>
		private eGeschlecht geschlecht;

        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eGeschlecht Geschlecht
        {
            get => this.geschlecht;
            set
            {
                if(value != this.geschlecht)
                {
                    this.geschlecht = value;
                    OnPropertyChanged("Geschlecht");
                }
            }
        }

        /// <summary>
        /// Derived from Geschlecht. The setter maps Herr, Frau and Divers and ignores any other
        /// value.
        /// </summary>
        public eAnrede Anrede
        {
            get => GeschlechtConverter.ConvertToAnrede(this.Geschlecht);
            set
            {
                switch(value)
                {
                    case eAnrede.Herr:
                        Geschlecht = eGeschlecht.Maennlich;
                        break;

                    case eAnrede.Frau:
                        Geschlecht = eGeschlecht.Weiblich;
                        break;

                    case eAnrede.Divers:
                        Geschlecht = eGeschlecht.Divers;
                        break;
                }
            }
        }

        /// <summary>
        /// Defaults to Ganz for the Kunde. In two-person cases the setter keeps the Partner share
        /// consistent with it.
        /// </summary>
        private eKinderfreibetrag kinderfreibetragKunde = eKinderfreibetrag.Ganz;

        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eKinderfreibetrag KinderfreibetragKunde
        {
            get => this.kinderfreibetragKunde;
            set
            {
                if(value != this.kinderfreibetragKunde)
                {
                    this.kinderfreibetragKunde = value;
                    if(this.Fall != null)
                        UpdateKinderfreibetrag(this.Fall);
                    OnPropertyChanged("KinderfreibetragKunde");
                    // Only when the case's AnzahlPersonen is 2: Kunde Halb with Partner Ganz sets
                    // the Partner to Halb, and Kunde Ganz with any Partner share other than Kein
                    // sets the Partner to Kein. These go through the Partner setter, whose own
                    // coupling then finds nothing left to change, so the mutual calls stop after
                    // one step. The allowance is computed again in that nested setter.
                    if(fall != null)
                    {
                        if(fall.AnzahlPersonen == 2)
                        {
                            if(this.kinderfreibetragKunde == eKinderfreibetrag.Halb && this.kinderfreibetragEhepartner == eKinderfreibetrag.Ganz)
                            {
                                this.KinderfreibetragEhepartner = eKinderfreibetrag.Halb;
                            } else if(this.kinderfreibetragKunde == eKinderfreibetrag.Ganz && this.kinderfreibetragEhepartner != eKinderfreibetrag.Kein)
                            {
                                this.KinderfreibetragEhepartner = eKinderfreibetrag.Kein;
                            }
                        }
                    }
                }
            }
        }

        private eKindschaftsverhaeltnis kindschaftsverhaeltnisKunde;

        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eKindschaftsverhaeltnis KindschaftsverhaeltnisKunde
        {
            get => this.kindschaftsverhaeltnisKunde;
            set
            {
                if(value != this.kindschaftsverhaeltnisKunde)
                {
                    this.kindschaftsverhaeltnisKunde = value;
                    OnPropertyChanged("KindschaftsverhaeltnisKunde");
                }
            }
        }

        private eKindschaftsverhaeltnis kindschaftsverhaeltnisPartner;

        [XMLParser(0, 1, "")]
        [JsonProperty]
        public eKindschaftsverhaeltnis KindschaftsverhaeltnisPartner
        {
            get => this.kindschaftsverhaeltnisPartner;
            set
            {
                if(value != this.kindschaftsverhaeltnisPartner)
                {
                    this.kindschaftsverhaeltnisPartner = value;
                    OnPropertyChanged("KindschaftsverhaeltnisPartner");
                }
            }
        }
		
		/// <summary>
		/// Has no explicit default. Its setter mirrors KinderfreibetragKunde.
		/// </summary>
		private eKinderfreibetrag kinderfreibetragEhepartner;

        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eKinderfreibetrag KinderfreibetragEhepartner
        {
            get => this.kinderfreibetragEhepartner;
            set
            {
                if(value != this.kinderfreibetragEhepartner)
                {
                    this.kinderfreibetragEhepartner = value;
                    if(this.Fall != null)
                        UpdateKinderfreibetrag(this.Fall);
                    OnPropertyChanged("KinderfreibetragEhepartner");
                    if(fall != null)
                    {
                        // Mirror of the Kunde coupling. Example: with Kunde Ganz, setting the
                        // Partner to Halb sets the Kunde to Halb. The nested Kunde setter then
                        // sees Halb/Halb and changes nothing more.
                        if(fall.AnzahlPersonen == 2)
                        {
                            if(this.kinderfreibetragEhepartner == eKinderfreibetrag.Halb && this.kinderfreibetragKunde == eKinderfreibetrag.Ganz)
                            {
                                this.KinderfreibetragKunde = eKinderfreibetrag.Halb;
                            } else if(this.kinderfreibetragEhepartner == eKinderfreibetrag.Ganz && this.kinderfreibetragKunde != eKinderfreibetrag.Kein)
                            {
                                this.KinderfreibetragKunde = eKinderfreibetrag.Kein;
                            }
                        }
                    }
                }
            }
        }

		private FinanzAnalyseNormKVLeistungen kVLeistungen;
		/// <summary>
		/// Created in the constructors. CopyValues copies into the target's existing object, while
		/// DeepCopy replaces it with a new copy.
		/// </summary>
		[XMLParser(0,1,"")]
		public FinanzAnalyseNormKVLeistungen KVLeistungen
        {
            get => this.kVLeistungen;
            set
            {
                if(value != this.kVLeistungen)
                {
                    this.kVLeistungen = value;
                    OnPropertyChanged("KVLeistungen");
                }
            }
        }

        private eKrankenversicherung krankenversicherungstyp;

        /// <summary>
        /// Drives both PKV visibility flags and the PKV contributions. CheckKindEingaben reports
        /// keineAngabe as an error.
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eKrankenversicherung Krankenversicherungstyp
        {
            get => this.krankenversicherungstyp;
            set
            {
                if(value != this.krankenversicherungstyp)
                {
                    this.krankenversicherungstyp = value;
                    UpdatePflegeAbsicherung();
                    PKVBeitragsbereichAnzeigen();
                    OnPropertyChanged("Krankenversicherungstyp");
                }
            }
        }

        private string kindergeldnummer = "";

        [XMLParser(0, 1, "")]
        public string Kindergeldnummer
        {
            get => this.kindergeldnummer;
            set
            {
                if(value != this.kindergeldnummer)
                {
                    this.kindergeldnummer = value;
                    OnPropertyChanged("Kindergeldnummer");
                }
            }
        }

        private eZuordnung krankenversicherungstraeger;

        /// <summary>
        /// States who carries the child's insurance. With keine or Partner the PKV inputs are
        /// shown, and for type Privat any value other than Kind makes CheckKindEingaben require
        /// both PKV contributions.
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eZuordnung Krankenversicherungstraeger
        {
            get => this.krankenversicherungstraeger;
            set
            {
                if(value != this.krankenversicherungstraeger)
                {
                    this.krankenversicherungstraeger = value;
                    UpdatePflegeAbsicherung();
                    PKVBeitragsbereichAnzeigen();
                    OnPropertyChanged("Krankenversicherungstraeger");
                }
            }
        }

        /// <summary>
        /// Limited in the setters by CheckMinMax to 2000, 2000 and 500. Every change recomputes the
        /// adults' PKV contributions.
        /// </summary>
        private double pkV_BeitragBasisleistungen;
        private double pkV_BeitragKomfortleistungen;
        private double pkV_BeitragPflege;

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double PKV_BeitragBasisleistungen
        {
            get => this.pkV_BeitragBasisleistungen;
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 2000d);
                if(value != this.pkV_BeitragBasisleistungen)
                {
                    this.pkV_BeitragBasisleistungen = value;
                    PKVBeitragsbereichAnzeigen();
                    OnPropertyChanged("PKV_BeitragBasisleistungen");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double PKV_BeitragKomfortleistungen
        {
            get => this.pkV_BeitragKomfortleistungen;
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 2000d);

                if(value != this.pkV_BeitragKomfortleistungen)
                {
                    this.pkV_BeitragKomfortleistungen = value;
                    PKVBeitragsbereichAnzeigen();
                    OnPropertyChanged("PKV_BeitragKomfortleistungen");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double PKV_BeitragPflege
        {
            get => this.pkV_BeitragPflege;
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 500);

                if(value != this.pkV_BeitragPflege)
                {
                    this.pkV_BeitragPflege = value;
                    PKVBeitragsbereichAnzeigen();
                    OnPropertyChanged("PKV_BeitragPflege");
                }
            }
        }

        private string identifikationsnummer = "";

        [XMLParser(0, 1, "")]
        public string Identifikationsnummer
        {
            get => this.identifikationsnummer;
            set
            {
                if(value != this.identifikationsnummer)
                {
                    this.identifikationsnummer = value;
                    OnPropertyChanged("Identifikationsnummer");
                }
            }
        }
		
		/// <summary>
		/// Starts as Alter(21) in the constructors. CopyValues copies into the target's existing
		/// Alter, while DeepCopy creates a new one.
		/// </summary>
		private Alter beitragPKVbisAlter;

        [XMLParser(0, 1, "")]
        public Alter BeitragPKVbisAlter
        {
            get => this.beitragPKVbisAlter;
            set
            {
                if(value != this.beitragPKVbisAlter)
                {
                    this.beitragPKVbisAlter = value;
                    PKVBeitragsbereichAnzeigen();
                    OnPropertyChanged("BeitragPKVbisAlter");
                }
            }
        }

        /// <summary>
        /// Passes the case field as it is, which is null until a case is assigned. Contributions
        /// are set for the Kunde and the Partner, not for the child itself.
        /// </summary>
        private void PKVBeitragsbereichAnzeigen()
        {
            PKVBeitragsHelper.SetzePKVBeitraege(fall, eZuordnung.Kunde);
            PKVBeitragsHelper.SetzePKVBeitraege(fall, eZuordnung.Partner);
        }

        private bool abhaengigkeitUeberdas18Lebensjahr;

        [XMLParser(0, 1, "")]
        public bool AbhaengigkeitUeberdas18Lebensjahr
        {
            get => this.abhaengigkeitUeberdas18Lebensjahr;
            set
            {
                if(value != this.abhaengigkeitUeberdas18Lebensjahr)
                {
                    this.abhaengigkeitUeberdas18Lebensjahr = value;
                    OnPropertyChanged("AbhaengigkeitUeberdas18Lebensjahr");
                }
            }
        }

        private bool inAusbildung;

        [XMLParser(0, 1, "")]
        public bool InAusbildung
        {
            get => this.inAusbildung;
            set
            {
                if(value != this.inAusbildung)
                {
                    this.inAusbildung = value;
                    OnPropertyChanged("InAusbildung");
                    // Shows the training inputs only while this flag is set.
                    if(this.inAusbildung)
                        Ergebnisse.ZeigeEingabenAusbildung = eVisibility.Visible;
                    else
                        Ergebnisse.ZeigeEingabenAusbildung = eVisibility.Collapsed;
                }
            }
        }

        private int ausbildungNummer = 1;

        [XMLParser(0, 1, "")]
        public int AusbildungNummer
        {
            get => this.ausbildungNummer;
            set
            {
                // Defaults to 1 and is passed through CheckMinMax with a limit of 10.
                MinMaxHelper.CheckMinMax(ref value, 10);

                if(value != this.ausbildungNummer)
                {
                    this.ausbildungNummer = value;
                    OnPropertyChanged("AusbildungNummer");
                }
            }
        }

        private bool erstausbildungAbgeschlossen;

        [XMLParser(0, 1, "")]
        public bool ErstausbildungAbgeschlossen
        {
            get => this.erstausbildungAbgeschlossen;
            set
            {
                if(value != this.erstausbildungAbgeschlossen)
                {
                    this.erstausbildungAbgeschlossen = value;
                    OnPropertyChanged("ErstausbildungAbgeschlossen");
                }
            }
        }

        /// <summary>
        /// Defaults to true; CopyValues and DeepCopy carry it over.
        /// </summary>
        private bool invaliditaetsversicherungMoeglich = true;

        [XMLParser(0, 1, "")]
        public bool InvaliditaetsversicherungMoeglich
        {
            get => this.invaliditaetsversicherungMoeglich;
            set
            {
                if(value != this.invaliditaetsversicherungMoeglich)
                {
                    this.invaliditaetsversicherungMoeglich = value;
                    OnPropertyChanged("InvaliditaetsversicherungMoeglich");
                }
            }
        }

        private eJaNeinUnbekannt auslandsaufenthaltAusgeschlossen = eJaNeinUnbekannt.keineAngabe;

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AuslandsaufenthaltAusgeschlossen
        {
            get => this.auslandsaufenthaltAusgeschlossen;
            set
            {
                if(value != this.auslandsaufenthaltAusgeschlossen)
                {
                    this.auslandsaufenthaltAusgeschlossen = value;
                    OnPropertyChanged("AuslandsaufenthaltAusgeschlossen");
                }
            }
        }

        private eBerufsgruppe taetigkeitsstatus = eBerufsgruppe.Schueler;

        [XMLParser(0, 1, "")]
        public eBerufsgruppe Taetigkeitsstatus
        {
            get => this.taetigkeitsstatus;
            set
            {
                if(value != this.taetigkeitsstatus)
                {
                    this.taetigkeitsstatus = value;
                    OnPropertyChanged("Taetigkeitsstatus");
                }
            }
        }

        private eJaNeinUnbekannt jagdAusuebung = eJaNeinUnbekannt.keineAngabe;

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt JagdAusuebung
        {
            get => this.jagdAusuebung;
            set
            {
                if(value != this.jagdAusuebung)
                {
                    this.jagdAusuebung = value;
                    OnPropertyChanged("JagdAusuebung");
                }
            }
        }

        /// <summary>
        /// Created in the constructors and deep-copied by DeepCopy; CopyValues leaves the target's
        /// object untouched.
        /// </summary>
        private HaftungsrisikoAusTaetigkeitUndEhrenamt haftungsrisikoAusTaetigkeitUndEhrenamt;
		[XMLParser(0,1,"")]
		public HaftungsrisikoAusTaetigkeitUndEhrenamt HaftungsrisikoAusTaetigkeitUndEhrenamt
        {
            get => this.haftungsrisikoAusTaetigkeitUndEhrenamt;
            set
            {
                if(value != this.haftungsrisikoAusTaetigkeitUndEhrenamt)
                {
                    this.haftungsrisikoAusTaetigkeitUndEhrenamt = value;
                    OnPropertyChanged("HaftungsrisikoAusTaetigkeitUndEhrenamt");
                }
            }
        }
        #endregion fall


        /// <summary>
        /// Recomputes every derived value in one pass: age texts, PKV contributions, PKV visibility
        /// and display names. The Kinderfreibetrag is not included; OnFallChanged covers it.
        /// </summary>
        public void UpdateErgebnisse()
        {
            UpdateAltersergebnis();
            PKVBeitragsbereichAnzeigen();
            UpdatePflegeAbsicherung();
            UpdateUserInterface();
        }

        /// <summary>
        /// Rebuilds the derived values once the case has been loaded (called through Kinder).
        /// </summary>
        public void UpdateNachFallGeladen()
        {
            UpdateErgebnisse();
        }

        /// <summary>
        /// PKV inputs are shown only for private or Beihilfe insurance carried by nobody or by the
        /// Partner. The PKV mapping is shown for every private or Beihilfe insurance, whoever
        /// carries it.
        /// </summary>
        private void UpdatePflegeAbsicherung()
        {
            if(KrankenversicherungConverter.ISPKVOrBeihilfe(this.krankenversicherungstyp))
            {
                if((this.krankenversicherungstraeger == eZuordnung.keine)||(this.krankenversicherungstraeger==eZuordnung.Partner))
                    Ergebnisse.ZeigePKVEingaben = eVisibility.Visible;
                else
                    Ergebnisse.ZeigePKVEingaben = eVisibility.Collapsed;
            } else
            {
                Ergebnisse.ZeigePKVEingaben = eVisibility.Collapsed;
            }
            if(KrankenversicherungConverter.ISPKVOrBeihilfe(this.krankenversicherungstyp))
            {
                Ergebnisse.ZeigePKVZuordnung = eVisibility.Visible;
            } else
            {
                Ergebnisse.ZeigePKVZuordnung = eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// With one person, only the Kunde share is used and no warning is shown. With two, the
        /// shares are summed and the text shows both as "K x / P y".
        /// </summary>
        private void UpdateKinderfreibetrag(Fall F)
        {
            if(F == null)
                return;

            if(F.AnzahlPersonen == 1)
            {
                Ergebnisse.Kinderfreibetrag = KinderfreibetragConverter.ConvertToDouble(this.kinderfreibetragKunde);

                Ergebnisse.ZeigeWarnungKinderfreibetrag = eVisibility.Collapsed;
                Ergebnisse.KinderfreibetragText = KinderfreibetragConverter.ConvertToDouble(this.kinderfreibetragKunde).ToString("0.0");
            } else
            {
                Ergebnisse.Kinderfreibetrag = KinderfreibetragConverter.ConvertToDouble(kinderfreibetragKunde) + KinderfreibetragConverter.ConvertToDouble(this.kinderfreibetragEhepartner);
                // With Steuerklasse 4 each share is shown doubled in the text only; the summed
                // Kinderfreibetrag value stays undoubled.
                if(F.Kunde.Gehaltsangaben.Steuerklasse == 4)
                    Ergebnisse.KinderfreibetragText = "K " + (KinderfreibetragConverter.ConvertToDouble(kinderfreibetragKunde) * 2).ToString("0.0") + " / P " + (KinderfreibetragConverter.ConvertToDouble(kinderfreibetragEhepartner) * 2).ToString("0.0");
                else
                    Ergebnisse.KinderfreibetragText = "K " + KinderfreibetragConverter.ConvertToDouble(kinderfreibetragKunde).ToString("0.0") + " / P " + KinderfreibetragConverter.ConvertToDouble(this.kinderfreibetragEhepartner).ToString("0.0");
                // The warning appears when the two converted shares together exceed 1.
                if(Ergebnisse.Kinderfreibetrag > 1)
                    Ergebnisse.ZeigeWarnungKinderfreibetrag = eVisibility.Visible;
                else
                    Ergebnisse.ZeigeWarnungKinderfreibetrag = eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Born in or before 1981 gives 27, 1982 gives 26, and later gives 25. An unset birth date
        /// has year 1 and therefore gives 27.
        /// </summary>
        public int ErmittleKinderanspruchsAlter()
        {
            int geburtsJahr = this.geburtsdatum.Year;
            if(geburtsJahr <= 1981)
                return 27;
            if(geburtsJahr == 1982)
                return 26;
            return 25;
        }

        /// <summary>
        /// Writes fields directly into an existing child, so no notifications or recalculations
        /// fire. Nested age, result and KV objects are copied into the target's existing instances,
        /// which must be present. Fields not assigned here, such as FP24ID, the prognosis date and
        /// the liability object, keep the target's values.
        /// </summary>
        public void CopyValues(Kind retval)
        {
            retval.aktiv = this.aktiv;
            retval.anonymous = this.anonymous;
            this.beitragPKVbisAlter.CopyValues(retval.beitragPKVbisAlter);
            retval.geburtsdatum = this.geburtsdatum;
            retval.geschlecht = this.geschlecht;
            retval.kinderfreibetragEhepartner = this.kinderfreibetragEhepartner;
            retval.kinderfreibetragKunde = this.kinderfreibetragKunde;
            retval.kindergeldBisAlter = this.kindergeldBisAlter;
            retval.krankenversicherungstraeger = this.krankenversicherungstraeger;
            retval.krankenversicherungstyp = this.krankenversicherungstyp;
            retval.nachname = this.nachname;
            retval.pkV_BeitragBasisleistungen = this.pkV_BeitragBasisleistungen;
            retval.pkV_BeitragKomfortleistungen = this.pkV_BeitragKomfortleistungen;
            retval.pkV_BeitragPflege = this.pkV_BeitragPflege;
            retval.vorname = this.vorname;
            retval.zuordnung = this.zuordnung;
            retval.kindergeldempfaenger = this.kindergeldempfaenger;
            retval.erstausbildungAbgeschlossen = this.erstausbildungAbgeschlossen;
            retval.abhaengigkeitUeberdas18Lebensjahr = this.abhaengigkeitUeberdas18Lebensjahr;
            retval.ausbildungNummer = this.ausbildungNummer;
            retval.taetigkeitsstatus = this.taetigkeitsstatus;
            retval.invaliditaetsversicherungMoeglich = this.invaliditaetsversicherungMoeglich;
            retval.auslandsaufenthaltAusgeschlossen = this.auslandsaufenthaltAusgeschlossen;
            Ergebnisse.CopyValues(retval.Ergebnisse);
            this.KVLeistungen.CopyValues(retval.KVLeistungen);
        }

        /// <summary>
        /// Builds a new child and copies the fields including FP24ID, so the copy keeps the same
        /// identity. Nested objects are deep-copied, and fields not listed keep the defaults set by
        /// the new instance.
        /// </summary>
        public Kind DeepCopy()
        {
            Kind retval = new Kind();
            retval.FP24ID = this.FP24ID;
            retval.aktiv = this.aktiv;
            retval.konsumentenID = this.konsumentenID;
            retval.prognosedatum = this.prognosedatum;
            retval.anonymous = this.anonymous;
            retval.beitragPKVbisAlter = this.beitragPKVbisAlter.DeepCopy();
            retval.geburtsdatum = this.geburtsdatum;
            retval.geschlecht = this.geschlecht;
            retval.kinderfreibetragEhepartner = this.kinderfreibetragEhepartner;
            retval.kinderfreibetragKunde = this.kinderfreibetragKunde;
            retval.kindergeldBisAlter = this.kindergeldBisAlter;
            retval.krankenversicherungstraeger = this.krankenversicherungstraeger;
            retval.krankenversicherungstyp = this.krankenversicherungstyp;
            retval.nachname = this.nachname;
            retval.pkV_BeitragBasisleistungen = this.pkV_BeitragBasisleistungen;
            retval.pkV_BeitragKomfortleistungen = this.pkV_BeitragKomfortleistungen;
            retval.pkV_BeitragPflege = this.pkV_BeitragPflege;
            retval.vorname = this.vorname;
            retval.zuordnung = this.zuordnung;
            retval.kindergeldnummer = this.kindergeldnummer;
            retval.kindergeldempfaenger = this.kindergeldempfaenger;
            retval.erstausbildungAbgeschlossen = this.erstausbildungAbgeschlossen;
            retval.abhaengigkeitUeberdas18Lebensjahr = this.abhaengigkeitUeberdas18Lebensjahr;
            retval.ausbildungNummer = this.ausbildungNummer;
            retval.taetigkeitsstatus = this.taetigkeitsstatus;
            retval.invaliditaetsversicherungMoeglich = this.invaliditaetsversicherungMoeglich;
            retval.auslandsaufenthaltAusgeschlossen = this.auslandsaufenthaltAusgeschlossen;
            retval.haftungsrisikoAusTaetigkeitUndEhrenamt = this.haftungsrisikoAusTaetigkeitUndEhrenamt.DeepCopy();
            retval.nichtImHaushaltKebend = this.nichtImHaushaltKebend;
            retval.Ergebnisse = this.Ergebnisse.DeepCopy();
            retval.KVLeistungen = this.KVLeistungen.DeepCopy();
            // The copy starts without a case; assigning one later still needs OnFallChanged to
            // refresh its derived values.
            retval.fall = null;
            return retval;
        }
    }
}
