using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Rechner;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The customer case: the household (client, partner, children), its income, expenses,
    /// contracts, assets, loans and goals, the forecast date and the growth assumptions every
    /// calculator reads, and the inputs of the calculators that are kept per case.
    /// </summary>
    public sealed class Fall : ViewModelBase, IDeepCopy<Fall>
    {
        private eFamilienstand _familienstand;
        private DateTime _hochzeitsdatum = DateTime.MinValue;
        private double _inflationsrate;
        private double _inflationierung_Steuertabelle;
        private double _bBGSteigerung;
        private double _bBGSteigerungKV;
        private double _bBGKnappschaftSteigerung;
        private double _bezugsgroesseSteigerung;
        private double _pKV_Steigerung = 4.0;
        private double _pKV_SteigerungImRuhestand = 3.0;
        private double _rentenwert_Steigerung;
        private double _gKV_Zusatzbeitrag_Steigerung;
        private double _gKVSteigerungDurchschnittlicherZusatzbeitrag;
        private double _abweichendesZuVersteuerndesJahresEinkommen;
        private eSterbetafeln _sterbetafel = eSterbetafeln.DAV2004R;
        private eJaNeinUnbekannt _immobilienBeruecksichtigen;
        private eJaNeinUnbekannt _darlehenBeruecksichtigen;
        private eJaNeinUnbekannt _vermoegenswerteBeruecksichtigen;
        private bool _pseudonymisiert;
        private bool _isExample;
        private bool _canCalculate = true;
        private bool _gehaltsrechnerZeigeDetails;
        private string _beschreibung = string.Empty;
        private string _notizen = string.Empty;
        private string _notizenRuhestandsplanung = string.Empty;
        private string _notizenFaktorverfahren = string.Empty;
        private string _cSVID = string.Empty;
        private string _fenmeliaKundennummer = string.Empty;
        private Guid _hashWert = Guid.NewGuid();

        public Fall()
        {
            ErstelleTeile();
        }

        [XMLParser(0, 1, "")]
        public eFamilienstand Familienstand
        {
            get => this._familienstand;
            set
            {
                if (value == this._familienstand)
                    return;
                this._familienstand = value;
                OnFamilienstandChanged();
                OnPropertyChanged(nameof(Familienstand));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime Hochzeitsdatum
        {
            get => this._hochzeitsdatum;
            set
            {
                if (value == this._hochzeitsdatum)
                    return;
                this._hochzeitsdatum = value;
                OnPropertyChanged(nameof(Hochzeitsdatum));
            }
        }

        [XMLParser(0, 1, "")]
        public double Inflationsrate
        {
            get => this._inflationsrate;
            set
            {
                if (Equals(value, this._inflationsrate))
                    return;
                this._inflationsrate = value;
                OnPropertyChanged(nameof(Inflationsrate));
            }
        }

        [XMLParser(0, 1, "")]
        public double Inflationierung_Steuertabelle
        {
            get => this._inflationierung_Steuertabelle;
            set
            {
                if (Equals(value, this._inflationierung_Steuertabelle))
                    return;
                this._inflationierung_Steuertabelle = value;
                OnPropertyChanged(nameof(Inflationierung_Steuertabelle));
            }
        }

        [XMLParser(0, 1, "")]
        public double BBGSteigerung
        {
            get => this._bBGSteigerung;
            set
            {
                if (Equals(value, this._bBGSteigerung))
                    return;
                this._bBGSteigerung = value;
                OnPropertyChanged(nameof(BBGSteigerung));
            }
        }

        [XMLParser(0, 1, "")]
        public double BBGSteigerungKV
        {
            get => this._bBGSteigerungKV;
            set
            {
                if (Equals(value, this._bBGSteigerungKV))
                    return;
                this._bBGSteigerungKV = value;
                OnPropertyChanged(nameof(BBGSteigerungKV));
            }
        }

        [XMLParser(0, 1, "")]
        public double BBGKnappschaftSteigerung
        {
            get => this._bBGKnappschaftSteigerung;
            set
            {
                if (Equals(value, this._bBGKnappschaftSteigerung))
                    return;
                this._bBGKnappschaftSteigerung = value;
                OnPropertyChanged(nameof(BBGKnappschaftSteigerung));
            }
        }

        [XMLParser(0, 1, "")]
        public double BezugsgroesseSteigerung
        {
            get => this._bezugsgroesseSteigerung;
            set
            {
                if (Equals(value, this._bezugsgroesseSteigerung))
                    return;
                this._bezugsgroesseSteigerung = value;
                OnPropertyChanged(nameof(BezugsgroesseSteigerung));
            }
        }

        [XMLParser(0, 1, "")]
        public double PKV_Steigerung
        {
            get => this._pKV_Steigerung;
            set
            {
                if (Equals(value, this._pKV_Steigerung))
                    return;
                this._pKV_Steigerung = value;
                OnPropertyChanged(nameof(PKV_Steigerung));
            }
        }

        [XMLParser(0, 1, "")]
        public double PKV_SteigerungImRuhestand
        {
            get => this._pKV_SteigerungImRuhestand;
            set
            {
                if (Equals(value, this._pKV_SteigerungImRuhestand))
                    return;
                this._pKV_SteigerungImRuhestand = value;
                OnPropertyChanged(nameof(PKV_SteigerungImRuhestand));
            }
        }

        [XMLParser(0, 1, "")]
        public double Rentenwert_Steigerung
        {
            get => this._rentenwert_Steigerung;
            set
            {
                if (Equals(value, this._rentenwert_Steigerung))
                    return;
                this._rentenwert_Steigerung = value;
                OnPropertyChanged(nameof(Rentenwert_Steigerung));
            }
        }

        [XMLParser(0, 1, "")]
        public double GKV_Zusatzbeitrag_Steigerung
        {
            get => this._gKV_Zusatzbeitrag_Steigerung;
            set
            {
                if (Equals(value, this._gKV_Zusatzbeitrag_Steigerung))
                    return;
                this._gKV_Zusatzbeitrag_Steigerung = value;
                OnPropertyChanged(nameof(GKV_Zusatzbeitrag_Steigerung));
            }
        }

        [XMLParser(0, 1, "")]
        public double GKVSteigerungDurchschnittlicherZusatzbeitrag
        {
            get => this._gKVSteigerungDurchschnittlicherZusatzbeitrag;
            set
            {
                if (Equals(value, this._gKVSteigerungDurchschnittlicherZusatzbeitrag))
                    return;
                this._gKVSteigerungDurchschnittlicherZusatzbeitrag = value;
                OnPropertyChanged(nameof(GKVSteigerungDurchschnittlicherZusatzbeitrag));
            }
        }

        [XMLParser(0, 1, "")]
        public double AbweichendesZuVersteuerndesJahresEinkommen
        {
            get => this._abweichendesZuVersteuerndesJahresEinkommen;
            set
            {
                if (Equals(value, this._abweichendesZuVersteuerndesJahresEinkommen))
                    return;
                this._abweichendesZuVersteuerndesJahresEinkommen = value;
                OnPropertyChanged(nameof(AbweichendesZuVersteuerndesJahresEinkommen));
            }
        }

        [XMLParser(0, 1, "")]
        public eSterbetafeln Sterbetafel
        {
            get => this._sterbetafel;
            set
            {
                if (value == this._sterbetafel)
                    return;
                this._sterbetafel = value;
                BerechnePersonen();
                OnPropertyChanged(nameof(Sterbetafel));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt ImmobilienBeruecksichtigen
        {
            get => this._immobilienBeruecksichtigen;
            set
            {
                if (value == this._immobilienBeruecksichtigen)
                    return;
                this._immobilienBeruecksichtigen = value;
                OnPropertyChanged(nameof(ImmobilienBeruecksichtigen));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt DarlehenBeruecksichtigen
        {
            get => this._darlehenBeruecksichtigen;
            set
            {
                if (value == this._darlehenBeruecksichtigen)
                    return;
                this._darlehenBeruecksichtigen = value;
                OnPropertyChanged(nameof(DarlehenBeruecksichtigen));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt VermoegenswerteBeruecksichtigen
        {
            get => this._vermoegenswerteBeruecksichtigen;
            set
            {
                if (value == this._vermoegenswerteBeruecksichtigen)
                    return;
                this._vermoegenswerteBeruecksichtigen = value;
                OnPropertyChanged(nameof(VermoegenswerteBeruecksichtigen));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Pseudonymisiert
        {
            get => this._pseudonymisiert;
            set
            {
                if (value == this._pseudonymisiert)
                    return;
                this._pseudonymisiert = value;
                OnPropertyChanged(nameof(Pseudonymisiert));
            }
        }

        [XMLParser(0, 1, "")]
        public bool IsExample
        {
            get => this._isExample;
            set
            {
                if (value == this._isExample)
                    return;
                this._isExample = value;
                OnPropertyChanged(nameof(IsExample));
            }
        }

        [XMLParser(0, 1, "")]
        public bool CanCalculate
        {
            get => this._canCalculate;
            set
            {
                if (value == this._canCalculate)
                    return;
                this._canCalculate = value;
                OnPropertyChanged(nameof(CanCalculate));
            }
        }

        [XMLParser(0, 1, "")]
        public bool GehaltsrechnerZeigeDetails
        {
            get => this._gehaltsrechnerZeigeDetails;
            set
            {
                if (value == this._gehaltsrechnerZeigeDetails)
                    return;
                this._gehaltsrechnerZeigeDetails = value;
                OnPropertyChanged(nameof(GehaltsrechnerZeigeDetails));
            }
        }

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get => this._beschreibung;
            set
            {
                if (value == this._beschreibung)
                    return;
                this._beschreibung = value;
                OnPropertyChanged(nameof(Beschreibung));
            }
        }

        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get => this._notizen;
            set
            {
                if (value == this._notizen)
                    return;
                this._notizen = value;
                OnPropertyChanged(nameof(Notizen));
            }
        }

        [XMLParser(0, 1, "")]
        public string NotizenRuhestandsplanung
        {
            get => this._notizenRuhestandsplanung;
            set
            {
                if (value == this._notizenRuhestandsplanung)
                    return;
                this._notizenRuhestandsplanung = value;
                OnPropertyChanged(nameof(NotizenRuhestandsplanung));
            }
        }

        [XMLParser(0, 1, "")]
        public string NotizenFaktorverfahren
        {
            get => this._notizenFaktorverfahren;
            set
            {
                if (value == this._notizenFaktorverfahren)
                    return;
                this._notizenFaktorverfahren = value;
                OnPropertyChanged(nameof(NotizenFaktorverfahren));
            }
        }

        [XMLParser(0, 1, "")]
        public string CSVID
        {
            get => this._cSVID;
            set
            {
                if (value == this._cSVID)
                    return;
                this._cSVID = value;
                OnPropertyChanged(nameof(CSVID));
            }
        }

        [XMLParser(0, 1, "")]
        public string FenmeliaKundennummer
        {
            get => this._fenmeliaKundennummer;
            set
            {
                if (value == this._fenmeliaKundennummer)
                    return;
                this._fenmeliaKundennummer = value;
                OnPropertyChanged(nameof(FenmeliaKundennummer));
            }
        }

        [XMLParser(0, 1, "")]
        public Guid HashWert
        {
            get => this._hashWert;
            set
            {
                if (Equals(value, this._hashWert))
                    return;
                this._hashWert = value;
                OnPropertyChanged(nameof(HashWert));
            }
        }

        private DateTime _prognosedatum = DateTime.Today;
        private bool _anonymous;
        private bool _istOnline;
        private Erwachsener _kunde;
        private Erwachsener _partner;
        private Kinder _kinder;
        private Einnahmen _einnahmen;
        private Ausgaben _ausgaben;
        private Vorsorgen _vorsorgen;
        private SonstigeVersicherungen _sonstigeVersicherungen;
        private VermoegensWerte _vermoegenswerte;
        private Immobilien _immobilien;
        private Darlehen _darlehen;
        private Beteiligungen _beteiligungen;
        private Ziele _ziele = new Ziele();
        private Zuordnungen _zuordnungen = new Zuordnungen();
        private FallErgebnisse _ergebnisse;
        private BedarfLiquiditaet _bedarfLiquiditaet = new BedarfLiquiditaet();
        private WohnsituationAngaben _wohnsituation = new WohnsituationAngaben();
        private RuhestandsplanungEingaben _eingabenRuhestandsplanung = new RuhestandsplanungEingaben();
        private GehaltsrechnerAGEingaben _eingabenFirmenberechnung = new GehaltsrechnerAGEingaben();

        /// <summary>
        /// A new case for an online (web) or a desktop session: both adults, no children and
        /// empty lists, forecast date today.
        /// </summary>
        public Fall(bool istOnline) : this()
        {
            this._istOnline = istOnline;
        }

        /// <summary>
        /// Builds the persons and the lists of a new case; they all know this case.
        /// </summary>
        private void ErstelleTeile()
        {
            this._ergebnisse = new FallErgebnisse(this);
            this._kunde = new Erwachsener(this, ePersonTyp.Kunde);
            this._partner = new Erwachsener(this, ePersonTyp.Partner);
            this._kinder = new Kinder(this);
            this._einnahmen = new Einnahmen(this);
            this._ausgaben = new Ausgaben(this);
            this._vorsorgen = new Vorsorgen(this);
            this._sonstigeVersicherungen = new SonstigeVersicherungen(this);
            this._vermoegenswerte = new VermoegensWerte(this);
            this._immobilien = new Immobilien(this);
            this._darlehen = new Darlehen(this);
            this._beteiligungen = new Beteiligungen(this);
        }

        #region Personen

        [XMLParser(0, 1, "")]
        public Erwachsener Kunde
        {
            get => this._kunde;
            set
            {
                if (value == this._kunde)
                    return;
                this._kunde = value;
                if (value != null)
                    value.Fall = this;
                OnPropertyChanged(nameof(Kunde));
            }
        }

        [XMLParser(0, 1, "")]
        public Erwachsener Partner
        {
            get => this._partner;
            set
            {
                if (value == this._partner)
                    return;
                this._partner = value;
                if (value != null)
                    value.Fall = this;
                OnPropertyChanged(nameof(Partner));
                OnPropertyChanged(nameof(Ehepartner));
            }
        }

        /// <summary>
        /// The older name of the partner; the same person as Partner.
        /// </summary>
        public Erwachsener Ehepartner
        {
            get => Partner;
            set => Partner = value;
        }

        [XMLParser(0, 1, "")]
        public Kinder Kinder
        {
            get => this._kinder;
            set
            {
                if (value == this._kinder)
                    return;
                this._kinder = value;
                if (value != null)
                    value.Fall = this;
                OnPropertyChanged(nameof(Kinder));
            }
        }

        /// <summary>
        /// Adults of the household: 2 for married, civil partners and couples living together,
        /// else 1.
        /// </summary>
        public int AnzahlPersonen => FamilienstandConverter.is2Personen(this._familienstand) ? 2 : 1;

        private void OnFamilienstandChanged()
        {
            Pruefe_Verwandtschaft();
            // The child allowances go by the household; Kinder.Calculate sets them and recalculates both persons.
            if (!StopCalculation)
                this._kinder?.DoCalculate();
            OnPropertyChanged(nameof(AnzahlPersonen));
        }

        /// <summary>
        /// The adult of the assignment: the partner for Partner, else the client.
        /// </summary>
        public Erwachsener GetPersonFromZuordnung(eZuordnung zuordnung = eZuordnung.Kunde)
        {
            return zuordnung == eZuordnung.Partner ? this._partner : this._kunde;
        }

        /// <summary>
        /// The person of the assignment: client, partner, or the n-th child for Kind1 to Kind15;
        /// null for any other assignment or a missing child.
        /// </summary>
        public IPerson GetPerson(eZuordnung zuordnung)
        {
            switch (zuordnung)
            {
                case eZuordnung.Kunde:
                    return this._kunde;
                case eZuordnung.Partner:
                    return this._partner;
            }
            string name = zuordnung.ToString();
            int nummer;
            if (name.StartsWith("Kind") && int.TryParse(name.Substring(4), out nummer) && this._kinder?.Liste != null && nummer >= 1 && nummer <= this._kinder.Liste.Count)
                return this._kinder.Liste[nummer - 1];
            return null;
        }

        /// <summary>
        /// The name of the person(s) of an assignment, e.g. "Max Mustermann" or "Max und Erika
        /// Mustermann" for Beide. A person without name is shown by role ("Kunde", "Partner").
        /// With mitRolle the role follows in brackets.
        /// </summary>
        public string GetName(eZuordnung zuordnung, bool mitRolle)
        {
            string Name(Erwachsener p, string rolle)
            {
                string n = p == null ? string.Empty : (p.Vorname + " " + p.Nachname).Trim();
                if (n.Length == 0)
                    return rolle;
                return mitRolle ? n + " (" + rolle + ")" : n;
            }

            switch (zuordnung)
            {
                case eZuordnung.Kunde:
                    return Name(this._kunde, "Kunde");
                case eZuordnung.Partner:
                    return Name(this._partner, "Partner");
                case eZuordnung.Beide:
                    return Name(this._kunde, "Kunde") + " und " + Name(this._partner, "Partner");
                case eZuordnung.keine:
                    return "keine Angabe";
            }
            IPerson kind = GetPerson(zuordnung);
            if (kind != null)
                return (kind.Vorname + " " + kind.Nachname).Trim() + (mitRolle ? " (Kind)" : string.Empty);
            return StringValueEnumConverter.GetStringValueOfEnumItem(zuordnung);
        }

        /// <summary>
        /// In a one-person household the children cannot belong to the partner: children assigned
        /// to the partner or to both are assigned to the client.
        /// </summary>
        public void Pruefe_Verwandtschaft()
        {
            if (FamilienstandConverter.is2Personen(this._familienstand) || this._kinder?.Liste == null)
                return;
            foreach (Kind kind in this._kinder.Liste)
            {
                if (kind.Zuordnung == eZuordnung.Partner || kind.Zuordnung == eZuordnung.Beide)
                    kind.Zuordnung = eZuordnung.Kunde;
            }
        }

        #endregion

        #region Listen

        [XMLParser(0, 1, "")]
        public Einnahmen Einnahmen
        {
            get => this._einnahmen;
            set { this._einnahmen = value; if (value != null) value.Fall = this; OnPropertyChanged(nameof(Einnahmen)); }
        }

        [XMLParser(0, 1, "")]
        public Ausgaben Ausgaben
        {
            get => this._ausgaben;
            set { this._ausgaben = value; if (value != null) value.Fall = this; OnPropertyChanged(nameof(Ausgaben)); }
        }

        [XMLParser(0, 1, "")]
        public Vorsorgen Vorsorgen
        {
            get => this._vorsorgen;
            set { this._vorsorgen = value; if (value != null) value.Fall = this; OnPropertyChanged(nameof(Vorsorgen)); }
        }

        [XMLParser(0, 1, "")]
        public SonstigeVersicherungen SonstigeVersicherungen
        {
            get => this._sonstigeVersicherungen;
            set { this._sonstigeVersicherungen = value; if (value != null) value.Fall = this; OnPropertyChanged(nameof(SonstigeVersicherungen)); }
        }

        [XMLParser(0, 1, "")]
        public VermoegensWerte Vermoegenswerte
        {
            get => this._vermoegenswerte;
            set { this._vermoegenswerte = value; if (value != null) value.Fall = this; OnPropertyChanged(nameof(Vermoegenswerte)); }
        }

        [XMLParser(0, 1, "")]
        public Immobilien Immobilien
        {
            get => this._immobilien;
            set { this._immobilien = value; if (value != null) value.Fall = this; OnPropertyChanged(nameof(Immobilien)); }
        }

        [XMLParser(0, 1, "")]
        public Darlehen Darlehen
        {
            get => this._darlehen;
            set { this._darlehen = value; if (value != null) value.Fall = this; OnPropertyChanged(nameof(Darlehen)); }
        }

        [XMLParser(0, 1, "")]
        public Beteiligungen Beteiligungen
        {
            get => this._beteiligungen;
            set { this._beteiligungen = value; if (value != null) value.Fall = this; OnPropertyChanged(nameof(Beteiligungen)); }
        }

        [XMLParser(0, 1, "")]
        public Ziele Ziele
        {
            get => this._ziele;
            set { this._ziele = value; OnPropertyChanged(nameof(Ziele)); }
        }

        #endregion

        #region Eingaben je Fall

        [XMLParser(0, 1, "")]
        public Zuordnungen Zuordnungen
        {
            get => this._zuordnungen;
            set { this._zuordnungen = value; OnPropertyChanged(nameof(Zuordnungen)); }
        }

        [XMLParser(0, 1, "")]
        public BedarfLiquiditaet BedarfLiquiditaet
        {
            get => this._bedarfLiquiditaet;
            set { this._bedarfLiquiditaet = value; OnPropertyChanged(nameof(BedarfLiquiditaet)); }
        }

        /// <summary>
        /// How the household lives and whether it wants to own its home (Finanzanalyse Norm).
        /// </summary>
        [XMLParser(0, 1, "")]
        public WohnsituationAngaben Wohnsituation
        {
            get => this._wohnsituation;
            set { this._wohnsituation = value; OnPropertyChanged(nameof(Wohnsituation)); }
        }

        [XMLParser(0, 1, "")]
        public RuhestandsplanungEingaben EingabenRuhestandsplanung
        {
            get => this._eingabenRuhestandsplanung;
            set { this._eingabenRuhestandsplanung = value; OnPropertyChanged(nameof(EingabenRuhestandsplanung)); }
        }

        [XMLParser(0, 1, "")]
        public GehaltsrechnerAGEingaben EingabenFirmenberechnung
        {
            get => this._eingabenFirmenberechnung;
            set { this._eingabenFirmenberechnung = value; OnPropertyChanged(nameof(EingabenFirmenberechnung)); }
        }

        #endregion

        /// <summary>
        /// The date from which every calculation of the case runs. A change is passed on to the
        /// adults, the children and the properties.
        /// </summary>
        [XMLParser(0, 1, "")]
        public DateTime Prognosedatum
        {
            get => this._prognosedatum;
            set
            {
                if (value == this._prognosedatum)
                    return;
                this._prognosedatum = value;
                VerteilePrognosedatum();
                OnPropertyChanged(nameof(Prognosedatum));
            }
        }

        private void VerteilePrognosedatum()
        {
            if (this._kunde != null)
                this._kunde.Prognosedatum = this._prognosedatum;
            if (this._partner != null)
                this._partner.Prognosedatum = this._prognosedatum;
            if (this._kinder?.Liste != null)
            {
                foreach (Kind kind in this._kinder.Liste)
                    kind.Prognosedatum = this._prognosedatum;
            }
            if (this._immobilien?.Liste != null)
            {
                foreach (Immobilie immobilie in this._immobilien.Liste)
                    immobilie.Prognosedatum = this._prognosedatum;
            }
        }

        /// <summary>
        /// While set, the persons show their names anonymised; the stored names stay.
        /// </summary>
        public bool Anonymous
        {
            get => this._anonymous;
            set
            {
                if (value == this._anonymous)
                    return;
                this._anonymous = value;
                if (this._kunde != null)
                    this._kunde.Anonymous = value;
                if (this._partner != null)
                    this._partner.Anonymous = value;
                if (this._kinder?.Liste != null)
                {
                    foreach (Kind kind in this._kinder.Liste)
                        kind.Anonymous = value;
                }
                OnPropertyChanged(nameof(Anonymous));
            }
        }

        /// <summary>
        /// The time frame of the case (retirement start, planning horizon, phase durations).
        /// </summary>
        public FallErgebnisse Ergebnisse => this._ergebnisse;

        /// <summary>
        /// Case of a web session (no local files).
        /// </summary>
        public bool IstOnline => this._istOnline;

        #region Methoden

        /// <summary>
        /// Replaces the personal free texts of the case with their anonymised form: names, contact
        /// data and numbers of the adults and children, notes and descriptions, contract numbers, the
        /// loans' lender, borrower and number, the properties' addresses. Amounts and dates stay, so
        /// the case still calculates the same.
        /// </summary>
        public void Anonymisieren()
        {
            this._kunde?.Anonymisieren();
            this._partner?.Anonymisieren();
            if (this._kinder?.Liste != null)
            {
                foreach (Kind kind in this._kinder.Liste)
                {
                    bool anonym = kind.Anonymous;
                    kind.Anonymous = false;
                    kind.Vorname = StringHelper.GetAnonymousString(kind.Vorname);
                    kind.Nachname = StringHelper.GetAnonymousString(kind.Nachname);
                    kind.Kindergeldnummer = StringHelper.GetAnonymousString(kind.Kindergeldnummer);
                    kind.Identifikationsnummer = StringHelper.GetAnonymousString(kind.Identifikationsnummer);
                    kind.Anonymous = anonym;
                }
            }
            foreach (Vorsorge v in this._vorsorgen.Liste)
            {
                v.Vertragsnummer = StringHelper.GetAnonymousString(v.Vertragsnummer);
                v.Beschreibung = StringHelper.GetAnonymousString(v.Beschreibung);
            }
            foreach (SonstigeVersicherung s in this._sonstigeVersicherungen.Liste)
            {
                s.Vertragsnummer = StringHelper.GetAnonymousString(s.Vertragsnummer);
                s.Beschreibung = StringHelper.GetAnonymousString(s.Beschreibung);
            }
            foreach (Beteiligung b in this._beteiligungen.Liste)
            {
                b.Vertragsnummer = StringHelper.GetAnonymousString(b.Vertragsnummer);
                b.Beschreibung = StringHelper.GetAnonymousString(b.Beschreibung);
            }
            foreach (VermoegensWert w in this._vermoegenswerte.Liste)
            {
                w.Beschreibung = StringHelper.GetAnonymousString(w.Beschreibung);
                w.Rufname = StringHelper.GetAnonymousString(w.Rufname);
            }
            foreach (Finanzierungsrechner.Finanzierungsrechner d in this._darlehen.Liste)
                d.Eingaben.Anonymisieren();
            foreach (Immobilie i in this._immobilien.Liste)
            {
                i.Anschrift.Anonymisieren();
                i.Beschreibung = StringHelper.GetAnonymousString(i.Beschreibung);
                i.Notizen = StringHelper.GetAnonymousString(i.Notizen);
            }
            foreach (Einnahme e in this._einnahmen.Liste)
                e.Beschreibung = StringHelper.GetAnonymousString(e.Beschreibung);
            foreach (Ausgabe a in this._ausgaben.Liste)
                a.Beschreibung = StringHelper.GetAnonymousString(a.Beschreibung);
            foreach (Ziel z in this._ziele.Liste)
                z.Beschreibung = StringHelper.GetAnonymousString(z.Beschreibung);
            Beschreibung = StringHelper.GetAnonymousString(this._beschreibung);
            Notizen = StringHelper.GetAnonymousString(this._notizen);
            NotizenRuhestandsplanung = StringHelper.GetAnonymousString(this._notizenRuhestandsplanung);
            NotizenFaktorverfahren = StringHelper.GetAnonymousString(this._notizenFaktorverfahren);
            Pseudonymisiert = true;
        }

        /// <summary>
        /// After an import: every part knows this case again, the forecast date is passed on,
        /// insured persons and children are brought in line with the household, and the children's
        /// allowances and both persons' derived values are calculated (Kinder.Calculate).
        /// </summary>
        public void UpdateNachImport()
        {
            Kunde.Fall = this;
            Partner.Fall = this;
            Kinder.Fall = this;
            Einnahmen.Fall = this;
            Ausgaben.Fall = this;
            Vorsorgen.Fall = this;
            SonstigeVersicherungen.Fall = this;
            Vermoegenswerte.Fall = this;
            Immobilien.Fall = this;
            Darlehen.Fall = this;
            Beteiligungen.Fall = this;
            foreach (Vorsorge v in this._vorsorgen.Liste)
                v.Fall = this;
            foreach (SonstigeVersicherung s in this._sonstigeVersicherungen.Liste)
                s.Fall = this;
            foreach (Einnahme e in this._einnahmen.Liste)
                e.Fall = this;
            foreach (Ausgabe a in this._ausgaben.Liste)
                a.Fall = this;
            foreach (Beteiligung b in this._beteiligungen.Liste)
                b.Fall = this;
            foreach (Kind kind in this._kinder.Liste)
                kind.Fall = this;
            VerteilePrognosedatum();
            this._kinder.UpdateNachFallGeladen();
            this._immobilien.UpdateNachFallGeladen();
            Pruefe_Verwandtschaft();
            UpdateVersichertePersonen();
            // The children's allowances (Kinder.Calculate), then both persons, who read them.
            this._kinder.DoCalculate();
        }

        /// <summary>
        /// Rechnet die abgeleiteten Werte beider Personen neu (Erwachsener.Berechnung), wie nach
        /// dem Laden oder einer Änderung am Fall, die sie betrifft; nicht, solange der Fall nicht
        /// rechnen darf (CanCalculate) oder die Berechnungen angehalten sind (StopCalculation).
        /// </summary>
        public void BerechnePersonen()
        {
            if (!this._canCalculate || StopCalculation)
                return;
            this._kunde?.Berechnung();
            this._partner?.Berechnung();
        }

        /// <summary>
        /// Tells every binding that the whole case may have changed.
        /// </summary>
        public void UpdateGUI()
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Brings the properties in line with the case (forecast date, derived values).
        /// </summary>
        public void UpdateImmobilienliste()
        {
            this._immobilien.UpdateNachFallGeladen();
            OnPropertyChanged(nameof(Immobilien));
        }

        /// <summary>
        /// The child entries of the insured persons of every contract follow the children of the case.
        /// </summary>
        public void UpdateVersichertePersonen()
        {
            foreach (Vorsorge v in this._vorsorgen.Liste)
                v.VersichertePersonen.Update(this);
            foreach (SonstigeVersicherung s in this._sonstigeVersicherungen.Liste)
                s.UpdateVersicherteRisiken(this);
        }

        /// <summary>
        /// The insured persons of the non-pension contracts (current and alternative) follow the household.
        /// </summary>
        public void UpdateVersicherteRisiken()
        {
            foreach (SonstigeVersicherung s in this._sonstigeVersicherungen.Liste)
                s.UpdateVersicherteRisiken(this);
        }

        /// <summary>
        /// Resets the growth assumptions of the case to their factory values (private health
        /// insurance +4 % a year, +3 % in retirement, no other growth, DAV 2004 R mortality table) and the
        /// retirement planning inputs to theirs.
        /// </summary>
        public void SetzeWerkseinstellungen()
        {
            Inflationsrate = 0;
            Inflationierung_Steuertabelle = 0;
            BBGSteigerung = 0;
            BBGSteigerungKV = 0;
            BBGKnappschaftSteigerung = 0;
            BezugsgroesseSteigerung = 0;
            PKV_Steigerung = 4.0;
            PKV_SteigerungImRuhestand = 3.0;
            Rentenwert_Steigerung = 0;
            GKV_Zusatzbeitrag_Steigerung = 0;
            GKVSteigerungDurchschnittlicherZusatzbeitrag = 0;
            Sterbetafel = eSterbetafeln.DAV2004R;
            this._eingabenRuhestandsplanung.SetzeWerkseinstellungen();
        }

        /// <summary>
        /// A copy of the whole case that shares nothing with it: persons, lists and inputs are
        /// copied and know the copy as their case.
        /// </summary>
        public Fall DeepCopy()
        {
            Fall output = (Fall)this.MemberwiseClone();
            output._ergebnisse = new FallErgebnisse(output);
            output._kunde = this._kunde.DeepCopy(output, ePersonTyp.Kunde);
            output._kunde.FP24ID = this._kunde.FP24ID;
            output._partner = this._partner.DeepCopy(output, ePersonTyp.Partner);
            output._partner.FP24ID = this._partner.FP24ID;
            output._kinder = this._kinder.DeepCopy();
            output._einnahmen = this._einnahmen.DeepCopy();
            output._ausgaben = this._ausgaben.DeepCopy();
            output._vorsorgen = this._vorsorgen.DeepCopy();
            output._sonstigeVersicherungen = this._sonstigeVersicherungen.DeepCopy();
            output._vermoegenswerte = this._vermoegenswerte.DeepCopy();
            output._immobilien = this._immobilien.DeepCopy();
            output._darlehen = this._darlehen.DeepCopy();
            output._beteiligungen = this._beteiligungen.DeepCopy();
            output._ziele = this._ziele.DeepCopy();
            output._zuordnungen = this._zuordnungen.DeepCopy();
            output._bedarfLiquiditaet = this._bedarfLiquiditaet.DeepCopy();
            output._wohnsituation = this._wohnsituation.DeepCopy();
            output._eingabenRuhestandsplanung = this._eingabenRuhestandsplanung.DeepCopy();
            output._eingabenFirmenberechnung = this._eingabenFirmenberechnung.DeepCopy();
            output.SchichtenvergleichEingaben = this.SchichtenvergleichEingaben.DeepCopy();
            output.VSAOptionen = this.VSAOptionen.DeepCopy();
            output.FoerderRechnerEingaben = this.FoerderRechnerEingaben.DeepCopy();
            output.RiesterRechnerEingaben = this.RiesterRechnerEingaben.DeepCopy();
            output.UpdateNachImport();
            return output;
        }

        #endregion

        #region Ruhestandsplanung und Basis-Rente (Schichtenvergleich, Vorschläge, Beiträge)

        /// <summary>Vorgaben des Schichtenvergleichs und die Vorschläge der Ruhestandsplanung.</summary>
        public SchichtenvergleichEingaben SchichtenvergleichEingaben { get; set; } = new SchichtenvergleichEingaben();

        /// <summary>Eingaben des Basis-Renten-Rechners.</summary>
        public InvestitionsRechner.BasisRenteEingaben BasisRenteneingaben { get; set; } = new InvestitionsRechner.BasisRenteEingaben();

        #endregion

        #region Vermögensstrukturanalyse

        /// <summary>Optionen der VSA, beim Anlegen des Falls aus dem Standard der Optionen kopiert.</summary>
        public VSAOptionen VSAOptionen { get; set; } = new VSAOptionen();

        #endregion

        #region Finanzanalyse (Norm)

        /// <summary>Eingaben und Themenliste der Finanzanalyse nach DIN 77230.</summary>
        [XMLParser(0, 1, "")]
        public FinanzAnalyseNorm_Eingaben FinanzanalyseNormEingaben { get; set; } = new FinanzAnalyseNorm_Eingaben();

        /// <summary>Die Zahl der aktiven Kinder des Haushalts.</summary>
        public int AnzahlKinder => this._kinder.Liste.Count(k => k.Aktiv);

        #endregion

        #region Förderanalyse

        /// <summary>Eingaben der Förderanalyse des Falls, beim Setzen der Standardwerte aus den Vorgaben der Optionen kopiert.</summary>
        [XMLParser(0, 1, "")]
        public FoerderAnalyseRechnerEingaben FoerderRechnerEingaben { get; set; } = new FoerderAnalyseRechnerEingaben();

        #endregion

        #region Riester-Rechner

        /// <summary>Schalter des Riester-Rechners (Angebotsdaten, kompakte Kontoansicht).</summary>
        [XMLParser(0, 1, "")]
        public RiesterRechnerEingaben RiesterRechnerEingaben { get; set; } = new RiesterRechnerEingaben();

        #endregion

        #region Darlehen je Immobilie

        /// <summary>
        /// Lists in the results of every property the loans that finance it (linked by the loan's
        /// ImmobilienFP24ID): each with its rate, the remaining debt at the end of the property's
        /// evaluation (the sale date, else the end of the plan) and the date of its last payment,
        /// and their sum. Runs after loans were changed, added or removed.
        /// </summary>
        public void DarlehenImmobilienZuordnung()
        {
            foreach (Immobilie immobilie in Immobilien.Liste)
            {
                immobilie.Ergebnisse.DarlehenListe.Clear();
                immobilie.Ergebnisse.DarlehenSumme.Clear();
                DateTime ende = Hilfsklassen.ImmobilienHilfsfunktionen.DatumLetzteZahlung(this, immobilie);
                foreach (Finanzierungsrechner.Finanzierungsrechner darlehen in Darlehen.Liste)
                {
                    if (string.IsNullOrEmpty(darlehen.Eingaben.ImmobilienFP24ID) || darlehen.Eingaben.ImmobilienFP24ID != immobilie.FP24ID)
                        continue;
                    ImmomilieErgebnisseDarlehen eintrag = new ImmomilieErgebnisseDarlehen();
                    eintrag.ID = darlehen.Ergebnis.DarlehenID;
                    eintrag.FP24ID = darlehen.FP24ID;
                    eintrag.Rate = darlehen.Ergebnis.Rate;
                    if (darlehen.Ergebnis.Zahlungen != null)
                    {
                        foreach (Finanzierungsrechner.FinanzierungsRechnerBerechnungJahr zahlung in darlehen.Ergebnis.Zahlungen)
                        {
                            if (zahlung.Datum.toDateTime() <= ende)
                                eintrag.Restschuld = zahlung.Restkapital;
                            if (zahlung.Datum > eintrag.Bis)
                                eintrag.Bis = zahlung.Datum.DeepCopy();
                        }
                    }
                    immobilie.Ergebnisse.DarlehenListe.Add(eintrag);
                    immobilie.Ergebnisse.DarlehenSumme.Add(eintrag);
                }
            }
        }

        #endregion

        #region Export der Kundendaten

        /// <summary>
        /// Writes the master data of the case to one Excel sheet: a row per item with the client's
        /// and, in a two-person household, the partner's value, then the family status and one row
        /// per child.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            bool zweiPersonen = FamilienstandConverter.is2Personen(Familienstand);
            Erwachsener partner = zweiPersonen ? Partner : null;
            FipoDataTable dt = new FipoDataTable();
            dt.TableName = "Kundendaten";
            dt.Columns.Add("Angabe", "Kunde", "Partner");
            Func<Func<Erwachsener, string>, string[]> zeile = wert => new string[] { wert(Kunde), partner != null ? wert(partner) : string.Empty };
            string[] z;
            z = zeile(p => AnredeConverter.Convert(p.Anrede)); dt.Rows.Add("Anrede", z[0], z[1]);
            z = zeile(p => p.Titel); dt.Rows.Add("Titel", z[0], z[1]);
            z = zeile(p => p.Vorname); dt.Rows.Add("Vorname", z[0], z[1]);
            z = zeile(p => p.Nachname); dt.Rows.Add("Nachname", z[0], z[1]);
            z = zeile(p => p.Geburtsdatum.ToString("dd.MM.yyyy")); dt.Rows.Add("Geburtsdatum", z[0], z[1]);
            z = zeile(p => p.Kontaktdaten.Anschrift.GET_Strasse_Hausnummer()); dt.Rows.Add("Straße", z[0], z[1]);
            z = zeile(p => p.Kontaktdaten.Anschrift.PLZ); dt.Rows.Add("PLZ", z[0], z[1]);
            z = zeile(p => p.Kontaktdaten.Anschrift.Ort); dt.Rows.Add("Ort", z[0], z[1]);
            z = zeile(p => p.Kontaktdaten.TelefonPrivat); dt.Rows.Add("Telefon", z[0], z[1]);
            z = zeile(p => p.Kontaktdaten.EMail); dt.Rows.Add("E-Mail", z[0], z[1]);
            z = zeile(p => BerufsgruppeConverter.Convert(p.Berufsgruppe)); dt.Rows.Add("Berufsgruppe", z[0], z[1]);
            z = zeile(p => p.Zusatzangaben.Berufsangaben.AusgeuebterBeruf); dt.Rows.Add("Beruf", z[0], z[1]);
            dt.Rows.Add("Familienstand", FamilienstandConverter.Convert(Familienstand), string.Empty);
            foreach (Kind kind in Kinder.Liste)
            {
                dt.Rows.Add("Kind", kind.Vorname, kind.Geburtsdatum.ToString("dd.MM.yyyy"));
            }
            ExcelHelper.ExportDataTableToWorksheet(dt, filename);
        }

        #endregion

        /// <summary>
        /// Refreshes the display texts that depend on the persons of the case: the owner names and
        /// floor areas of the properties and the owner names (and ages) of the incomes.
        /// </summary>
        public void UpdateItemTexte()
        {
            foreach (Immobilie immobilie in this._immobilien.Liste)
                immobilie.UpdateItemTexte(this);
            foreach (Einnahme einnahme in this.Einnahmen.Liste)
                einnahme.OnFallChanged();
        }

        #region Netto-Renten-Rechner

        private NettoRentenEingabe _nettoRentenEingabe;

        /// <summary>Eingaben des Netto-Renten-Rechners (neue Renten, gewähltes Jahr).</summary>
        public NettoRentenEingabe NettoRentenEingabe
        {
            get { return _nettoRentenEingabe ?? (_nettoRentenEingabe = new NettoRentenEingabe(this)); }
            set { _nettoRentenEingabe = value; OnPropertyChanged(nameof(NettoRentenEingabe)); }
        }

        #endregion

        #region Pauschalversteuerung nach § 40b EStG

        /// <summary>
        /// Whether the person holds an active direct insurance whose contributions are taxed at the
        /// flat rate of § 40b EStG (old version), by the employee or the employer.
        /// </summary>
        public bool AnspruchNach40B(eZuordnung zuordnung)
        {
            foreach (Vorsorge vorsorge in this.Vorsorgen.Liste)
            {
                if (vorsorge.Aktiv && vorsorge.Zuordnung == zuordnung
                    && (vorsorge.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AN_PSt
                        || vorsorge.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AG_PSt))
                    return true;
            }
            return false;
        }

        #endregion

        #region Zu versteuerndes Jahreseinkommen

        /// <summary>
        /// Legt die Abweichung des eingegebenen zu versteuernden Jahreseinkommens
        /// (AbweichendesZuVersteuerndesJahresEinkommen) von dem, das die Eingaben im Jahr des
        /// Prognosedatums ergeben (Günstigerprüfung auf einer Kopie ohne Abweichung), in die
        /// Ergebnisse; die Günstigerprüfung rechnet sie bis zum Rentenbeginn jedem Einkommen zu.
        /// Ohne Eingabe ist sie 0. beschreibung nennt den Aufrufer; die Rechnung hängt nicht von
        /// ihr ab.
        /// </summary>
        public void BerechnenZuVersteuerndesJahresEinkommen(string beschreibung)
        {
            this.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen = 0d;
            if (this.AbweichendesZuVersteuerndesJahresEinkommen == 0d)
                return;
            Fall kopie = this.DeepCopy();
            kopie.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen = 0d;
            kopie.Kunde.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen = 0d;
            kopie.Partner.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen = 0d;
            GuenstigerpruefungErgebnisse jahr = BeamtenPension.GuenstigerpruefungJahr(kopie, this.Prognosedatum.Year);
            this.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen = this.AbweichendesZuVersteuerndesJahresEinkommen - jahr.ErgebnisJahr.zu_versteuerndes_Einkommen;
        }

        #endregion

        #region Finanzanalyse (Norm)

        /// <summary>
        /// Zeigt bei Kunde und, im Zwei-Personen-Haushalt, Partner die Eingabe des Beitrags zur
        /// freiwilligen gesetzlichen Krankenversicherung, wenn die Person freiwillig gesetzlich
        /// versichert ist; sonst ist sie ausgeblendet.
        /// </summary>
        public void SetFGKVBeitragKundePartner()
        {
            Kunde.Ergebnisse.ZeigeFGKVBeitrag = Kunde.Krankenversicherungstyp == eKrankenversicherung.Freiwillig ? eVisibility.Visible : eVisibility.Collapsed;
            Partner.Ergebnisse.ZeigeFGKVBeitrag = AnzahlPersonen == 2 && Partner.Krankenversicherungstyp == eKrankenversicherung.Freiwillig ? eVisibility.Visible : eVisibility.Collapsed;
        }

        /// <summary>
        /// Bringt die Auswahllisten der Verwendungszwecke (Finanzanalyse Norm) aller
        /// Vermögenswerte, Vorsorgen, Beteiligungen und Immobilien auf den Stand des Falls:
        /// Personen, Kinder, Immobilien, Sparziele und Ersatzinvestitionen.
        /// </summary>
        public void UpdateZuordnungenVermoegenswerte()
        {
            foreach (VermoegensWert wert in this._vermoegenswerte.Liste)
                wert.FinanzAnalyseNormZuordnung?.Update(this);
            foreach (Vorsorge vorsorge in this._vorsorgen.Liste)
                vorsorge.FinanzAnalyseNormZuordnung?.Update(this);
            foreach (Beteiligung beteiligung in this._beteiligungen.Liste)
                beteiligung.FinanzAnalyseNormZuordnung?.Update(this);
            foreach (Immobilie immobilie in this._immobilien.Liste)
                immobilie.FinanzAnalyseNormZuordnung?.Update(this);
        }

        /// <summary>
        /// Verknüpft jedes Fahrzeug mit dem Haftpflichtvertrag, der es versichert: ein aktiver,
        /// nicht gekündigter Kfz-, Oldtimer-, Wassersport- oder Luftfahrthaftpflichtvertrag, bei
        /// dem das Fahrzeug als versichertes Objekt angehakt ist. Das Fahrzeug hat dann eine
        /// Haftpflichtversicherung (Ja) mit Gesellschaft und Sparte des Vertrags. Die Verknüpfung
        /// mit einem Vertrag, der das Fahrzeug nicht mehr versichert, wird gelöst.
        /// </summary>
        public void UpdateZuordnungFahrzeugeAusVersicherungen()
        {
            foreach (VermoegensWert fahrzeug in this._vermoegenswerte.Liste)
            {
                if (!fahrzeug.isFahrzeug())
                    continue;
                FinanzAnalyseNormHaftplichtAngaben haftpflicht = fahrzeug.Haftpflichtversicherung;
                SonstigeVersicherung vertrag = this._sonstigeVersicherungen.Liste.FirstOrDefault(v => v.Aktiv
                    && v.Aktion != eVersicherungAktion.kuendigen
                    && (v.Versicherungssparte == eVersicherungssparte.KFZ || v.Versicherungssparte == eVersicherungssparte.Oldtimer
                        || v.Versicherungssparte == eVersicherungssparte.Wassersporthaftpflicht || v.Versicherungssparte == eVersicherungssparte.Luftfahrthaftpflicht)
                    && v.Leistungen.VersichertesRisiko.Objekte.Any(o => o.Aktiv && o.ObjectFP24ID == fahrzeug.FP24ID));
                if (vertrag == null)
                {
                    if (!string.IsNullOrEmpty(haftpflicht.VertragsFP24ID))
                    {
                        haftpflicht.VertragsFP24ID = null;
                        haftpflicht.Ergebnisse.Gesellschaft = null;
                        haftpflicht.Ergebnisse.Sparte = null;
                    }
                    continue;
                }
                haftpflicht.Vorhanden = eJaNeinUnbekannt.Ja;
                haftpflicht.VertragsFP24ID = vertrag.FP24ID;
                haftpflicht.Ergebnisse.Gesellschaft = vertrag.Gesellschaft;
                haftpflicht.Ergebnisse.Sparte = FastStringEnumHelper.stringValueOf(vertrag.Versicherungssparte);
            }
        }

        #endregion

        #region Beratungsdokumentation

        /// <summary>Die Beratungsdokumentationen des Falls.</summary>
        [XMLParser(0, 1, "")]
        public Rechner.Common.Beratungsdokumentationen Beratungsdokumentationen { get; set; } = new Rechner.Common.Beratungsdokumentationen();

        #endregion
    }
}
