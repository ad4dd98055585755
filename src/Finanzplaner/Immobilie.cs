/*
 * Holds the inputs for one property in a client case and keeps a derived ImmobilieErgebnisse
 * object in step with them. That object holds UI visibility flags, labels, usage shares, the
 * projected sale value, the area text and the error list. Setters for Objektart,
 * Eigentumsverhaeltnis and AnteilEigennutzung all lead into UpdateStatus, which also adds or
 * clears entries in Wohnungen. Verkehrswert, Wertentwicklung, Prognosedatum and Verkaufsdatum
 * trigger a new sale-value projection. Callers use UpdateNachFallGeladen after loading a case,
 * CheckImmobilieFehler for the sidebar, GetWertZumDatum for the balance sheet and DeepCopy for
 * duplicates.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.SharedEnums;
using Finanzplaner.ViewModel;
using Finanzplaner.Common.Interfaces;
using FinanzplanerWPF.Common.Hilfsklassen;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Finanzplaner
{
    /// <summary>
    /// Each instance gets a fresh GUID string as FP24ID when it is constructed. Sidebar errors
    /// point back to it through ObjectFP24ID, and insurance links in UpdateVersicherungen also
    /// match against that string. Ergebnisse is created in the constructor and is read and written
    /// by nearly every setter, so it has to be non-null before any property is assigned.
    /// </summary>
    public sealed class Immobilie : ViewModelBaseAskDelete, IDeepCopy<Immobilie>, IVSAVorsorge, IListElement, IListObject<Wohnung>, IDocument
    {
        #region Felder
        private string _Fp24ID;
        private int _ID;
        private string _ExternalID;
        /// <summary>
        /// All seven insurance answers start at keineAngabe. They are plain stored values that no
        /// other member of this class reads.
        /// </summary>
        private eJaNeinUnbekannt _AbsichgerungHausUndGrund = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _AbsichgerungWohngebaeude = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _AbsichgerungGewaesserschaden = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _AbsichgerungPhotovoltaik = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _AbsichgerungFeuerrohbau = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _AbsichgerungBauleistung = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _AbsichgerungBauherrenTaetigkeit = eJaNeinUnbekannt.keineAngabe;
        /// <summary>
        /// Switched between fpColors.Red and fpColors.Black by TriggerPropertyChanged, depending on
        /// whether the four asset-class shares add up to 100.
        /// </summary>
        private fpColor _Farbe = fpColors.Black;
        private FinanzAnalyseNormverwendungszweck _FinanzAnalyseNormZuordnung;
        private eJaNeinUnbekannt _Altersimmobilie = eJaNeinUnbekannt.keineAngabe;
        private ImmobilieErgebnisse _Ergebnisse;
        private bool _Anonymous;
        /// <summary>
        /// Starts as null, and neither the constructor nor DeepCopy assigns it, so any reader of
        /// ZuordnungenListVermoegen must handle null.
        /// </summary>
        private IList<string> _ZuordnungenListVermoegen = null;
        private DateTime _Prognosedatum;
        private eImmobilieObjektart _Objektart;
        private eEigentumsverhaeltnis _Eigentumsverhaeltnis;
        /// <summary>
        /// The four Anteil_*_Prozent fields default to 0, 0, 0 and 100. A new object therefore
        /// passes the sum-equals-100 check in TriggerPropertyChanged.
        /// </summary>
        private double _Anteil_Nominalkapital_Prozent;
        private double _Anteil_Produktivkapital_Prozent;
        private double _Anteil_Rohstoffe_Prozent;
        private double _Anteil_intrinsische_Werte_Prozent = 100;
        private eVorsorgeart _Vorsorgeart;
        /// <summary>
        /// Working flags for TriggerPropertyChanged. ChangeIt decides whether onChangeValue fires,
        /// and ChangeItFix is set to true on every share change.
        /// </summary>
        private bool _ChangeIt = false;
        private bool _ChangeItFix = false;
        private bool _Aktiv = true;
        /// <summary>
        /// A default of 100 means fully self-used. GetNutzungsart then returns "Eigengenutzt", and
        /// UpdateStatus gives a Fremdgenutzt share of 0.
        /// </summary>
        private double _AnteilEigennutzung = 100;
        private eZuordnung _Zuordnung;
        private Anschrift _Anschrift;
        /// <summary>
        /// DateTime.MinValue stands for "not entered" on both dates. GetWertZumDatum treats an
        /// unset Erwerbsdatum as no lower bound and an unset Verkaufsdatum as no upper bound.
        /// </summary>
        private DateTime _Erwerbsdatum = DateTime.MinValue;
        private DateTime _Verkaufsdatum = DateTime.MinValue;
        private bool _VerkaufInPlanungBeruecksichtigen = true;
        private string _Beschreibung = String.Empty;
        private int _Baujahr;
        private eBaumassnahme _Baumassnahme;
        private int _JahrDerLetztenSanierung;
        private double _Wert1914;
        private double _Neubauwert;
        private eJaNeinUnbekannt _Photovoltaikanlage = eJaNeinUnbekannt.keineAngabe;
        private eImmobilieOeltank _Oeltank;
        private double _FassungsvolumenOeltank;
        private double _Grundstuecksgroesse;
        private double _Bodenrichtwert;
        private double _Wohnflaeche;
        /// <summary>
        /// The units of the property. UpdateStatus adds a first empty entry or clears the list
        /// depending on Objektart and usage. UpdateNachFallGeladen prunes it after loading.
        /// </summary>
        private FpList<Wohnung> _Wohnungen;
        private double _Bewirtschaftungskosten;
        private double _BewirtschaftungskostenSteigerung;
        private double _Instandhaltungsruecklagen;
        private double _InstandhaltungsruecklagenSteigerung;
        private double _ZulagenZuschuesse;
        /// <summary>
        /// MinValue stands for "not entered"; the value is only stored and notified here.
        /// </summary>
        private DateTime _ZahlungenBeruecksichtigenAb = DateTime.MinValue;
        private double _Mietausgaben;
        public double _Nebenkosten;
        private double _Mieteinnahmen;
        private double _MieteinnahmenSteigerung;
        private double _Abschreibung;
        private int _AbschreibungBis;
        private double _UmlagefaehigeNebenkosten;
        private double _UmlagefaehigeNebenkostenSteigerung;
        private double _NichtUmlagefaehigeNebenkosten;
        private double _NichtUmlagefaehigeNebenkostenSteigerung;
        private double _Verkehrswert;
        private double _Gebaeudewert;
        private double _Grundstueckswert;
        private double _Wertentwicklung;
        private bool _InstandhaltungsruecklageUberWEG;
        private double _Kreditlinie;
        private string _Notizen = string.Empty;
        private Dokumente _Dokumente;
        #endregion

        /// <summary>
        /// Fills the reference-type fields directly, without their setters. UpdateStatus is
        /// therefore not run, and the visibility flags keep ImmobilieErgebnisse's own defaults
        /// until Objektart, Eigentumsverhaeltnis or AnteilEigennutzung changes.
        /// </summary>
        public Immobilie()
        {
            // A new identity for every construction. DeepCopy overwrites it with the source's
            // FP24ID, so a copy keeps the original's identity.
            FP24ID = Guid.NewGuid().ToString();
            Vorsorgeart = eVorsorgeart.Immobilie;
            // Has to be assigned before any setter that writes Ergebnisse can run.
            Ergebnisse = new ImmobilieErgebnisse();
            _FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
            _Anschrift = new Anschrift();
            _Wohnungen = new FpList<Wohnung>();
            // Written to the field, so UpdateVerkaufswert does not run here.
            // Ergebnisse.Verkaufswert stays at its default until a value or date input changes.
            _Prognosedatum = DateTime.Today;
            _Dokumente = new Dokumente();
        }

        #region Allgemeine Eigenschaften
        /// <summary>
        /// Assignments raise no change notification, unlike ID.
        /// </summary>
        [XMLParser(0, 1,"")]
        public string FP24ID
        {
            get => _Fp24ID;
            set => _Fp24ID = value;
        }
        /// <summary>
        /// Die Kennung, unter der ältere Falldateien Verweise auf dieses Objekt speichern; beim
        /// Laden werden solche Verweise über sie auf die FP24ID umgestellt.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string StringId { get; set; }

        /// <summary>
        /// Raises PropertyChanged only on a real change. CheckImmobilieFehler uses it in the
        /// "Immobilie Nr." label when no description text is present.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int ID // Platz für z.B. ID aus Maklerdatenbank
        {
            get { return _ID; }
            set
            {
                if (value != _ID)
                {
                    _ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public string ExternalID // Platz für z.B. ID aus Maklerdatenbank
        {
            get { return _ExternalID; }
            set { _ExternalID = value; }
        }

        /// <summary>
        /// Decides whether i describes the same building as this object. It returns false as soon
        /// as one of these checks fails: Objektart is Keine here or differs in i; Baujahr is 0 here
        /// or differs; Oeltank differs; or Photovoltaikanlage is keineAngabe here but answered in
        /// i. A null i throws a NullReferenceException once Objektart is set, because i.Objektart
        /// is read.
        /// </summary>
        public bool IsUpdate(Immobilie i)
        {
            if (Objektart != eImmobilieObjektart.Keine)
            {
                if (Objektart != i.Objektart)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // An unset Baujahr of 0 on this object always gives false, even when i also has 0.
            if (_Baujahr != 0)
            {
                if (_Baujahr != i._Baujahr)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (_Oeltank != i._Oeltank)
            {
                return false;
            }

            // Only this object's unanswered state is checked. With this = keineAngabe and i = Ja
            // the result is false. With this = Ja and i = Nein, the check passes and the method
            // returns true.
            if (Photovoltaikanlage == eJaNeinUnbekannt.keineAngabe)
            {
                if (i.Photovoltaikanlage != eJaNeinUnbekannt.keineAngabe)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Maps AnteilEigennutzung to a text: exactly 0 gives "Fremdgenutzt" and exactly 100 gives
        /// "Eigengenutzt". Any value in between gives a mixed label built from both shares.
        /// </summary>
        public string GetNutzungsart()
        {
            if (AnteilEigennutzung == 0)
            {
                return "Fremdgenutzt";
            }
            else if (AnteilEigennutzung == 100)
            {
                return "Eigengenutzt";
            }
            // The other-use share comes from Ergebnisse.AnteilFremdgenutzt, which UpdateStatus
            // sets to 100 - AnteilEigennutzung only when Eigentumsverhaeltnis is Eigentum. For
            // AnteilEigennutzung 60 that gives 60 and 40, provided UpdateStatus has run since the
            // last change.
            return "Mischgenutzt (Eigengenutzt: " + AnteilEigennutzung.toProzentString(true) + ", Fremdgenutzt: " + Ergebnisse.AnteilFremdgenutzt.toProzentString(true) + ")";
        }
        #endregion

        #region Versicherung
        /// <summary>
        /// Absicherung Haus- und Grundbesitzerhaftpflichtversicherung
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AbsichgerungHausUndGrund { get { return _AbsichgerungHausUndGrund; } set { if (value != _AbsichgerungHausUndGrund) { _AbsichgerungHausUndGrund = value; OnPropertyChanged("AbsichgerungHausUndGrund"); } } }
        /// <summary>
        /// Absicherung Wohngebäudeversicherung
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AbsichgerungWohngebaeude { get { return _AbsichgerungWohngebaeude; } set { if (value != _AbsichgerungWohngebaeude) { _AbsichgerungWohngebaeude = value; OnPropertyChanged("AbsichgerungWohngebaeude"); } } }
        /// <summary>
        /// Absicherung Gewässerschadenhaftpflicht
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AbsichgerungGewaesserschaden { get { return _AbsichgerungGewaesserschaden; } set { if (value != _AbsichgerungGewaesserschaden) { _AbsichgerungGewaesserschaden = value; OnPropertyChanged("AbsichgerungGewaesserschaden"); } } }
        /// <summary>
        /// Absicherung Photovoltaikversicherung
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AbsichgerungPhotovoltaik { get { return _AbsichgerungPhotovoltaik; } set { if (value != _AbsichgerungPhotovoltaik) { _AbsichgerungPhotovoltaik = value; OnPropertyChanged("AbsichgerungPhotovoltaik"); } } }
        /// <summary>
        /// Absicherung Feuerrohbauversicherung
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AbsichgerungFeuerrohbau { get { return _AbsichgerungFeuerrohbau; } set { if (value != _AbsichgerungFeuerrohbau) { _AbsichgerungFeuerrohbau = value; OnPropertyChanged("AbsichgerungFeuerrohbau"); } } }
        /// <summary>
        /// Absicherung Bauleistungs- und Montageversicherung
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AbsichgerungBauleistung { get { return _AbsichgerungBauleistung; } set { if (value != _AbsichgerungBauleistung) { _AbsichgerungBauleistung = value; OnPropertyChanged("AbsichgerungBauleistung"); } } }
        /// <summary>
        /// Absicherung Bauherren-Haftpflichtversicherung
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AbsichgerungBauherrenTaetigkeit { get { return _AbsichgerungBauherrenTaetigkeit; } set { if (value != _AbsichgerungBauherrenTaetigkeit) { _AbsichgerungBauherrenTaetigkeit = value; OnPropertyChanged("AbsichgerungBauherrenTaetigkeit"); } } }
        #endregion

        #region Einordnung
        /// <summary>
        /// Assigned by TriggerPropertyChanged; setting it raises PropertyChanged only when the
        /// colour actually changes.
        /// </summary>
        public fpColor Farbe { get { return _Farbe; } set { if (value != _Farbe) { _Farbe = value; OnPropertyChanged("Farbe"); } } }
        [XMLParser(0, 1, "")]
        public FinanzAnalyseNormverwendungszweck FinanzAnalyseNormZuordnung { get => _FinanzAnalyseNormZuordnung; set { if (value != _FinanzAnalyseNormZuordnung) { _FinanzAnalyseNormZuordnung = value; } } }
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt Altersimmobilie { get { return _Altersimmobilie; } set { if (value != _Altersimmobilie) { _Altersimmobilie = value; OnPropertyChanged("Altersimmobilie"); } } }
        #endregion

        #region JSON
        /// <summary>
        /// Replaced as a whole by DeepCopy and by deserialization. Setters write into whatever
        /// instance is current, so a replaced Ergebnisse loses no later updates.
        /// </summary>
        [JsonProperty]
        public ImmobilieErgebnisse Ergebnisse { get => _Ergebnisse; set => _Ergebnisse = value; }
        /// <summary>
        /// Anonymous ist verkürzt und nur ein Merker, damit die Immobilie im Anschreiben nicht angezeigt wird
        /// </summary>
        public bool Anonymous
        {
            get { return _Anonymous; }
            // Only a real change is forwarded to Anschrift.Anonymous. Beschreibung reads this flag
            // to mask its getter and to block its setter.
            set
            {
                if (_Anonymous != value)
                {
                    _Anonymous = value;
                    Anschrift.Anonymous = value;
                }
            }
        }
        /// <summary>
        /// A plain pass-through with no notification.
        /// </summary>
        public IList<string> ZuordnungenListVermoegen { get { return _ZuordnungenListVermoegen; } set { _ZuordnungenListVermoegen = value; } }
        [JsonProperty]
        public DateTime Prognosedatum { get { return _Prognosedatum; } set { if (_Prognosedatum != value) { _Prognosedatum = value; UpdateVerkaufswert(); } } }

        /// <summary>
        /// Builds the sidebar error and warning list for this property, stores it in
        /// Ergebnisse.FehlerListe and returns it. Every entry carries this FP24ID and the view name
        /// "Immobilie", so the sidebar can navigate back to the object.
        /// </summary>
        public List<SidebarItemFehler> CheckImmobilieFehler()
        {
            var fehlerListe = new List<SidebarItemFehler>();
            // An inactive property still overwrites Ergebnisse.FehlerListe, with an empty list, so
            // messages from an earlier check do not remain.
            if (!Aktiv)
            {
                this.Ergebnisse.FehlerListe = fehlerListe;
                return fehlerListe;
            }

            // The default label uses the numeric ID. It is replaced by the computed long
            // description whenever that text is non-empty, for example "Immobilie (<Objektart
            // text> in <address>)".
            string s = "Immobilie Nr. " + _ID.ToString();
            var View = "Immobilie";
            if (!string.IsNullOrEmpty(BeschreibungLangInklAdresse))
            {
                if (BeschreibungLangInklAdresse.Length > 0)
                {
                    s = "Immobilie (" + BeschreibungLangInklAdresse + ")";
                }
            }
            // Missing Objektart is always an error, whatever the ownership.
            if (Objektart == eImmobilieObjektart.Keine)
            {
                AddFehlerAlsObjekt(eSidebarEintrag.Fehler, "Immobilien", 1, "Sie haben bei der " + s + " noch keine Immobilienart festgelegt!");
            }
            // Baujahr and the renovation year are only required for owned buildings. Plots and
            // Objektart Keine are skipped because isGebaeude returns false for them.
            if (isGebaeude() && Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
            {
                if (Baujahr == 0)
                {
                    AddFehlerAlsObjekt(eSidebarEintrag.Fehler, "Immobilien", 1, "Sie haben bei der " + s + " ist noch kein Baujahr erfasst!");
                }
                if (JahrDerLetztenSanierung == 0)
                {
                    AddFehlerAlsObjekt(eSidebarEintrag.Fehler, "Immobilien", 1, "Sie haben bei der " + s + " noch kein Jahr der letzten Sanierung erfasst!");
                }
            }
            // The rent warning depends on Ergebnisse.AnteilFremdgenutzt. For an owned property
            // that is 100 - AnteilEigennutzung, so with AnteilEigennutzung 70 and Mieteinnahmen 0
            // the warning appears.
            if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
            {
                if (Ergebnisse.AnteilFremdgenutzt > 0 && Mieteinnahmen == 0)
                {
                    AddFehlerAlsObjekt(eSidebarEintrag.Warnung, "Immobilien", 1, "Sie haben bei der vermieteten " + s + " noch keine Mieteinnahmen erfasst!");
                }
            }

            if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
            {
                if (isGebaeude())
                {
                    // For owned buildings, an unanswered Oeltank is an error. A tank that exists
                    // but has FassungsvolumenOeltank 0 is only a warning.
                    if (_Oeltank == eImmobilieOeltank.keineAngabe)
                    {
                        AddFehlerAlsObjekt(eSidebarEintrag.Fehler, "Immobilien", 1, "Sie haben bei der " + s + " noch nicht festgelegt, ob ein Öltank vorhanden ist!");
                    }
                    if (Oeltankvorhanden() && FassungsvolumenOeltank == 0)
                    {
                        AddFehlerAlsObjekt(eSidebarEintrag.Warnung, "Immobilien", 1, "Sie haben bei der " + s + " noch keine Fassungsvolumen für den Öltank erfasst!");
                    }
                }
                // Verkehrswert 0 counts as missing only once an Objektart is chosen, so a fresh,
                // untyped object shows only the Objektart error.
                if (Verkehrswert == 0 && Objektart != eImmobilieObjektart.Keine)
                {
                    AddFehlerAlsObjekt(eSidebarEintrag.Fehler, "Immobilien", 1, "Sie haben bei der " + s + " ist noch kein Verkehrswert erfasst!\r\nDer Wert wird im Rahmen der Privatbilanz benötigt.");
                }
            }


            // Sorted with SidebarItemFehler's own ordering before it is stored and returned.
            fehlerListe.Sort();
            this.Ergebnisse.FehlerListe = fehlerListe;
            return fehlerListe;

            // A local function that captures fehlerListe, View and this. Each call appends one
            // entry, and no duplicate check is made.
            void AddFehlerAlsObjekt(eSidebarEintrag typ, string SidebarElement, int Tab, string Text)
            {
                SidebarItemFehler fehler = new SidebarItemFehler()
                {
                    Typ = typ,
                    SidebarElement = SidebarElement,
                    Tab = Tab,
                    Text = Text,
                    View = View,
                    ObjectFP24ID = this.FP24ID
                };
                fehlerListe.Add(fehler);
            }
        }

        /// <summary>
        /// Immobilieart
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eImmobilieObjektart Objektart
        {
            get { return _Objektart; }
            // Keeps Objektart and Eigentumsverhaeltnis consistent. A Mietwohnung cannot be owned
            // and an Eigentumswohnung cannot be rented, so the ownership is flipped to match.
            set
            {
                if (value != _Objektart)
                {
                    _Objektart = value;
                    OnPropertyChanged("Objektart");
                    // The ownership is written to its backing field, not through the property. The
                    // Eigentumsverhaeltnis setter's visibility updates and its PropertyChanged
                    // therefore do not run on this path; only UpdateStatus below recomputes its
                    // share of the flags.
                    if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum && Objektart == eImmobilieObjektart.Mietwohnung)
                    {
                        _Eigentumsverhaeltnis = eEigentumsverhaeltnis.Miete;
                    }
                    if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Miete && Objektart == eImmobilieObjektart.Eigentumswohnung)
                    {
                        _Eigentumsverhaeltnis = eEigentumsverhaeltnis.Eigentum;
                    }
                    // Runs after the possible ownership change, so the visibility flags and
                    // Wohnungen reflect both new values.
                    UpdateStatus();
                }
            }
        }
        /// <summary>
        /// Objektart
        /// </summary>
        [XMLParser(0, 1, "")]
        public eEigentumsverhaeltnis Eigentumsverhaeltnis
        {
            get { return _Eigentumsverhaeltnis; }
            // On a real change, sets the three top-level visibility flags. It then coerces
            // Objektart: Eigentum with Mietwohnung becomes Eigentumswohnung, and Miete with
            // Eigentumswohnung becomes Mietwohnung. Finally it runs UpdateStatus.
            set
            {
                if (value != _Eigentumsverhaeltnis)
                {
                    _Eigentumsverhaeltnis = value;
                    OnPropertyChanged("Eigentumsverhaeltnis");
                    if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
                    {
                        Ergebnisse.ZeigeVerkehrswert = eVisibility.Visible;
                        Ergebnisse.ZeigeEingabenEigentum = eVisibility.Visible;
                        Ergebnisse.ZeigeEingabenMietobjekt = eVisibility.Collapsed;
                    }
                    else if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Miete)
                    {
                        Ergebnisse.ZeigeVerkehrswert = eVisibility.Collapsed;
                        Ergebnisse.ZeigeEingabenEigentum = eVisibility.Collapsed;
                        Ergebnisse.ZeigeEingabenMietobjekt = eVisibility.Visible;
                    }
                    else
                    {
                        // Any ownership value other than Eigentum and Miete hides all three input
                        // areas.
                        Ergebnisse.ZeigeVerkehrswert = eVisibility.Collapsed;
                        Ergebnisse.ZeigeEingabenEigentum = eVisibility.Collapsed;
                        Ergebnisse.ZeigeEingabenMietobjekt = eVisibility.Collapsed;

                    }
                    if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum && Objektart == eImmobilieObjektart.Mietwohnung)
                    {
                        // Written to the backing field, so no Objektart notification is raised;
                        // the later UpdateStatus call uses the corrected value.
                        _Objektart = eImmobilieObjektart.Eigentumswohnung;
                    }
                    if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Miete && Objektart == eImmobilieObjektart.Eigentumswohnung)
                    {
                        _Objektart = eImmobilieObjektart.Mietwohnung;
                    }
                    UpdateStatus();
                }
            }
        }

        /// <summary>
        /// Tidies Wohnungen after a case has been loaded. Plots lose all units. With more than one
        /// unit, units that have both Wohnflaeche 0 and Neuwert_des_Hausrats 0 are removed. Rented
        /// objects, and owned objects other than Mehrfamilienhaus, are then cut down to their first
        /// unit.
        /// </summary>
        public void UpdateNachFallGeladen()
        {
            if (Objektart == eImmobilieObjektart.Grundstueck && _Wohnungen.Count > 0)
            {
                _Wohnungen.Clear();
            }
            // The empty-unit pruning only runs with two or more units, so a single empty unit
            // survives. The loop runs from the end so that RemoveAt does not shift entries still
            // to be checked.
            if (_Wohnungen.Count > 1)
            {
                for (int i = _Wohnungen.Count - 1; i >= 0; i--)
                {
                    var wohnung = _Wohnungen[i];
                    if (wohnung.Wohnflaeche == 0d)
                    {
                        if (wohnung.Neuwert_des_Hausrats == 0d)
                        {
                            _Wohnungen.RemoveAt(i);
                        }
                    }
                }
            }
            // Example: an owned Eigentumswohnung loaded with three units, the second of them
            // empty. Pruning leaves two units, and this step then removes the last one, leaving
            // only the first. Ownership values other than Miete and Eigentum skip the trimming.
            if (_Wohnungen.Count > 1)
            {
                if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Miete|| (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum && (Objektart != eImmobilieObjektart.Mehrfamilienhaus))) {
                    // Removes from the end, so the first unit, which usually holds the user's main
                    // entry, is the one kept.
                    while (_Wohnungen.Count > 1)
                    {
                        _Wohnungen.RemoveAt(_Wohnungen.Count - 1);
                    }
                }
            }

        }

        /// <summary>
        /// Recomputes the visibility flags, the usage shares and the Typ label in Ergebnisse from
        /// Objektart, Eigentumsverhaeltnis and AnteilEigennutzung. It also changes data: depending
        /// on the case it clears Wohnungen or adds a first empty Wohnung, so calling it can discard
        /// entered units.
        /// </summary>
        private void UpdateStatus()
        {
            // The owner-occupied input area applies to owned buildings and the plot area to owned
            // plots. Rented objects, and owned objects with Objektart Keine, get neither.
            if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
            {
                if (isGebaeude())
                {
                    Ergebnisse.ZeigeEingabenEigenesWohneigentum = eVisibility.Visible;
                    Ergebnisse.ZeigeEingabenEigenesGrundstueck = eVisibility.Collapsed;
                }
                else if (Objektart == eImmobilieObjektart.Grundstueck)
                {
                    Ergebnisse.ZeigeEingabenEigenesWohneigentum = eVisibility.Collapsed;
                    Ergebnisse.ZeigeEingabenEigenesGrundstueck = eVisibility.Visible;
                }
                else
                {
                    Ergebnisse.ZeigeEingabenEigenesWohneigentum = eVisibility.Collapsed;
                    Ergebnisse.ZeigeEingabenEigenesGrundstueck = eVisibility.Collapsed;
                }
            }
            else
            {
                Ergebnisse.ZeigeEingabenEigenesWohneigentum = eVisibility.Collapsed;
                Ergebnisse.ZeigeEingabenEigenesGrundstueck = eVisibility.Collapsed;
            }
            // The norm assignment is shown only for owned objects that have a type.
            if (Objektart != eImmobilieObjektart.Keine && Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
            {
                Ergebnisse.ZeigeFinanzAnalyseNormZuordnung = eVisibility.Visible;
            }
            else
            {
                Ergebnisse.ZeigeFinanzAnalyseNormZuordnung = eVisibility.Collapsed;
            }
            // isGebaeude also writes Ergebnisse.IstGebaeude as a side effect, so this check keeps
            // that flag current.
            if (isGebaeude() && Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
            {
                Ergebnisse.ZeigeBaumassnahmen = eVisibility.Visible;
            }
            else
            {
                Ergebnisse.ZeigeBaumassnahmen = eVisibility.Collapsed;
            }
            // The building-value input is hidden for flats, plots and Keine, and shown for every
            // other Objektart.
            if (Objektart == eImmobilieObjektart.Eigentumswohnung || Objektart == eImmobilieObjektart.Mietwohnung || Objektart == eImmobilieObjektart.Grundstueck || Objektart == eImmobilieObjektart.Keine)
            {
                Ergebnisse.ZeigeEingabeGebaudewert = eVisibility.Collapsed;
            }
            else
            {
                Ergebnisse.ZeigeEingabeGebaudewert = eVisibility.Visible;
            }
            // Types without living space lose all their units here, not just the visibility. A
            // Gewerbeeinheit still shows the residential-building inputs.
            if (Objektart == eImmobilieObjektart.Keine || Objektart == eImmobilieObjektart.Grundstueck || Objektart == eImmobilieObjektart.Gewerbeeinheit)
            {
                Ergebnisse.ZeigeWohnflaeche = eVisibility.Collapsed;
                Ergebnisse.ZeigeEingabenWohngebaude = eVisibility.Collapsed;
                if (Objektart == eImmobilieObjektart.Gewerbeeinheit)
                {
                    Ergebnisse.ZeigeEingabenWohngebaude = eVisibility.Visible;
                }
                Ergebnisse.ZeigeAnzahlWohnungen = eVisibility.Collapsed;
                Ergebnisse.ZeigeWohnungen = eVisibility.Collapsed;
                _Wohnungen.Clear();
            }
            else
            {
                Ergebnisse.ZeigeWohnflaeche = eVisibility.Visible;
                Ergebnisse.ZeigeEingabenWohngebaude = eVisibility.Visible;
                // Single-unit types never show a unit count. They keep one unit while the object
                // is rented or partly self-used, and clear the list when an owned object is set to
                // 0 % self-use.
                if (Objektart == eImmobilieObjektart.Eigentumswohnung || Objektart == eImmobilieObjektart.Mietwohnung || Objektart == eImmobilieObjektart.Einfamilienhaus)
                {
                    Ergebnisse.ZeigeAnzahlWohnungen = eVisibility.Collapsed;
                    if ((Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum && AnteilEigennutzung > 0) || Eigentumsverhaeltnis == eEigentumsverhaeltnis.Miete)
                    {
                        Ergebnisse.ZeigeWohnungen = eVisibility.Visible;
                        if (_Wohnungen.Count == 0)
                        {
                            // AddItem(null) delegates to WohnungenListObjectHelper to create a
                            // default unit. This only happens while the list is empty, so repeated
                            // calls do not stack up units.
                            AddItem(null);
                        }
                    }
                    else
                    {
                        Ergebnisse.ZeigeWohnungen = eVisibility.Collapsed;
                        _Wohnungen.Clear();
                    }
                }
                else
                {
                    // Multi-unit types follow the same rule as single-unit types but also show the
                    // unit count. Example: an owned Mehrfamilienhaus changed to AnteilEigennutzung
                    // 0 clears every unit.
                    if ((Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum && AnteilEigennutzung > 0) || Eigentumsverhaeltnis == eEigentumsverhaeltnis.Miete)
                    {
                        if (_Wohnungen.Count == 0)
                        {
                            AddItem(null);
                        }
                        Ergebnisse.ZeigeWohnungen = eVisibility.Visible;
                        Ergebnisse.ZeigeAnzahlWohnungen = eVisibility.Visible;
                    }
                    else
                    {
                        _Wohnungen.Clear();
                        Ergebnisse.ZeigeWohnungen = eVisibility.Collapsed;
                        Ergebnisse.ZeigeAnzahlWohnungen = eVisibility.Collapsed;
                    }
                }
            }

            // A rented object counts as fully self-used, whatever AnteilEigennutzung holds.
            if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Miete)
            {
                Ergebnisse.AnteilEigengenutzt = 100;
                Ergebnisse.AnteilFremdgenutzt = 0;
                Ergebnisse.Typ = "eigengenutzte Immobilie";
            }
            else if (Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
            {

                // Exactly 100 or exactly 0 selects a single input area; anything in between shows
                // both. For example, 62.5 gives the Typ "eigengenutzte Immobilie zu 62.5 %", with
                // the decimal separator taken from the current culture.
                if (AnteilEigennutzung == 100)
                {
                    Ergebnisse.ZeigeEingabenEigengenutzteImmobilie = eVisibility.Visible;
                    Ergebnisse.ZeigeEingabenFremdgenutzteImmobilie = eVisibility.Collapsed;
                    Ergebnisse.Typ = "eigengenutzte Immobilie";
                }
                else if (AnteilEigennutzung == 0)
                {
                    Ergebnisse.ZeigeEingabenEigengenutzteImmobilie = eVisibility.Collapsed;
                    Ergebnisse.ZeigeEingabenFremdgenutzteImmobilie = eVisibility.Visible;
                    Ergebnisse.Typ = "fremdgenutzte Immobilie";
                }
                else
                {
                    Ergebnisse.ZeigeEingabenEigengenutzteImmobilie = eVisibility.Visible;
                    Ergebnisse.ZeigeEingabenFremdgenutzteImmobilie = eVisibility.Visible;

                    Ergebnisse.Typ = "eigengenutzte Immobilie zu " + AnteilEigennutzung.ToString("0.##") + " %";
                }

                // These shares feed GetNutzungsart, CheckImmobilieFehler and isVermietet. For
                // AnteilEigennutzung 75 they become 75 and 25.
                Ergebnisse.AnteilEigengenutzt = AnteilEigennutzung;
                Ergebnisse.AnteilFremdgenutzt = 100d - AnteilEigennutzung;
            }
            else
            {
                // Ownership values other than Miete and Eigentum are treated like a rented object.
                // The owner-occupied and other-use visibility flags are left as they were.
                Ergebnisse.AnteilEigengenutzt = 100;
                Ergebnisse.AnteilFremdgenutzt = 0;
                Ergebnisse.Typ = "eigengenutzte Immobilie";
            }
        }
        /// <summary>
        /// Projects Verkehrswert to Verkaufsdatum with compound growth over the years AlterErgebnis
        /// gives between Prognosedatum and Verkaufsdatum. The result goes to
        /// Ergebnisse.Verkaufswert. It runs on changes of Verkehrswert, Wertentwicklung,
        /// Prognosedatum and of a set Verkaufsdatum.
        /// </summary>
        private void UpdateVerkaufswert()
        {
            var verkaufsdatum = AlterErgebnis.Erstelle(_Prognosedatum, _Verkaufsdatum, true);
            var verkaufswert = Verkehrswert;
            // A positive rate compounds upward. Example: 300,000 at 2 % over 10 years gives
            // 300,000 × 1.02^10 ≈ 365,698.
            if(Wertentwicklung>0) {
                verkaufswert = Verkehrswert*Math.Pow(1+(Wertentwicklung*0.01), verkaufsdatum.Jahre);
            }
            else {
                // A negative rate divides by the compounded absolute rate instead of multiplying
                // by (1 - rate). Example: 300,000 at -2 % over 10 years gives 300,000 / 1.02^10 ≈
                // 246,104. A rate of 0 gives p = 1, so the value stays at Verkehrswert.
                var p = Math.Pow(1+(Math.Abs(Wertentwicklung)*0.01), verkaufsdatum.Jahre);
                if(p!=0d) {
                    verkaufswert = Verkehrswert / p;
                }
            }
            Ergebnisse.Verkaufswert = verkaufswert;
        }
        #endregion

        #region PrivatBilanz

        /// <summary>
        /// Builds a new Immobilie by assigning backing fields directly, so no setter logic,
        /// UpdateStatus or notification runs on the copy. Anschrift, Farbe, Wohnungen, Ergebnisse
        /// and Dokumente are duplicated through their own DeepCopy. Members left out of the
        /// initializer, such as ExternalID, StringId, ZuordnungenListVermoegen and the ChangeIt
        /// flags, keep the constructor's values.
        /// </summary>
        public Immobilie DeepCopy()
        {
            // The constructor runs first and creates fresh sub-objects and a new GUID; the
            // initializer then replaces them with the source's values and FP24ID. Because
            // _Anschrift is set as a field, the copy does not subscribe AnschriftChanged to its
            // address.
            Immobilie item = new Immobilie
            {
                FP24ID = this.FP24ID,
                _Anonymous = this._Anonymous,
                _Abschreibung = this._Abschreibung,
                _AbschreibungBis = this._AbschreibungBis,
                _Bewirtschaftungskosten = this._Bewirtschaftungskosten,
                _BewirtschaftungskostenSteigerung = this._BewirtschaftungskostenSteigerung,
                _Aktiv = this._Aktiv,
                _Anschrift = this._Anschrift.DeepCopy(),
                _Anteil_intrinsische_Werte_Prozent = this._Anteil_intrinsische_Werte_Prozent,
                _Anteil_Nominalkapital_Prozent = this._Anteil_Nominalkapital_Prozent,
                _Anteil_Produktivkapital_Prozent = this._Anteil_Produktivkapital_Prozent,
                _Anteil_Rohstoffe_Prozent = this._Anteil_Rohstoffe_Prozent,
                _AnteilEigennutzung = this._AnteilEigennutzung,
                _Baujahr = this._Baujahr,
                _Beschreibung = this._Beschreibung,
                _Erwerbsdatum = this._Erwerbsdatum,
                _Verkaufsdatum = this._Verkaufsdatum,
                _VerkaufInPlanungBeruecksichtigen = this._VerkaufInPlanungBeruecksichtigen,
                _Eigentumsverhaeltnis = this._Eigentumsverhaeltnis,
                _Farbe = this._Farbe.DeepCopy(),
                _FassungsvolumenOeltank = this._FassungsvolumenOeltank,
                _Grundstuecksgroesse = this._Grundstuecksgroesse,
                _Bodenrichtwert = this._Bodenrichtwert,
                _Gebaeudewert = this._Gebaeudewert,
                _ID = this._ID,
                _Instandhaltungsruecklagen = this._Instandhaltungsruecklagen,
                _InstandhaltungsruecklagenSteigerung = this._InstandhaltungsruecklagenSteigerung,
                _JahrDerLetztenSanierung = this._JahrDerLetztenSanierung,
                _Mieteinnahmen = this._Mieteinnahmen,
                _MieteinnahmenSteigerung = this._MieteinnahmenSteigerung,
                _ZahlungenBeruecksichtigenAb = this._ZahlungenBeruecksichtigenAb,
                _NichtUmlagefaehigeNebenkosten = this._NichtUmlagefaehigeNebenkosten,
                _NichtUmlagefaehigeNebenkostenSteigerung = this._NichtUmlagefaehigeNebenkostenSteigerung,
                _UmlagefaehigeNebenkosten = this._UmlagefaehigeNebenkosten,
                _UmlagefaehigeNebenkostenSteigerung = this._UmlagefaehigeNebenkostenSteigerung,
                _Objektart = this._Objektart,
                _Oeltank = this._Oeltank,
                _Photovoltaikanlage = this._Photovoltaikanlage,
                _Verkehrswert = this._Verkehrswert,
                _Vorsorgeart = this._Vorsorgeart,
                _Wert1914 = this._Wert1914,
                _Wertentwicklung = this._Wertentwicklung,
                _ZulagenZuschuesse = this._ZulagenZuschuesse,
                _Zuordnung = this._Zuordnung,
                _FinanzAnalyseNormZuordnung = this._FinanzAnalyseNormZuordnung,
                _Mietausgaben = this._Mietausgaben,
                _Nebenkosten = this._Nebenkosten,
                _Baumassnahme = this._Baumassnahme,
                _Grundstueckswert = this._Grundstueckswert,
                _InstandhaltungsruecklageUberWEG = this._InstandhaltungsruecklageUberWEG,
                _Altersimmobilie = this._Altersimmobilie,
                _Wohnungen = this._Wohnungen.DeepCopy(),
                Ergebnisse = this.Ergebnisse.DeepCopy(),
                _AbsichgerungBauherrenTaetigkeit = this._AbsichgerungBauherrenTaetigkeit,
                _AbsichgerungBauleistung = this._AbsichgerungBauleistung,
                _AbsichgerungFeuerrohbau = this._AbsichgerungFeuerrohbau,
                _AbsichgerungGewaesserschaden = this._AbsichgerungGewaesserschaden,
                _AbsichgerungHausUndGrund = this._AbsichgerungHausUndGrund,
                _AbsichgerungPhotovoltaik = this._AbsichgerungPhotovoltaik,
                _AbsichgerungWohngebaeude = this._AbsichgerungWohngebaeude,
                _Notizen = _Notizen,
                _Kreditlinie = Kreditlinie,
                _Neubauwert = Neubauwert,
                _Wohnflaeche = Wohnflaeche,
                _Prognosedatum = _Prognosedatum,
                _Dokumente = _Dokumente.DeepCopy(),
            };
            return item;
        }

        /// <summary>
        /// Returns the balance-sheet entry for this property on datum. It is filled only if the
        /// property is active, Verkehrswert is not negative, and datum lies in [Erwerbsdatum,
        /// Verkaufsdatum), where an unset date removes that bound. Otherwise the freshly created,
        /// unfilled PrivatBilanzEintrag is returned.
        /// </summary>
        public PrivatBilanzEintrag GetWertZumDatum(DateTime prognosedatum, DateTime datum)
        {
            var ergebnis = new PrivatBilanzEintrag();
            if (Aktiv == true)
            {
                if (Verkehrswert >= 0)
                {
                    // The acquisition day counts as owned, and the sale day itself already counts
                    // as sold.
                    if (datum >= _Erwerbsdatum || _Erwerbsdatum.IsMinValue())
                    {
                        if (datum < _Verkaufsdatum || _Verkaufsdatum.IsMinValue())
                        {
                            // The label is built from the usage type, the Objektart text, an
                            // optional description and an optional address, separated by "; ".
                            string s = Ergebnisse.Typ + "; " + ImmobilieObjektartConverter.Convert(Objektart);
                            if (!string.IsNullOrEmpty(_Beschreibung))
                            {
                                s = s + "; " + _Beschreibung;
                            }
                            if (!string.IsNullOrEmpty(_Anschrift.Ergebnisse.Adresse))
                            {
                                s = s + "; " + _Anschrift.Ergebnisse.Adresse;
                            }
                            var wert = _Verkehrswert;
                            // The projection starts at prognosedatum, not at Erwerbsdatum.
                            // Example: Verkehrswert 400,000 with Wertentwicklung 3 and 5 years
                            // gives 400,000 × 1.03^5 ≈ 463,710; with -3 it gives about 345,044.
                            if (Wertentwicklung != 0)
                            {
                                var p = AlterErgebnis.Erstelle(prognosedatum, datum, true);
                                s = s + "; Wert " + Verkehrswert.toEuroString(eStringFormatZero.value, false) + "; " + Wertentwicklung.toProzentString(true) + " Wertentwicklung p. a.";
                                if(Wertentwicklung>0) {
                                    wert = _Verkehrswert*Math.Pow((1+Wertentwicklung*0.01),p.Jahre);
                                } else {
                                    wert = _Verkehrswert/Math.Pow((1+Math.Abs(Wertentwicklung)*0.01),p.Jahre);
                                }
                            }
                            // Long labels are cut to their first 200 characters and "..." is
                            // appended, so the result is at most 203 characters.
                            if (!string.IsNullOrEmpty(s) && s.Length > 200)
                            {
                                s = s.Substring(0, 200) + "...";
                            }
                            ergebnis.Bezeichnung = s;
                            ergebnis.WertInEuro = wert;
                        }
                    }
                }
            }
            return ergebnis;
        }
        #endregion

        #region VSA
        /// <summary>
        /// Offers exactly one choice, the Immobilie provision type. Together with
        /// VorsorgeartEditingEnabled returning false, this keeps the type fixed in the shared
        /// provision UI.
        /// </summary>
        public IEnumerable<string> EnumItemsVorsorgen => new List<string>() { VorsorgeartConverter.Convert(eVorsorgeart.Immobilie) };
        public bool VorsorgeartEditingEnabled { get => false; }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Anteil_Nominalkapital_Prozent { get { return _Anteil_Nominalkapital_Prozent; } set { if (_Anteil_Nominalkapital_Prozent != value) { _Anteil_Nominalkapital_Prozent = value; TriggerPropertyChanged(); OnPropertyChanged("Anteil_Nominalkapital_Prozent"); } } }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Anteil_Produktivkapital_Prozent { get { return _Anteil_Produktivkapital_Prozent; } set { if (_Anteil_Produktivkapital_Prozent != value) { _Anteil_Produktivkapital_Prozent = value; TriggerPropertyChanged(); OnPropertyChanged("Anteil_Produktivkapital_Prozent"); } } }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Anteil_Rohstoffe_Prozent { get { return _Anteil_Rohstoffe_Prozent; } set { if (_Anteil_Rohstoffe_Prozent != value) { _Anteil_Rohstoffe_Prozent = value; TriggerPropertyChanged(); OnPropertyChanged("Anteil_Rohstoffe_Prozent"); } } }
        [XMLParser(0, 1, "")]
        public double Anteil_intrinsische_Werte_Prozent { get { return _Anteil_intrinsische_Werte_Prozent; } set { if (_Anteil_intrinsische_Werte_Prozent != value) { _Anteil_intrinsische_Werte_Prozent = value; TriggerPropertyChanged(); OnPropertyChanged("Anteil_intrinsische_Werte_Prozent"); } } }
        /// <summary>
        /// An empty property name tells WPF bindings that all properties of the object changed.
        /// </summary>
        public eVorsorgeart Vorsorgeart { get { return _Vorsorgeart; } set { if (_Vorsorgeart != value) { _Vorsorgeart = value; OnPropertyChanged(""); } } }
        /// <summary>
        /// An alias for Verkehrswert under the provision interface. Setting it goes through the
        /// Verkehrswert setter, which already raises both notifications, so they are raised a
        /// second time here.
        /// </summary>
        public double Rueckkaufswert { get => Verkehrswert; set { if (Verkehrswert != value) { Verkehrswert = value; OnPropertyChanged("Rueckkaufswert"); OnPropertyChanged("Verkehrswert"); } } }

        /// <summary>
        /// Runs after any asset-class share changes. If the four shares do not add up to exactly
        /// 100, both colours are set to red, otherwise to black. It then decides through ChangeIt
        /// whether onChangeValue fires. Example: the defaults 0 + 0 + 100 + 0 give black; raising
        /// Nominalkapital to 20 gives 120 and red.
        /// </summary>
        private void TriggerPropertyChanged()
        {
            // Compares doubles exactly, so 33.3 + 33.3 + 33.4 + 0 only passes if the
            // floating-point sum comes out at exactly 100.
            if (_Anteil_Nominalkapital_Prozent + _Anteil_Produktivkapital_Prozent + _Anteil_intrinsische_Werte_Prozent + _Anteil_Rohstoffe_Prozent != 100)
            {
                Farbe = fpColors.Red;
                Ergebnisse.Farbe = fpColors.Red;
            }
            else
            {
                Farbe = fpColors.Black;
                Ergebnisse.Farbe = fpColors.Black;
            }
            ChangeItFix = true;
            // ChangeIt is raised when the red channel of Ergebnisse.Farbe is 255 and lowered when
            // it is 0; any other value keeps its previous state.
            if (Ergebnisse.Farbe.R == 255)
            {
                ChangeIt = true;
            }
            if (onChangeValue != null)
            {
                // The event fires before ChangeIt can be lowered. If the red channel was 255 on
                // the previous call and is 0 now, listeners are still notified once, and then the
                // flag is cleared.
                if (ChangeIt == true)
                {
                    onChangeValue();
                }
            }
            if (Ergebnisse.Farbe.R == 0)
            {
                ChangeIt = false;
            }
            OnPropertyChanged("Farbe");
            OnPropertyChanged("Ergebnisse");
        }

        /// <summary>
        /// Raised from TriggerPropertyChanged while ChangeIt is true. Subscribers are checked for
        /// null before the call.
        /// </summary>
        public event ColorChanged onChangeValue;

        public bool ChangeIt { get => _ChangeIt; set => _ChangeIt = value; }
        public bool ChangeItFix { get => _ChangeItFix; set => _ChangeItFix = value; }
        #endregion

        #region Definition
        /// <summary>
        /// Bei aktiv = false machen wir nichts
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public bool Aktiv { get { return _Aktiv; } set { if (value != _Aktiv) { _Aktiv = value; OnPropertyChanged("Aktiv"); } } }
        /// <summary>
        /// Checked by MinMaxHelper.CheckMinMax with 100 as its upper argument before the
        /// comparison. A real change reruns UpdateStatus, which recomputes the usage shares and may
        /// add or clear Wohnungen.
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public double AnteilEigennutzung
        {
            get { return _AnteilEigennutzung; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100);
                if (value != _AnteilEigennutzung)
                {
                    _AnteilEigennutzung = value; OnPropertyChanged("AnteilEigennutzung");
                    UpdateStatus();
                }
            }
        }
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eZuordnung Zuordnung
        {
            get { return _Zuordnung; }
            set
            {
                if (value != _Zuordnung)
                {
                    _Zuordnung = value;
                    OnPropertyChanged("Zuordnung");
                }
            }
        }
        /// <summary>
        /// Assigning a new address subscribes AnschriftChanged, so the address's property changes
        /// are re-raised by this object. The instance created in the constructor is set as a field
        /// and gets no such subscription.
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public Anschrift Anschrift
        {
            get { return _Anschrift; }
            set
            {
                if (value != _Anschrift)
                {
                    _Anschrift = value;
                    value.PropertyChanged += AnschriftChanged;
                }
            }
        }
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public DateTime Erwerbsdatum { get { return _Erwerbsdatum; } set { if (value != _Erwerbsdatum) { _Erwerbsdatum = value; OnPropertyChanged("Erwerbsdatum"); } } }
        /// <summary>
        /// Setting a real date shows the sale inputs and recomputes the projected sale value.
        /// Resetting to MinValue hides them and leaves Ergebnisse.Verkaufswert at its last value.
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public DateTime Verkaufsdatum
        {
            get
            {
                return _Verkaufsdatum;
            }
            set
            {
                if (value != _Verkaufsdatum)
                {
                    _Verkaufsdatum = value;
                    if(Extensions.IsNotMinValue(_Verkaufsdatum)) {
                        Ergebnisse.ZeigeVerkaufsangaben = eVisibility.Visible;
                        UpdateVerkaufswert();
                    }
                    else {
                        Ergebnisse.ZeigeVerkaufsangaben = eVisibility.Collapsed;
                    }
                    OnPropertyChanged("Verkaufsdatum");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public bool VerkaufInPlanungBeruecksichtigen
        {
            get { return _VerkaufInPlanungBeruecksichtigen; }
            set
            {
                if (_VerkaufInPlanungBeruecksichtigen != value)
                {
                    _VerkaufInPlanungBeruecksichtigen = value;
                    OnPropertyChanged("VerkaufInPlanungBeruecksichtigen");
                }
            }
        }
        /// <summary>
        /// Counts every Objektart except Grundstueck and Keine as a building. It also writes the
        /// answer to Ergebnisse.IstGebaeude, so even a plain query changes shared state.
        /// </summary>
        public bool isGebaeude()
        {
            if (Objektart == eImmobilieObjektart.Grundstueck || Objektart == eImmobilieObjektart.Keine)
            {
                Ergebnisse.IstGebaeude = false;
                return false;
            }
            Ergebnisse.IstGebaeude = true;
            return true;
        }
        /// <summary>
        /// Unlike isGebaeude, this check has no side effect.
        /// </summary>
        public bool isGrundstueck()
        {
            if (Objektart == eImmobilieObjektart.Grundstueck)
                return true;
            return false;
        }

        /// <summary>
        /// Computed on every read from the Objektart text, an "(im Bau befindlich)" marker, the
        /// one-line address and the description. Example: "&lt;Objektart text&gt; in Hauptstraße 1,
        /// 12345 Ort, Garten". The value is attributed for saving, but it is never stored.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string BeschreibungLangInklAdresse
        {
            get
            {
                string s = ImmobilieObjektartConverter.Convert(Objektart);
                if (_Baumassnahme == eBaumassnahme.imBauBefindlich)
                {
                    s += " (im Bau befindlich)";
                }
                // Turns the address's line breaks into ", " so that the text fits on one line.
                var q = Anschrift.Ergebnisse.AdresseMitUmbruch.Replace("\r\n", ", ");
                if (!string.IsNullOrEmpty(q))
                {
                    s = s + " in " + q;
                }
                if (!string.IsNullOrEmpty(_Beschreibung))
                {
                    s = s + ", " + _Beschreibung;
                }

                return s;
            }

            // Assigned values are discarded, so loading a saved value has no effect on the text.
            set
            {
            }
        }
        /// <summary>
        /// Rebuilds the list of insurance FP24IDs whose insured risk names this property's FP24ID.
        /// It clears the list first, so repeated calls do not add duplicates. It expects
        /// fall.SonstigeVersicherungen.Liste to be present.
        /// </summary>
        public void UpdateVersicherungen(Fall fall)
        {
            Ergebnisse.Versicherungen.Clear();
            foreach (var item in fall.SonstigeVersicherungen.Liste)
            {
                if (item.Leistungen.VersichertesRisiko.IsImmobilieVersichert(FP24ID) == true)
                {
                    Ergebnisse.Versicherungen.Add(item.FP24ID);
                }
            }
        }
        /// <summary>
        /// Refreshes the two display texts that depend on the case (the owner name) and on the
        /// units.
        /// </summary>
        public void UpdateItemTexte(Fall fall)
        {
            Ergebnisse.ZuordnungText = fall.GetName(_Zuordnung, true);
            Ergebnisse.Wohnflaeche = GetWohnflaeche();
        }
        /// <summary>
        /// Lists each unit's area, then the overall Wohnflaeche if it is not 0, joined with HTML
        /// line breaks. Example: units of 80 and 60 with a total of 140 give "80 qm (Wohnung)&lt;br
        /// /&gt;60 qm (Wohnung)&lt;br /&gt;140 qm (Gesamt)". With no units and a total of 0, it
        /// returns an empty string.
        /// </summary>
        public string GetWohnflaeche()
        {
            var liste = new List<string>();
            foreach (var item in _Wohnungen)
            {
                liste.Add(item.Wohnflaeche.ToString("0") + " qm (Wohnung)");
            }
            if (Wohnflaeche != 0)
            {
                liste.Add(Wohnflaeche.ToString("0") + " qm (Gesamt)");
            }
            if (liste == null || liste.Count == 0)
            {
                return "";
            }
            return String.Join("<br />", liste);
        }
        /// <summary>
        /// A short risk description built from the type, then postcode and town, then street, each
        /// added only if it is non-empty.
        /// </summary>
        public string BeschreibungFuerRisiko
        {
            get
            {
                string s = ImmobilieObjektartConverter.Convert(Objektart);
                if (!string.IsNullOrEmpty(_Anschrift.Ergebnisse.PLZOrt))
                {
                    s = s + ", " + _Anschrift.Ergebnisse.PLZOrt;
                }
                if (!string.IsNullOrEmpty(_Anschrift.Ergebnisse.StrasseMitHausnummer))
                {
                    s = s + ", " + _Anschrift.Ergebnisse.StrasseMitHausnummer;
                }
                return s;
            }
        }
        /// <summary>
        /// While Anonymous is set, the getter returns a masked form via GetAnonymousString, and the
        /// setter ignores every assignment. Masking therefore never overwrites the stored text.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get
            {
                if (_Anonymous)
                {
                    return _Beschreibung.GetAnonymousString();
                }
                return _Beschreibung;
            }
            set
            {
                if (_Anonymous)
                {
                    return;
                }
                else
                {
                    if (value != _Beschreibung)
                    {
                        _Beschreibung = value; OnPropertyChanged("Beschreibung");
                    }
                }
            }
        }
        #endregion

        #region Immobilie
        /// <summary>
        /// Baujahr
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public int Baujahr
        {
            get { return _Baujahr; }
            set
            {
                // 0 means "not entered" and is not checked. Other values are checked with the
                // current year as upper argument, so future years cannot be entered.
                if (value != 0) // Option 0 zugelässig
                {
                    MinMaxHelper.CheckMinMax(ref value, System.DateTime.Today.Year);
                }
                if (value != _Baujahr)
                {
                    _Baujahr = value;
                    OnPropertyChanged("Baujahr");
                    // If no renovation year has been entered, it is set to the new Baujahr through
                    // its property. Example: Baujahr 1985 gives JahrDerLetztenSanierung 1985,
                    // meaning no renovation since construction. Later Baujahr changes leave that
                    // value as it is.
                    if (_JahrDerLetztenSanierung == 0)
                    {
                        if (_Baujahr != 0)
                        {
                            JahrDerLetztenSanierung = _Baujahr; // automatische Festlegung keine Sanierung seit Baujahr
                        }
                    }
                }
            }
        }

        [XMLParser(0, 1, "")]
        public eBaumassnahme Baumassnahme
        {
            get { return _Baumassnahme; }
            set
            {
                if (value != _Baumassnahme)
                {
                    _Baumassnahme = value;
                    OnPropertyChanged("Baumassnahme");
                }
            }
        }

        /// <summary>
        /// Jahr der letzten Sanierung
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public int JahrDerLetztenSanierung
        {
            get { return _JahrDerLetztenSanierung; }
            set
            {
                if (value != 0) // Option 0 zugelässig
                {
                    // Checked with the current year as upper argument and _Baujahr as lower
                    // argument. Setting it before Baujahr uses a lower argument of 0.
                    MinMaxHelper.CheckMinMax(ref value, System.DateTime.Today.Year, _Baujahr);
                }
                if (value != _JahrDerLetztenSanierung)
                {
                    _JahrDerLetztenSanierung = value; OnPropertyChanged("JahrDerLetztenSanierung");
                }
            }
        }

        /// <summary>
        ///  Feuerversicherungswert 1914
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double Wert1914
        {
            get { return _Wert1914; }
            set
            {
                // The limit check caps the argument at 10,000,000; the same pattern of
                // MinMaxHelper.CheckMinMax before the change comparison is used by all numeric
                // inputs below.
                MinMaxHelper.CheckMinMax(ref value, 10000000);
                if (value != _Wert1914)
                {
                    _Wert1914 = value; OnPropertyChanged("Wert1914");
                }
            }
        }
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double Neubauwert
        {
            get { return _Neubauwert; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000000);
                if (value != _Neubauwert)
                {
                    _Neubauwert = value;
                    OnPropertyChanged("Neubauwert");
                    // A rebuild value also fills an empty Verkehrswert, through its property, so
                    // the sale projection and notifications follow. Example: Neubauwert 350,000
                    // with Verkehrswert 0 sets Verkehrswert to 350,000. A non-zero Verkehrswert is
                    // left as it is.
                    if (Verkehrswert == 0)
                    {
                        Verkehrswert = _Neubauwert; //auch aktualisieren
                    }
                }
            }
        }
        /// <summary>
        /// The photovoltaic detail inputs are shown only for Ja; Nein and keineAngabe hide them.
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt Photovoltaikanlage { get { return _Photovoltaikanlage; } set { if (value != _Photovoltaikanlage) { _Photovoltaikanlage = value; OnPropertyChanged("Photovoltaikanlage"); if (_Photovoltaikanlage == eJaNeinUnbekannt.Ja) { Ergebnisse.ZeigeEingabenPhotovoltaik = eVisibility.Visible; } else { Ergebnisse.ZeigeEingabenPhotovoltaik = eVisibility.Collapsed; } } } }
        /// <summary>
        /// Oeltank
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public eImmobilieOeltank Oeltank
        {
            get { return _Oeltank; }
            set
            {
                if (value != _Oeltank)
                {
                    _Oeltank = value;
                    // No tank and no answer both hide the capacity input and use the wide single
                    // label (width 160). Every other value shows the capacity field and halves the
                    // width to 78.
                    if (_Oeltank == eImmobilieOeltank.keinOeltank || _Oeltank == eImmobilieOeltank.keineAngabe)
                    {
                        Ergebnisse.ZeigeFassungsvermoegenOeltank = eVisibility.Collapsed;
                        Ergebnisse.BeschriftungOeltank = "Öltank";
                        Ergebnisse.BreiteOeltank = 160;
                    }
                    else
                    {
                        Ergebnisse.ZeigeFassungsvermoegenOeltank = eVisibility.Visible;
                        Ergebnisse.BeschriftungOeltank = "Öltank / Fassungsvolumen";
                        Ergebnisse.BreiteOeltank = 78;
                    }
                    OnPropertyChanged("Oeltank");
                }
            }
        }
        /// <summary>
        /// Only Kellertank, oberirdisch and unterirdisch count as an existing tank. Any other
        /// value, including keineAngabe, gives false.
        /// </summary>
        public bool Oeltankvorhanden()
        {
            if (_Oeltank == eImmobilieOeltank.Kellertank || _Oeltank == eImmobilieOeltank.oberirdisch || _Oeltank == eImmobilieOeltank.unterirdisch)
            {
                return true;
            }
            return false;
        }

        [XMLParser(0, 1, "")]
        public double FassungsvolumenOeltank
        {
            get { return _FassungsvolumenOeltank; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100000);
                if (value != _FassungsvolumenOeltank)
                {
                    _FassungsvolumenOeltank = value;
                    OnPropertyChanged("FassungsvolumenOeltank");
                }
            }
        }

        /// <summary>
        /// Grundstückgröße
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Grundstuecksgroesse
        {
            get { return _Grundstuecksgroesse; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _Grundstuecksgroesse)
                {
                    _Grundstuecksgroesse = value; OnPropertyChanged("Grundstuecksgroesse");
                    // Keeps Ergebnisse.WertGrundstueck in step with the plot size.
                    UpdateGrundstueckswert();// mit neuem Wert berechnen
                }
            }
        }

        /// <summary>
        /// Plot value is Bodenrichtwert times plot size. Example: 500 m² at 250 €/m² gives 125,000.
        /// It does not touch the separately entered Grundstueckswert.
        /// </summary>
        private void UpdateGrundstueckswert()
        {
            Ergebnisse.WertGrundstueck = Bodenrichtwert * _Grundstuecksgroesse;
        }

        /// <summary>
        /// Bodenrichtwert in Euro/m²
        /// </summary>
        public double Bodenrichtwert
        {
            get { return _Bodenrichtwert; }
            set
            {
                // A change in the standard land value also recomputes Ergebnisse.WertGrundstueck.
                MinMaxHelper.CheckMinMax(ref value, 20000);
                if (value != _Bodenrichtwert)
                {
                    _Bodenrichtwert = value;
                    OnPropertyChanged("Bodenrichtwert");
                    UpdateGrundstueckswert();// mit neuem Wert berechnen
                }
            }
        }
        /// <summary>
        /// Wohnfläche 
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double Wohnflaeche
        {
            get { return _Wohnflaeche; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 2000);
                if (value != _Wohnflaeche)
                {
                    _Wohnflaeche = value; OnPropertyChanged("Wohnflaeche");
                }
                // The area text is rebuilt even when the value did not change.
                Ergebnisse.Wohnflaeche = GetWohnflaeche();
            }
        }

        [XMLParser(0, 1, "")]
        public FpList<Wohnung> Wohnungen
        {
            get
            {
                return _Wohnungen;
            }
            set
            {
                if (value != _Wohnungen)
                {
                    _Wohnungen = value;
                    OnPropertyChanged("Wohnungen");
                }
            }
        }

        /// <summary>
        /// The three list operations each create a new WohnungenListObjectHelper over this object
        /// and delegate to it.
        /// </summary>
        public Wohnung AddItem(Wohnung item = null)
        {
            WohnungenListObjectHelper helper = new WohnungenListObjectHelper(this);
            return helper.AddItem(item);
        }
        public bool RemoveItemByID(string fp24Id)
        {
            WohnungenListObjectHelper helper = new WohnungenListObjectHelper(this);
            return helper.RemoveItemByID(fp24Id);
        }
        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            WohnungenListObjectHelper helper = new WohnungenListObjectHelper(this);
            return helper.RemoveItemsByIDs(listOfIds);
        }

        #endregion

        #region Finanzen

        #region Vermietung

        /// <summary>
        /// Bewirtschaftungskosten
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public double Bewirtschaftungskosten
        {
            get { return _Bewirtschaftungskosten; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100000);
                if (value != _Bewirtschaftungskosten)
                {
                    _Bewirtschaftungskosten = value; OnPropertyChanged("Bewirtschaftungskosten");
                }
            }
        }
        /// <summary>
        /// Bewirtschaftungskosten
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double BewirtschaftungskostenSteigerung
        {
            get { return _BewirtschaftungskostenSteigerung; }
            set
            {
                // Growth rates are checked with 20 as upper argument, here and for every other
                // *Steigerung input.
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _BewirtschaftungskostenSteigerung)
                {
                    _BewirtschaftungskostenSteigerung = value; OnPropertyChanged("BewirtschaftungskostenSteigerung");
                }
            }
        }
        /// <summary>
        /// Instandhaltungsrücklagen
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double Instandhaltungsruecklagen
        {
            get { return _Instandhaltungsruecklagen; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _Instandhaltungsruecklagen)
                {
                    _Instandhaltungsruecklagen = value; OnPropertyChanged("Instandhaltungsruecklagen");
                }
            }
        }
        /// <summary>
        /// Instandhaltungsrücklagen
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double InstandhaltungsruecklagenSteigerung
        {
            get { return _InstandhaltungsruecklagenSteigerung; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _InstandhaltungsruecklagenSteigerung)
                {
                    _InstandhaltungsruecklagenSteigerung = value; OnPropertyChanged("InstandhaltungsruecklagenSteigerung");
                }
            }
        }
        /// <summary>
        /// Zulagen / Zuschüsse
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double ZulagenZuschuesse
        {
            get { return _ZulagenZuschuesse; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _ZulagenZuschuesse)
                {
                    _ZulagenZuschuesse = value; OnPropertyChanged("ZulagenZuschuesse");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public DateTime ZahlungenBeruecksichtigenAb { get { return _ZahlungenBeruecksichtigenAb; } set { if (value != _ZahlungenBeruecksichtigenAb) { _ZahlungenBeruecksichtigenAb = value; OnPropertyChanged("ZahlungenBeruecksichtigenAb"); } } }
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public double Mietausgaben
        {
            get { return _Mietausgaben; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _Mietausgaben)
                {
                    _Mietausgaben = value; OnPropertyChanged("Mietausgaben");
                }
            }
        }
        /// <summary>
        /// nicht umlagefähige Ausgaben
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public double Nebenkosten
        {
            get { return _Nebenkosten; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _Nebenkosten)
                {
                    _Nebenkosten = value; OnPropertyChanged("Nebenkosten");
                }
            }
        }
        /// <summary>
        /// Mieteinnahmen
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double Mieteinnahmen
        {
            get { return _Mieteinnahmen; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _Mieteinnahmen)
                {
                    _Mieteinnahmen = value; OnPropertyChanged("Mieteinnahmen");
                }
            }
        }
        /// <summary>
        /// Mieteinnahmen
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double MieteinnahmenSteigerung
        {
            get { return _MieteinnahmenSteigerung; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _MieteinnahmenSteigerung)
                {
                    _MieteinnahmenSteigerung = value; OnPropertyChanged("MieteinnahmenSteigerung ");
                }
            }
        }
        /// <summary>
        /// Abschreibung
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double Abschreibung
        {
            get { return _Abschreibung; }
            set
            {
                // Abschreibung uses the same 1,000,000 upper argument as the other amounts.
                // AbschreibungBis below is a year checked with 2100 as upper argument.
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (_Abschreibung != value)
                {
                    _Abschreibung = value;
                    OnPropertyChanged("Abschreibung");
                }
            }
        }
        /// <summary>
        /// Abschreibung
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public int AbschreibungBis
        {
            get { return _AbschreibungBis; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 2100);
                if (_AbschreibungBis != value)
                {
                    _AbschreibungBis = value;
                    OnPropertyChanged("AbschreibungBis");
                }
            }
        }

        /// <summary>
        /// umlagefähige Nebenkosten
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public double UmlagefaehigeNebenkosten
        {
            get { return _UmlagefaehigeNebenkosten; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _UmlagefaehigeNebenkosten)
                {
                    _UmlagefaehigeNebenkosten = value; OnPropertyChanged("UmlagefaehigeNebenkosten");
                }
            }
        }

        /// <summary>
        /// umlagefähige Nebenkosten
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double UmlagefaehigeNebenkostenSteigerung
        {
            get { return _UmlagefaehigeNebenkostenSteigerung; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _UmlagefaehigeNebenkostenSteigerung)
                {
                    _UmlagefaehigeNebenkostenSteigerung = value; OnPropertyChanged("UmlagefaehigeNebenkostenSteigerung");
                }
            }
        }

        /// <summary>
        /// nicht umlagefähige Nebenkosten
        /// </summary>
        [JsonProperty]
        [XMLParser(0, 1, "")]
        public double NichtUmlagefaehigeNebenkosten
        {
            get { return _NichtUmlagefaehigeNebenkosten; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _NichtUmlagefaehigeNebenkosten)
                {
                    _NichtUmlagefaehigeNebenkosten = value; OnPropertyChanged("NichtUmlagefaehigeNebenkosten");
                }
            }
        }
        /// <summary>
        /// nicht umlagefähige Nebenkosten
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double NichtUmlagefaehigeNebenkostenSteigerung
        {
            get { return _NichtUmlagefaehigeNebenkostenSteigerung; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _NichtUmlagefaehigeNebenkostenSteigerung)
                {
                    _NichtUmlagefaehigeNebenkostenSteigerung = value; OnPropertyChanged("NichtUmlagefaehigeNebenkostenSteigerung");
                }
            }
        }
        #endregion
        #region Verkauf
        /// <summary>
        /// Verkehrswert
        /// </summary>
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double Verkehrswert
        {
            get { return _Verkehrswert; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000000);
                if (value != _Verkehrswert)
                {
                    _Verkehrswert = value;
                    // The sale projection is refreshed before the notifications, so bindings read
                    // the new Verkaufswert. Rueckkaufswert is notified as well because it reads
                    // this value.
                    UpdateVerkaufswert();
                    OnPropertyChanged("Verkehrswert");
                    OnPropertyChanged("Rueckkaufswert");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public double Gebaeudewert
        {
            get { return _Gebaeudewert; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100000000);
                if (value != _Gebaeudewert)
                {
                    _Gebaeudewert = value; OnPropertyChanged("Gebaeudewert");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Grundstueckswert
        {
            get { return _Grundstueckswert; }
            set { MinMaxHelper.CheckMinMax(ref value, 100000000); if (value != _Grundstueckswert) { _Grundstueckswert = value; OnPropertyChanged("Grundstueckswert"); } }
        }
        public string Image { get { return "/Bilder/Icons/nur_Immo_64.png"; } }
        public string ImageEdit { get { return "/Resources/Bilder/Icons/edit.png"; } }
        public string Tooltip { get { return "Immobilie bearbeiten"; } }
        [XMLParser(0, 1, "")]
        [JsonProperty]
        public double Wertentwicklung
        {
            get { return _Wertentwicklung; }
            set
            {
                // The annual rate is checked with 20 as upper and -20 as lower argument. Each
                // change reprojects Ergebnisse.Verkaufswert.
                MinMaxHelper.CheckMinMax(ref value, 20, -20);
                if (value != _Wertentwicklung)
                {
                    _Wertentwicklung = value;
                    UpdateVerkaufswert();
                    OnPropertyChanged("Wertentwicklung");
                }
            }
        }
        #endregion

        #region Instandhaltungsrücklage
        /// <summary>
        /// Instandhaltungsrücklage wird über WEG abgewickelt und daher nicht von der FP24 Rechnern einbezogen, die Daten werden aber gespeichert 
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool InstandhaltungsruecklageUberWEG { get { return _InstandhaltungsruecklageUberWEG; } set { if (_InstandhaltungsruecklageUberWEG != value) { _InstandhaltungsruecklageUberWEG = value; OnPropertyChanged("InstandhaltungsruecklageUberWEG"); } } }
        [XMLParser(0, 1, "")]
        public double Kreditlinie
        {
            get { return _Kreditlinie; }
            set
            {
                // Stored with a change notification only; no other member of this class reads it.
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (_Kreditlinie != value)
                {
                    _Kreditlinie = value;
                    OnPropertyChanged("Kreditlinie");
                }
            }
        }

        #endregion
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get => _Notizen;
            set
            {
                if (_Notizen != value)
                {
                    _Notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public Dokumente Dokumente
        {
            get => _Dokumente;
            set
            {
                if (_Dokumente != value)
                {
                    _Dokumente = value;
                    OnPropertyChanged("Dokumente");
                }
            }
        }
        #endregion
        #region privater Methoden
        /// <summary>
        /// Re-raises each address property change under the same name from this object, so bindings
        /// on the Immobilie see address edits.
        /// </summary>
        private void AnschriftChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Delegaten zum Update der Color liste im Hauptview.
        /// </summary>
        public delegate void ColorChanged();
        #endregion

        #region Finanzanalyse (Norm)

        /// <summary>Die Immobilie hat einen fest eingebauten Heizöltank (Gewässerschadenrisiko, RF 12).</summary>
        [XMLParser(0, 1, "")]
        public bool hatFestgelegenenÖltank { get; set; }

        /// <summary>Auf der Immobilie wird eine Photovoltaikanlage betrieben (Betreiberhaftpflicht, RF 13).</summary>
        [XMLParser(0, 1, "")]
        public bool hatPhotovoltaikanlage { get; set; }

        /// <summary>Die Immobilie ist ganz oder teilweise fremdgenutzt.</summary>
        public bool isVermietet => Ergebnisse.AnteilFremdgenutzt > 0;

        #endregion
    }
}
