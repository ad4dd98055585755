/*
 * Models one adult of a case and keeps the derived results in step with the inputs. Every setter
 * stores a changed value and then either refreshes only the name and age texts (UpdateErgebnisse)
 * or, for inputs that feed calculations, asks Neuberechnen for a full Berechnung. Verbinde
 * subscribes to the salary, pension and health-insurance sub-objects, so edits made inside them
 * take the same path. Berechnung works against the owning Fall: pension data, child allowances,
 * net pay, PKV contributions and the ages in this person's provisions and incomes, with a guard
 * against starting itself again. A name mask, anonymisation and deep copies that rewire their own
 * subscriptions complete the class.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// An adult of the case, client or partner: personal data, salary, pension, health insurance,
    /// social-security settings and the further personal data. Which of the two it is says
    /// PersonenTyp.
    /// </summary>
    public sealed partial class Erwachsener : ViewModelBase, IDeepCopy<Erwachsener>, IPerson
    {
        /// <summary>
        /// Every new instance gets a fresh GUID text; the plain DeepCopy keeps it, while
        /// DeepCopy(Fall, ePersonTyp) replaces it.
        /// </summary>
        private string _fP24ID = Guid.NewGuid().ToString();
        private string _externalID = string.Empty;
        private string _dordeTecID = string.Empty;
        private int _evtatiaID;
        private string _oBROVIO_ID = string.Empty;
        private string _sitID = string.Empty;
        private int _konsumentenID = -1;
        private ePersonTyp _personenTyp;
        private eAnrede _anrede;
        private string _titel = string.Empty;
        private string _namenszusatz = string.Empty;
        /// <summary>
        /// DateTime.MinValue stands for no birth date: UpdateErgebnisse then leaves Alter alone,
        /// NameInklGeb prints only the name, and GeburtsdatumFuerBerechnung falls back to the
        /// forecast date.
        /// </summary>
        private DateTime _geburtsdatum = DateTime.MinValue;
        private eBerufsgruppe _berufsgruppe;
        private eBundesland _bundesland;
        private eBundesland _bundeslandFuerKirchensteuer;
        private bool _abweichendesBundesland;
        private bool _kirchensteuerpflichtig;
        private bool _kirchensteuerKappung;
        private double _gradDerBehinderung;
        private eKrankenversicherung _krankenversicherungstyp;
        private bool _pseudonymisiert;
        /// <summary>
        /// Starts true; when it is false, Neuberechnen only refreshes the name texts.
        /// </summary>
        private bool _canCalculate = true;
        /// <summary>
        /// The sub-objects all exist from the start, so the constructor can subscribe to them and
        /// Anonymisieren and DeepCopy can reach into them.
        /// </summary>
        private Gehaltsangaben _gehaltsangaben = new Gehaltsangaben();
        private Rentenangaben _rentenangaben = new Rentenangaben();
        private KV _krankenversicherung = new KV();
        /// <summary>
        /// Two objects of the same type, one for now and one for retirement; Verbinde watches them
        /// through different events.
        /// </summary>
        private KV _krankenversicherungImRuhestand = new KV();
        // Set while a child in the case fixes the childless flag, so the flag is set back when the last one goes.
        private bool _kinderlosFest;
        private Zusatzangaben _zusatzangaben = new Zusatzangaben();
        private Kontaktdaten _kontaktdaten = new Kontaktdaten();
        private SVAngaben _sVAngaben = new SVAngaben();
        private Riesterangaben _riesterangaben = new Riesterangaben();
        private LVRechnerEingaben _lVRechnerEingaben = new LVRechnerEingaben();
        private Anforderungsprofil _anforderungsprofil = new Anforderungsprofil();
        private VersorgungsstatusEingaben _versorgungsstatusEingaben = new VersorgungsstatusEingaben();
        private FinanzAnalyseNormKVLeistungen _kVLeistungen = new FinanzAnalyseNormKVLeistungen();
        /// <summary>
        /// UpdateErgebnisse writes into whichever result object is current; its setter only swaps
        /// the object.
        /// </summary>
        private ErwachsenerErgebnisse _ergebnisse = new ErwachsenerErgebnisse();
        /// <summary>
        /// Without a case, Berechnung stops after the name texts.
        /// </summary>
        private Fall _fall;

        public Erwachsener()
        {
            // Field initialisers have already run, so this subscribes to the new salary, pension
            // and health-insurance objects; the constructor taking a case passes through here as
            // well.
            Verbinde(true);
        }

        [XMLParser(0, 1, "")]
        public string FP24ID
        {
            get => this._fP24ID;
            set
            {
                if (value == this._fP24ID)
                    return;
                this._fP24ID = value;
                // ID changes only refresh the result texts; no recalculation follows.
                UpdateErgebnisse();
                OnPropertyChanged(nameof(FP24ID));
            }
        }

        [XMLParser(0, 1, "")]
        public string ExternalID
        {
            get => this._externalID;
            set
            {
                if (value == this._externalID)
                    return;
                this._externalID = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(ExternalID));
            }
        }

        [XMLParser(0, 1, "")]
        public string DordeTecID
        {
            get => this._dordeTecID;
            set
            {
                if (value == this._dordeTecID)
                    return;
                this._dordeTecID = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(DordeTecID));
            }
        }

        [XMLParser(0, 1, "")]
        public int EvtatiaID
        {
            get => this._evtatiaID;
            set
            {
                if (value == this._evtatiaID)
                    return;
                this._evtatiaID = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(EvtatiaID));
            }
        }

        [XMLParser(0, 1, "")]
        public string OBROVIO_ID
        {
            get => this._oBROVIO_ID;
            set
            {
                if (value == this._oBROVIO_ID)
                    return;
                this._oBROVIO_ID = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(OBROVIO_ID));
            }
        }

        [XMLParser(0, 1, "")]
        public string SitID
        {
            get => this._sitID;
            set
            {
                if (value == this._sitID)
                    return;
                this._sitID = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(SitID));
            }
        }

        [XMLParser(0, 1, "")]
        public int KonsumentenID
        {
            get => this._konsumentenID;
            set
            {
                if (value == this._konsumentenID)
                    return;
                this._konsumentenID = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(KonsumentenID));
            }
        }

        [XMLParser(0, 1, "")]
        public ePersonTyp PersonenTyp
        {
            get => this._personenTyp;
            set
            {
                // Changing the type relabels the texts at once; provisions and incomes are matched
                // to the new Zuordnung only at the next Berechnung.
                if (value == this._personenTyp)
                    return;
                this._personenTyp = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(PersonenTyp));
            }
        }

        [XMLParser(0, 1, "")]
        public eAnrede Anrede
        {
            get => this._anrede;
            set
            {
                if (value == this._anrede)
                    return;
                this._anrede = value;
                // The salutation feeds the greeting texts; Neuberechnen refreshes them in either
                // of its branches.
                Neuberechnen();
                OnPropertyChanged(nameof(Anrede));
            }
        }

        [XMLParser(0, 1, "")]
        public string Titel
        {
            get => this._titel;
            set
            {
                if (value == this._titel)
                    return;
                this._titel = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Titel));
            }
        }

        [XMLParser(0, 1, "")]
        public string Namenszusatz
        {
            get => this._namenszusatz;
            set
            {
                if (value == this._namenszusatz)
                    return;
                this._namenszusatz = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Namenszusatz));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime Geburtsdatum
        {
            get => this._geburtsdatum;
            set
            {
                if (value == this._geburtsdatum)
                    return;
                this._geburtsdatum = value;
                // The age at the forecast date depends on this, so it goes through Neuberechnen
                // like the other calculation inputs.
                Neuberechnen();
                OnPropertyChanged(nameof(Geburtsdatum));
            }
        }

        [XMLParser(0, 1, "")]
        public eBerufsgruppe Berufsgruppe
        {
            get => this._berufsgruppe;
            set
            {
                if (value == this._berufsgruppe)
                    return;
                this._berufsgruppe = value;
                Neuberechnen();
                OnPropertyChanged(nameof(Berufsgruppe));
            }
        }

        [XMLParser(0, 1, "")]
        public eBundesland Bundesland
        {
            get => this._bundesland;
            set
            {
                if (value == this._bundesland)
                    return;
                this._bundesland = value;
                Neuberechnen();
                OnPropertyChanged(nameof(Bundesland));
            }
        }

        [XMLParser(0, 1, "")]
        public eBundesland BundeslandFuerKirchensteuer
        {
            get => this._bundeslandFuerKirchensteuer;
            set
            {
                if (value == this._bundeslandFuerKirchensteuer)
                    return;
                this._bundeslandFuerKirchensteuer = value;
                Neuberechnen();
                OnPropertyChanged(nameof(BundeslandFuerKirchensteuer));
            }
        }

        /// <summary>
        /// The church-tax state differs from the state of residence.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool AbweichendesBundesland
        {
            get => this._abweichendesBundesland;
            set
            {
                if (value == this._abweichendesBundesland)
                    return;
                this._abweichendesBundesland = value;
                Neuberechnen();
                OnPropertyChanged(nameof(AbweichendesBundesland));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Kirchensteuerpflichtig
        {
            get => this._kirchensteuerpflichtig;
            set
            {
                if (value == this._kirchensteuerpflichtig)
                    return;
                this._kirchensteuerpflichtig = value;
                Neuberechnen();
                OnPropertyChanged(nameof(Kirchensteuerpflichtig));
            }
        }

        [XMLParser(0, 1, "")]
        public bool KirchensteuerKappung
        {
            get => this._kirchensteuerKappung;
            set
            {
                if (value == this._kirchensteuerKappung)
                    return;
                this._kirchensteuerKappung = value;
                Neuberechnen();
                OnPropertyChanged(nameof(KirchensteuerKappung));
            }
        }

        [XMLParser(0, 1, "")]
        public double GradDerBehinderung
        {
            get => this._gradDerBehinderung;
            set
            {
                if (Equals(value, this._gradDerBehinderung))
                    return;
                this._gradDerBehinderung = value;
                Neuberechnen();
                OnPropertyChanged(nameof(GradDerBehinderung));
            }
        }

        [XMLParser(0, 1, "")]
        public eKrankenversicherung Krankenversicherungstyp
        {
            get => this._krankenversicherungstyp;
            set
            {
                if (value == this._krankenversicherungstyp)
                    return;
                this._krankenversicherungstyp = value;
                Neuberechnen();
                OnPropertyChanged(nameof(Krankenversicherungstyp));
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
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Pseudonymisiert));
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
                // Turning calculation back on does not recalculate by itself; the next input
                // change that goes through Neuberechnen does.
                UpdateErgebnisse();
                OnPropertyChanged(nameof(CanCalculate));
            }
        }

        [XMLParser(0, 1, "")]
        public Gehaltsangaben Gehaltsangaben
        {
            get => this._gehaltsangaben;
            set
            {
                if (Equals(value, this._gehaltsangaben))
                    return;
                // Unsubscribes from the old salary object and its parts before the field changes,
                // so edits to the replaced object no longer recalculate this person.
                Verbinde(false);
                this._gehaltsangaben = value;
                // Subscribes to the new object, then recalculates once with it.
                Verbinde(true);
                Neuberechnen();
                OnPropertyChanged(nameof(Gehaltsangaben));
            }
        }

        [XMLParser(0, 1, "")]
        public Rentenangaben Rentenangaben
        {
            get => this._rentenangaben;
            set
            {
                // Same wiring as Gehaltsangaben; the pension object reports through
                // CalculationNeeded.
                if (Equals(value, this._rentenangaben))
                    return;
                Verbinde(false);
                this._rentenangaben = value;
                Verbinde(true);
                Neuberechnen();
                OnPropertyChanged(nameof(Rentenangaben));
            }
        }

        [XMLParser(0, 1, "")]
        public KV Krankenversicherung
        {
            get => this._krankenversicherung;
            set
            {
                if (Equals(value, this._krankenversicherung))
                    return;
                // The current health insurance is watched through PropertyChanged and the
                // retirement one through CalculationNeeded; both are rewired whenever either is
                // replaced.
                Verbinde(false);
                this._krankenversicherung = value;
                Verbinde(true);
                Neuberechnen();
                OnPropertyChanged(nameof(Krankenversicherung));
            }
        }

        [XMLParser(0, 1, "")]
        public KV KrankenversicherungImRuhestand
        {
            get => this._krankenversicherungImRuhestand;
            set
            {
                if (Equals(value, this._krankenversicherungImRuhestand))
                    return;
                Verbinde(false);
                this._krankenversicherungImRuhestand = value;
                Verbinde(true);
                Neuberechnen();
                OnPropertyChanged(nameof(KrankenversicherungImRuhestand));
            }
        }

        [XMLParser(0, 1, "")]
        public Zusatzangaben Zusatzangaben
        {
            get => this._zusatzangaben;
            set
            {
                if (Equals(value, this._zusatzangaben))
                    return;
                this._zusatzangaben = value;
                // Verbinde does not watch this or the following sub-objects, so replacing them or
                // editing inside them starts no calculation.
                OnPropertyChanged(nameof(Zusatzangaben));
            }
        }

        [XMLParser(0, 1, "")]
        public Kontaktdaten Kontaktdaten
        {
            get => this._kontaktdaten;
            set
            {
                if (Equals(value, this._kontaktdaten))
                    return;
                this._kontaktdaten = value;
                OnPropertyChanged(nameof(Kontaktdaten));
            }
        }

        [XMLParser(0, 1, "")]
        public SVAngaben SVAngaben
        {
            get => this._sVAngaben;
            set
            {
                if (Equals(value, this._sVAngaben))
                    return;
                this._sVAngaben = value;
                OnPropertyChanged(nameof(SVAngaben));
            }
        }

        [XMLParser(0, 1, "")]
        public Riesterangaben Riesterangaben
        {
            get => this._riesterangaben;
            set
            {
                if (Equals(value, this._riesterangaben))
                    return;
                this._riesterangaben = value;
                OnPropertyChanged(nameof(Riesterangaben));
            }
        }

        [XMLParser(0, 1, "")]
        public LVRechnerEingaben LVRechnerEingaben
        {
            get => this._lVRechnerEingaben;
            set
            {
                if (Equals(value, this._lVRechnerEingaben))
                    return;
                this._lVRechnerEingaben = value;
                OnPropertyChanged(nameof(LVRechnerEingaben));
            }
        }

        [XMLParser(0, 1, "")]
        public Anforderungsprofil Anforderungsprofil
        {
            get => this._anforderungsprofil;
            set
            {
                if (Equals(value, this._anforderungsprofil))
                    return;
                this._anforderungsprofil = value;
                OnPropertyChanged(nameof(Anforderungsprofil));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingaben VersorgungsstatusEingaben
        {
            get => this._versorgungsstatusEingaben;
            set
            {
                if (Equals(value, this._versorgungsstatusEingaben))
                    return;
                this._versorgungsstatusEingaben = value;
                // Replacing these inputs refreshes only the name texts; edits inside them are not
                // watched.
                UpdateErgebnisse();
                OnPropertyChanged(nameof(VersorgungsstatusEingaben));
            }
        }

        [XMLParser(0, 1, "")]
        public FinanzAnalyseNormKVLeistungen KVLeistungen
        {
            get => this._kVLeistungen;
            set
            {
                if (Equals(value, this._kVLeistungen))
                    return;
                this._kVLeistungen = value;
                OnPropertyChanged(nameof(KVLeistungen));
            }
        }

        public ErwachsenerErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        [JsonIgnore]
        public Fall Fall
        {
            get => this._fall;
            set
            {
                if (Equals(value, this._fall))
                    return;
                this._fall = value;
                // Setting the case recalculates against it; Prognosedatum is not taken over from
                // the case here, only by the constructor that receives a case.
                Neuberechnen();
                OnPropertyChanged(nameof(Fall));
            }
        }

        private string _vorname = string.Empty;
        private string _nachname = string.Empty;
        private bool _anonymous;
        /// <summary>
        /// Today, until a case supplies its own date.
        /// </summary>
        private DateTime _prognosedatum = DateTime.Today;

        public Erwachsener(Fall fall, ePersonTyp personenTyp) : this()
        {
            // The fields are set directly, so no setter runs: there is no recalculation and no
            // PropertyChanged during construction.
            this._fall = fall;
            this._personenTyp = personenTyp;
            if (fall != null)
                this._prognosedatum = fall.Prognosedatum;
            // Fills the name texts and, if there is a birth date, the age, now that the type and
            // forecast date are known.
            UpdateErgebnisse();
        }

        /// <summary>
        /// While Anonymous is set, readers get the anonymised form ("Xxx"); the stored name stays.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Vorname
        {
            get => this._anonymous ? StringHelper.GetAnonymousString(this._vorname) : this._vorname;
            set
            {
                // While Anonymous is set every write is dropped, so loading or binding cannot
                // overwrite the stored name.
                if (this._anonymous)
                    return;
                // Null becomes empty and spaces are cut, so " Max " and "Max" count as the same
                // name and raise no change.
                value = (value ?? string.Empty).Trim();
                if (value == this._vorname)
                    return;
                this._vorname = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Vorname));
            }
        }

        [XMLParser(0, 1, "")]
        public string Nachname
        {
            get => this._anonymous ? StringHelper.GetAnonymousString(this._nachname) : this._nachname;
            set
            {
                if (this._anonymous)
                    return;
                value = (value ?? string.Empty).Trim();
                if (value == this._nachname)
                    return;
                this._nachname = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Nachname));
            }
        }

        public bool Anonymous
        {
            get => this._anonymous;
            set
            {
                // Setting Anonymous changes no stored text; only the getters and the result texts
                // switch.
                if (value == this._anonymous)
                    return;
                this._anonymous = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Anonymous));
            }
        }

        /// <summary>
        /// Client or partner, from PersonenTyp.
        /// </summary>
        public eZuordnung Zuordnung => this._personenTyp == ePersonTyp.Partner ? eZuordnung.Partner : eZuordnung.Kunde;

        /// <summary>
        /// The forecast date of the case; the age in Ergebnisse is taken at this date.
        /// </summary>
        public DateTime Prognosedatum
        {
            get => this._prognosedatum;
            set
            {
                if (value == this._prognosedatum)
                    return;
                this._prognosedatum = value;
                // A new forecast date changes the age, so it goes through Neuberechnen.
                Neuberechnen();
                OnPropertyChanged(nameof(Prognosedatum));
            }
        }

        /// <summary>
        /// The birth date the calculations use; without one, the forecast date (age 0).
        /// </summary>
        public DateTime GeburtsdatumFuerBerechnung => this._geburtsdatum == DateTime.MinValue ? this._prognosedatum : this._geburtsdatum;

        /// <summary>
        /// "Max Mustermann, geb. 15.03.1980 (44 J.)"; without a birth date only the name.
        /// </summary>
        [XMLParser(0, 1, "", NeverWrite = true)]
        public string NameInklGeb
        {
            get
            {
                // Uses the properties, so an anonymous person shows the masked names; Trim removes
                // the space when one of the names is empty.
                string name = (Vorname + " " + Nachname).Trim();
                if (this._geburtsdatum == DateTime.MinValue)
                    return name;
                // The age is taken at the case's forecast date, not at today's date.
                return name + ", geb. " + this._geburtsdatum.ToString("dd.MM.yyyy") + " (" + AlterErgebnis.Erstelle(this._geburtsdatum, this._prognosedatum, true).ToShortString() + ")";
            }
            // Writes are discarded; the text is always built from the fields above.
            set { }
        }

        /// <summary>
        /// Civil servants see the pension inputs for civil servants.
        /// </summary>
        public eVisibility VisibilityBeamter => this._berufsgruppe.ToString().StartsWith("Beamte") ? eVisibility.Visible : eVisibility.Collapsed;

        /// <summary>
        /// The occupation group as printed, e.g. "Angestellter".
        /// </summary>
        public string GetPrintBerufText()
        {
            return StringValueEnumConverter.GetStringValueOfEnumItem(this._berufsgruppe);
        }

        /// <summary>
        /// The name texts (with the salutation for the reports) and the age at the forecast date in Ergebnisse.
        /// </summary>
        private void UpdateErgebnisse()
        {
            // Without a result object nothing is updated.
            if (this._ergebnisse == null)
                return;
            // Reads the properties, so the masked form reaches every text while Anonymous is set.
            string name = (Vorname + " " + Nachname).Trim();
            this._ergebnisse.VollerName = name;
            this._ergebnisse.VollerNameMitAnrede = Gadgets.FormatVollerName(this._anrede, Vorname, Nachname);
            // Example: with an empty name or Anrede Firma the greeting is "Sehr geehrte Damen und
            // Herren,"; Herr gives "Sehr geehrter " plus the formatted name, Frau gives "Sehr
            // geehrte " plus it, and any other salutation gives "Guten Tag " plus the plain name,
            // each followed by a comma.
            this._ergebnisse.VollerNameMitAnredePlusSehrGeehrt = name.Length == 0 || this._anrede == eAnrede.Firma ? "Sehr geehrte Damen und Herren,"
                : (this._anrede == eAnrede.Herr ? "Sehr geehrter " + this._ergebnisse.VollerNameMitAnrede : this._anrede == eAnrede.Frau
                    ? "Sehr geehrte " + this._ergebnisse.VollerNameMitAnrede : "Guten Tag " + name) + ",";
            // Every type other than Partner is labelled " (Kunde)".
            this._ergebnisse.VollerNameMitRolle = name + (this._personenTyp == ePersonTyp.Partner ? " (Partner)" : " (Kunde)");
            // Without a birth date, the age already stored stays as it is.
            if (this._geburtsdatum != DateTime.MinValue)
                this._ergebnisse.Alter = AlterErgebnis.Erstelle(this._geburtsdatum, this._prognosedatum, true);
        }

        /// <summary>
        /// Replaces the personal free texts with their anonymised form (names, contact data,
        /// identity and tax numbers, bank details, identity card, employer); calculation data stay.
        /// </summary>
        internal void Anonymisieren()
        {
            // Writes the fields directly, because the name setters drop all writes while Anonymous
            // is set, and so that one change event at the end covers every field.
            this._vorname = StringHelper.GetAnonymousString(this._vorname);
            this._nachname = StringHelper.GetAnonymousString(this._nachname);
            this._titel = StringHelper.GetAnonymousString(this._titel);
            this._namenszusatz = StringHelper.GetAnonymousString(this._namenszusatz);
            // Kontaktdaten and Zusatzangaben, with their employer, bank, identity-card and job
            // parts, are used without null checks, so all of them must be set.
            Kontaktdaten k = this._kontaktdaten;
            // Addresses, bank details and identity-card data anonymise themselves; the free texts
            // are replaced one by one.
            k.Anschrift.Anonymisieren();
            k.TelefonPrivat = StringHelper.GetAnonymousString(k.TelefonPrivat);
            k.TelefonGeschaeftlich = StringHelper.GetAnonymousString(k.TelefonGeschaeftlich);
            k.Mobil = StringHelper.GetAnonymousString(k.Mobil);
            k.Fax = StringHelper.GetAnonymousString(k.Fax);
            k.EMail = StringHelper.GetAnonymousString(k.EMail);
            k.EMailGeschaeftlich = StringHelper.GetAnonymousString(k.EMailGeschaeftlich);
            k.Internet = StringHelper.GetAnonymousString(k.Internet);
            k.Skype = StringHelper.GetAnonymousString(k.Skype);
            Zusatzangaben z = this._zusatzangaben;
            z.Geburtsname = StringHelper.GetAnonymousString(z.Geburtsname);
            z.Geburtsort = StringHelper.GetAnonymousString(z.Geburtsort);
            z.SteuerNr = StringHelper.GetAnonymousString(z.SteuerNr);
            z.PersoenlicheIdentifikationsNr = StringHelper.GetAnonymousString(z.PersoenlicheIdentifikationsNr);
            z.RentenversNr = StringHelper.GetAnonymousString(z.RentenversNr);
            z.Arbeitgeberangaben.Firmenname = StringHelper.GetAnonymousString(z.Arbeitgeberangaben.Firmenname);
            z.Arbeitgeberangaben.FirmennameKurz = StringHelper.GetAnonymousString(z.Arbeitgeberangaben.FirmennameKurz);
            z.Arbeitgeberangaben.Anschrift.Anonymisieren();
            z.Bankverbindung.Anonymisieren();
            z.Ausweisdaten.Anonymisieren();
            // Of the job data only the staff number is masked; department and job titles keep
            // their text.
            z.Berufsangaben.Personalnummer = StringHelper.GetAnonymousString(z.Berufsangaben.Personalnummer);
            this._lVRechnerEingaben.Notizen = StringHelper.GetAnonymousString(this._lVRechnerEingaben.Notizen);
            this._anforderungsprofil.Notizen = StringHelper.GetAnonymousString(this._anforderungsprofil.Notizen);
            // Rebuilds the result texts from the masked fields.
            UpdateErgebnisse();
            // An empty property name tells listeners that every property may have changed, so this
            // one event covers all the fields written above.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// A copy for another case or role (e.g. the client taken over as partner): new FP24ID,
        /// the given case and type.
        /// </summary>
        public Erwachsener DeepCopy(Fall fall, ePersonTyp personenTyp)
        {
            // The copy still has this person's FP24ID until it is replaced below.
            Erwachsener kopie = DeepCopy();
            kopie._fall = fall;
            kopie._personenTyp = personenTyp;
            kopie._fP24ID = Guid.NewGuid().ToString();
            // The name texts follow the new type, for example " (Partner)" when the client is
            // taken over as partner.
            kopie.UpdateErgebnisse();
            return kopie;
        }

        /// <summary>
        /// Returns a copy with its own sub-objects, no case and its own subscriptions; FP24ID and
        /// type stay as in this person.
        /// </summary>
        public Erwachsener DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Erwachsener output = (Erwachsener)this.MemberwiseClone();
            // Each ?. keeps a missing part missing in the copy instead of throwing.
            output._gehaltsangaben = this._gehaltsangaben?.DeepCopy();
            output._rentenangaben = this._rentenangaben?.DeepCopy();
            output._krankenversicherung = this._krankenversicherung?.DeepCopy();
            output._krankenversicherungImRuhestand = this._krankenversicherungImRuhestand?.DeepCopy();
            output._zusatzangaben = this._zusatzangaben?.DeepCopy();
            output._kontaktdaten = this._kontaktdaten?.DeepCopy();
            output._sVAngaben = this._sVAngaben?.DeepCopy();
            output._riesterangaben = this._riesterangaben?.DeepCopy();
            output._lVRechnerEingaben = this._lVRechnerEingaben?.DeepCopy();
            output._anforderungsprofil = this._anforderungsprofil?.DeepCopy();
            output._kVLeistungen = this._kVLeistungen?.DeepCopy();
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            // This part is copied without a null check and called with false, so it must be set
            // when DeepCopy runs.
            output._versorgungsstatusEingaben = this._versorgungsstatusEingaben.DeepCopy(false);
            output._bAVAngaben = this._bAVAngaben?.DeepCopy();
            output._lohnOptimierungen = this._lohnOptimierungen?.DeepCopy();
            output._haftungsrisiken = this._haftungsrisiken?.DeepCopy();
            // The copy belongs to no case until the caller sets one, so it cannot recalculate
            // against this person's case.
            output._fall = null;
            // The copy reports to no one of the original and recalculates on its own changes.
            output.ClearEventHandlers();
            // The clone carries this person's unsubscribe action, whose lambdas detach this
            // person's handler from this person's parts; clearing it keeps Verbinde(true) below
            // from cutting this person off.
            output._trennen = null;
            // Without this reset, a copy made during a calculation would never recalculate.
            output._berechnungLaeuft = false;
            // Subscribes the copy to its own copied parts.
            output.Verbinde(true);
            return output;
        }
        // Gehaltsrechner (bAV und Lohnoptimierungen)
        private bAVAngaben _bAVAngaben = new bAVAngaben();
        /// <summary>
        /// Both salary-calculator parts are deep-copied in DeepCopy like the parts above; changes
        /// to them start no calculation.
        /// </summary>
        private LohnOptimierungen _lohnOptimierungen = new LohnOptimierungen();

        /// <summary>Angaben zur neuen betrieblichen Altersversorgung im Gehaltsrechner</summary>
        [XMLParser(0, 1, "")]
        public bAVAngaben bAVAngaben
        {
            get => this._bAVAngaben;
            set
            {
                if (Equals(value, this._bAVAngaben))
                    return;
                this._bAVAngaben = value;
                OnPropertyChanged(nameof(bAVAngaben));
            }
        }

        /// <summary>Steuer- und SV-begünstigte Gehaltsbestandteile</summary>
        [XMLParser(0, 1, "")]
        public LohnOptimierungen LohnOptimierungen
        {
            get => this._lohnOptimierungen;
            set
            {
                if (Equals(value, this._lohnOptimierungen))
                    return;
                this._lohnOptimierungen = value;
                OnPropertyChanged(nameof(LohnOptimierungen));
            }
        }

        private Finanzplaner.Rechner.PKVvsGKVEingaben _pKVvsGKVEingaben = new Finanzplaner.Rechner.PKVvsGKVEingaben();

        /// <summary>
        /// Eingaben des Vergleichs PKV gegen GKV für diese Person.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Finanzplaner.Rechner.PKVvsGKVEingaben PKVvsGKVEingaben
        {
            get => this._pKVvsGKVEingaben;
            set
            {
                if (Equals(value, this._pKVvsGKVEingaben))
                    return;
                this._pKVvsGKVEingaben = value;
                OnPropertyChanged(nameof(PKVvsGKVEingaben));
            }
        }

        private UnfallrentenRechnerEingaben _unfallrentenRechnerEingaben = new UnfallrentenRechnerEingaben();

        /// <summary>
        /// Eingaben des Unfallrenten-Rechners für diese Person.
        /// </summary>
        [XMLParser(0, 1, "")]
        public UnfallrentenRechnerEingaben UnfallrentenRechnerEingaben
        {
            get => this._unfallrentenRechnerEingaben;
            set
            {
                if (Equals(value, this._unfallrentenRechnerEingaben))
                    return;
                this._unfallrentenRechnerEingaben = value;
                OnPropertyChanged(nameof(UnfallrentenRechnerEingaben));
            }
        }

        private bool _blindOderTaubblind;

        /// <summary>
        /// Die Person ist blind oder taubblind (Merkzeichen Bl/TBl); die Günstigerprüfung gibt ihr
        /// den erhöhten Pauschbetrag für Menschen mit Behinderungen.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool BlindOderTaubblind
        {
            get => this._blindOderTaubblind;
            set
            {
                if (value == this._blindOderTaubblind)
                    return;
                this._blindOderTaubblind = value;
                // Only the result texts are refreshed; a change of this flag starts no
                // recalculation.
                UpdateErgebnisse();
                OnPropertyChanged(nameof(BlindOderTaubblind));
            }
        }

        private Haftungsrisiken _haftungsrisiken = new Haftungsrisiken();

        /// <summary>
        /// Die Risikoangaben der Finanzanalyse (Auslandsaufenthalt ausgeschlossen).
        /// </summary>
        [XMLParser(0, 1, "")]
        public Haftungsrisiken Haftungsrisiken
        {
            get => this._haftungsrisiken;
            set
            {
                if (Equals(value, this._haftungsrisiken))
                    return;
                this._haftungsrisiken = value;
                OnPropertyChanged(nameof(Haftungsrisiken));
            }
        }

        /// <summary>
        /// Rechnet die Ergebnisse der Person nach geänderten Angaben neu: Namen, Anrede und Alter,
        /// die Rentendaten (Rentenbeginn, Lebenserwartung, Ende der Berechnung:
        /// Rentenangaben.BerechneRentendaten), die Gehaltswerte der aktuellen Abrechnung (BerechneNettoGehalt), die
        /// Beitragsreihen ihrer Krankenversicherung (PKV-Beiträge bzw. GKV-Zusatzbeiträge bis zum
        /// Rentenende), wie PKVvsGKV sie für ein GKV-Szenario braucht, und die Alter in den
        /// Zahlungsströmen ihrer Einnahmen und Vorsorgen. Ohne Fall nur Namen und Alter.
        /// </summary>
        public void Berechnung()
        {
            UpdateErgebnisse();
            // Without a case there is nothing to compute against; the flag keeps a setter called
            // from inside this method from starting it again.
            if (this._fall == null || this._berechnungLaeuft)
                return;
            this._berechnungLaeuft = true;
            // The finally resets the flag even if a step throws, so later changes can recalculate
            // again.
            try
            {
                this._rentenangaben.BerechneRentendaten(this._fall);
                // The pay reads the child allowances, which the given allowance, the client's tax class and the forecast date change.
                this._fall.Kinder?.SetzteKinderFreibetraege();
                // A person with a child in the case is not childless (care surcharge), fixed; once the last such child is gone,
                // childless again. Without children the entered flag stays.
                bool kinderlos = this._fall.Kinder?.Liste.All(k => (Zuordnung == eZuordnung.Partner ? k.KindschaftsverhaeltnisPartner : k.KindschaftsverhaeltnisKunde) == eKindschaftsverhaeltnis.keins) ?? true;
                // Trace: a child appears, kinderlos is false, SetzeKinderlosAb23Fest gets false
                // and _kinderlosFest becomes true. The last child goes: kinderlos is true while
                // _kinderlosFest is still true, so true is passed once and _kinderlosFest turns
                // false. From then on nothing is passed, and the entered value stays. All on an
                // empty list and a missing Kinder both give true.
                if (!kinderlos || this._kinderlosFest)
                    this._krankenversicherung?.SetzeKinderlosAb23Fest(kinderlos);
                this._kinderlosFest = !kinderlos;
                BerechneNettoGehalt(this._fall.IstOnline);
                // Works on the whole case for this person's Zuordnung, not on this object alone.
                PKVBeitragsHelper.SetzePKVBeitraege(this._fall, Zuordnung);
                // Only entries with this person's Zuordnung are touched; those of the other adult
                // are left to that adult's own Berechnung.
                foreach (Vorsorge vorsorge in this._fall.Vorsorgen.Liste)
                    if (vorsorge.Zuordnung == Zuordnung)
                        vorsorge.SetzeAlter();
                foreach (Einnahme einnahme in this._fall.Einnahmen.Liste)
                    if (einnahme.Zuordnung == Zuordnung)
                        einnahme.OnFallChanged();
            }
            finally
            {
                this._berechnungLaeuft = false;
            }
        }

        /// <summary>
        /// Läuft gerade Berechnung; was sie an Angaben der Person selbst ändert, stößt keine neue an.
        /// </summary>
        private bool _berechnungLaeuft;

        /// <summary>
        /// Rechnet nach einer geänderten Angabe neu, wenn Person und Fall rechnen dürfen
        /// (CanCalculate; Rechner schalten es ab, solange sie eine Kopie umbauen) und die
        /// Berechnungen nicht angehalten sind (StopCalculation, etwa solange ein Fall geladen wird).
        /// </summary>
        private void Neuberechnen()
        {
            // Otherwise the names and age are still refreshed, so the texts stay current while
            // calculation is held back.
            if (this._fall != null && this._canCalculate && this._fall.CanCalculate && !this._berechnungLaeuft && !StopCalculation)
                Berechnung();
            else
                UpdateErgebnisse();
        }

        /// <summary>
        /// Meldet die Person bei den Änderungen ihrer Gehalts-, Renten- und Krankenversicherungsangaben
        /// und der Listen ihrer Brutto- und Nettobezüge an (anmelden) oder ab: jede löst Neuberechnen
        /// aus. Zuerst werden die zuletzt angemeldeten Teile abgemeldet, auch ersetzte.
        /// </summary>
        private void Verbinde(bool anmelden)
        {
            // The previous subscriptions are always detached first, even when subscribing again,
            // so a part is never subscribed twice.
            this._trennen?.Invoke();
            this._trennen = null;
            // With false the method ends here and leaves no subscription at all.
            if (!anmelden)
                return;
            Gehaltsangaben g = this._gehaltsangaben;
            // The salary object, its three special-payment objects and the current health
            // insurance report through PropertyChanged; null entries are skipped.
            foreach (ViewModelBase teil in new ViewModelBase[] { g, g?.Sonderzahlung1, g?.Sonderzahlung2, g?.Sonderzahlung3, this._krankenversicherung })
            {
                if (teil == null)
                    continue;
                teil.PropertyChanged += Teil_PropertyChanged;
                // The foreach variable is new in each pass, so each lambda detaches its own part;
                // all lambdas are gathered into one multicast delegate.
                this._trennen += () => teil.PropertyChanged -= Teil_PropertyChanged;
            }
            foreach (ViewModelBase teil in new ViewModelBase[] { this._rentenangaben, this._krankenversicherungImRuhestand })
            {
                if (teil == null)
                    continue;
                // These two report through their CalculationNeeded event rather than through
                // PropertyChanged.
                teil.CalculationNeeded += Teil_CalculationNeeded;
                this._trennen += () => teil.CalculationNeeded -= Teil_CalculationNeeded;
            }
            // Both pay lists of the current salary object; with no salary object both are null and
            // skipped.
            foreach (System.Collections.Specialized.INotifyCollectionChanged liste in new System.Collections.Specialized.INotifyCollectionChanged[] { g?.Bruttobezuege, g?.Nettobezuege })
            {
                if (liste == null)
                    continue;
                // Adding or removing pay lines recalculates; edits inside a line do not reach this
                // handler.
                liste.CollectionChanged += Teil_CalculationNeeded;
                this._trennen += () => liste.CollectionChanged -= Teil_CalculationNeeded;
            }
        }

        /// <summary>
        /// Meldet ab, was Verbinde zuletzt angemeldet hat.
        /// </summary>
        private Action _trennen;

        /// <summary>
        /// Example: when Gehaltsangaben reports "Sonderzahlung2" or "Bruttobezuege", the new object
        /// or list is subscribed and the old one dropped before the recalculation. A change inside
        /// a special payment arrives with that object as sender and only recalculates. Rewiring
        /// during the event works because the set of handlers being raised is fixed when raising
        /// starts.
        /// </summary>
        private void Teil_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A new special payment object or list of payments is wired like the first; the replaced one no longer is.
            if (sender == this._gehaltsangaben && e.PropertyName != null && (e.PropertyName.StartsWith("Sonderzahlung") || e.PropertyName.EndsWith("bezuege")))
                Verbinde(true);
            Neuberechnen();
        }

        private void Teil_CalculationNeeded(object sender, EventArgs e)
        {
            // Changes to the pension data, to the retirement insurance and to the pay lists all
            // end here.
            Neuberechnen();
        }
    }
}
