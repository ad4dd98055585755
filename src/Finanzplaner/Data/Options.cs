/*
 * Holds the program-wide settings as one bindable view model. They cover display and colour
 * choices, print and cover-page switches, batch-processing and directory paths, service logins,
 * proxy data, window geometry and default inputs for several calculators. The constructor sets the
 * effective defaults through the properties and creates the nested default-input objects. Each
 * later assignment goes through a setter that either raises PropertyChanged through ViewModelBase
 * on every assignment, raises it only on a real change, or raises nothing. A few setters add
 * rules: directory existence checks, recomputing a hint flag in Ergebnisse, or writing to a
 * license INI file instead of a field. DeepCopy duplicates only four nested default objects and
 * shares everything else.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Daten;
using Finanzplaner.ViewModel;
using MiddlewareModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using Kunden = Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Data
{ 
    /// <summary />
    public sealed class Options : ViewModelBase, IDeepCopy<Options>
    {
        /// <summary>
        /// Where the constructor assigns a property, that value replaces the initializer on the
        /// backing field. So the effective defaults are set in the constructor. For example,
        /// FacebookButton starts false here but is true after construction.
        /// </summary>
        private bool zoom;
        /// <summary>
        /// zoomsubwindow, dranevel24Logo and jubiläumLogo start false here, but the constructor
        /// sets all three properties to true. Their real starting value therefore comes from the
        /// constructor.
        /// </summary>
        private bool zoomsubwindow;
        private bool hidemainmenu;
        private bool dranevel24Logo;
        private bool jubiläumLogo;
        private string _eMailAbsender;
        /// <summary>
        /// The constructor never assigns DruckBorder, so druckBorder keeps this initializer of true
        /// until its setter stores something else.
        /// </summary>
        private bool druckBorder = true;
        private bool _deckblattUeberschriftHintergrundDrucken;
        private bool druckUeberschriftGanzeSeite;
        /// <summary>
        /// The constructor assigns neither DruckUeberschriftFarbe nor DruckUeberschriftHintergrund,
        /// so these two integer initializers are the effective starting values. Nothing in this
        /// class checks or converts them.
        /// </summary>
        private int druckUeberschriftFarbe = 16777215;
        private int druckUeberschriftHintergrund = 16512;
        private string kopfzeile;
        private string stapelverarbeitungExcelDatei;
        private string stapelverarbeitungAusgabePfad;
        private bool stapelverarbeitungDateienErzeugen;
        private bool stapelverarbeitungPDFsErzeugen;
        private bool stapelverarbeitungPDFPotenzialanalyseErzeugen;
        /// <summary>
        /// logoPath and bgPath already start as empty strings. The constructor assigns string.Empty
        /// again through LogoPath and BGPath, and both of those setters raise PropertyChanged on
        /// every assignment.
        /// </summary>
        private string logoPath = string.Empty;
        private bool useBlueTheme;
        /// <summary>
        /// The constructor does not set Company, so _company starts at the enum's zero value.
        /// </summary>
        private eKnownCompanies _company;
        private string _bildData;
        private string beraterLogoData;
        /// <summary>
        /// No list is ever created for _qualifikationen in this class, so Qualifikationen is null
        /// after construction until a caller assigns one.
        /// </summary>
        private List<string> _qualifikationen;
        private bool _printQualifications;
        private string pfad = string.Empty;
        /// <summary>
        /// This is the only place this class creates an EntgeldoptimierungsOptionen instance. The
        /// constructor does not replace it, and DeepCopy does not duplicate it.
        /// </summary>
        private EntgeldoptimierungsOptionen entgeldeintrag = new EntgeldoptimierungsOptionen();
        private bool logoAnzeigen;
        private bool faqAnzeigen;
        /// <summary>
        /// The constructor touches neither SidebarExpanded nor RegistrierungButton. For these two
        /// flags the field initializers of true are the real defaults.
        /// </summary>
        private bool _sidebarExpanded = true;
        private bool logoRahmen;
        private bool _hideshadow;
        private bool hintergrundbildAnzeigen;
        private string bgPath = string.Empty;
        /// <summary>
        /// _checkUserRights starts false, but the constructor sets CheckUserRights to true. The
        /// CheckUserRights setter stores without notifying.
        /// </summary>
        private bool _checkUserRights;
        private bool _facebookButton;
        private bool _registrierungButton = true;
        private bool _onlineAkademieButton;
        /// <summary>
        /// The three PDF template directory fields and the alternative PDF location start as empty
        /// strings, not null. None of their setters tests whether the directory exists.
        /// </summary>
        private bool _StandardVerzeichnisPDFVorlagenAnzeigen;
        private string _StandardVerzeichnisPDFVorlagen = string.Empty;
        private string _StandardVerzeichnisPDFVorlagenSpeichern = string.Empty;
        private string _AlternativerSpeicherortPDF = string.Empty;
        /// <summary>
        /// addonsstring starts empty, and the constructor never assigns AddonsString.
        /// Ergebnisse.ZeigeHinweisDicker therefore keeps whatever OptionsErgebnisse gives it until
        /// AddonsString is assigned for the first time.
        /// </summary>
        private string addonsstring = string.Empty;
        /// <summary />
        public string _StandardVerzeichnis;
        /// <summary />
        public string _FENMELIA_CSV_Verzeichnis;
        /// <summary />
        public string _meinoffice_CSV_Verzeichnis;
        /// <summary>
        /// These three flags back plain properties whose setters store the value and raise no
        /// change notification. Only UnterordnerDurchsuchen is assigned in the constructor, and it
        /// is set to false, its existing default.
        /// </summary>
        private bool _desktopVerknüpfung;
        private bool _menuImage = true;
        private bool _backupErstellen;
        private bool _unterordnerDurchsuchen;
        /// <summary>
        /// The EvtaTia login fields start null. The Defino and FPOnline login fields below start as
        /// empty strings, so code reading these logins meets both null and empty as the "not set"
        /// state.
        /// </summary>
        private string _evtaTiaBenutzer;
        private string _evtaTiaPW;
        private bool _evtaTiaAnzeigen;
        private bool _evtaTiaGruppenloginNutzen;
        private string _evtaTiaGruppenloginPasswort;
        private string benutzerName = string.Empty;
        private string _definoPasswort = string.Empty;
        private string _FPOnlineBenutzer = "";
        private string _FPOnlinePasswort = "";
        /// <summary>
        /// letztenFallLaden backs the property LetztenKundeLaden; the field and property names
        /// differ. It starts false, and the constructor sets it to true.
        /// </summary>
        private bool letztenFallLaden;
        private string _letzterKunde;
        private bool logoDrucken = true;
        private bool logoDeckblattDrucken = true;
        private bool beraterbildDrucken = true;
        private bool muenzenDrucken;
        private string beraterbildPfad = string.Empty;
        private string _PDFPasswort = string.Empty;
        private bool seitenzahlen = true;
        /// <summary>
        /// _toolTipVisibilty backs ToolTipVisibility. The constructor sets it to
        /// eToolTipOption.show.
        /// </summary>
        private eToolTipOption _toolTipVisibilty;
        private eBundesland bundesland;
        private eBerufsgruppe berufsgruppe;
        private eDarstellungRuhestandsdisplay ruhestandsdarstellung;
        private bool gefuehrteBeratung;
        private bool dav2004;
        /// <summary>
        /// u1 and u2 are plain doubles. The constructor sets them to 1.8 and 0.4, and their setters
        /// accept any value without a range check or notification.
        /// </summary>
        private double u1;
        private double u2;
        private eFoerderquote foerderquotenberechung;
        private double riesterMindestBeitrag;
        private eOptionSteuervorteilAEG steuervorteilAEG;
        private eOptionSteuervorteilAEG steuervorteilBEG;
        private bool gehaltsrechnerDetailsAnzeigen;
        private bool gehaltsrechnerRealDatenVorgeben;
        private Kunden.SVAngabenPflegeVorgaben _pflegestationaer;
        private Kunden.SVAngabenPflegeVorgaben _pflegeambulant;
        /// <summary>
        /// autoUpdate starts false here, and the constructor sets AutoUpdate to true.
        /// </summary>
        private bool autoUpdate;
        private string _proxyAddress = string.Empty;
        /// <summary>
        /// The constructor does not assign ProxyPort, so _proxyPort starts at 0 while the proxy
        /// address, user and password start as empty strings.
        /// </summary>
        private int _proxyPort;
        private string proxyUser = string.Empty;
        private string proxyPassword = string.Empty;
        /// <summary>
        /// favs has no initializer and is not set in the constructor, so Favoriten is null after
        /// construction.
        /// </summary>
        private string favs;
        /// <summary>
        /// The four geometry fields start at 0. The constructor replaces them with left 100, top
        /// 100, width 1000 and height 1000.
        /// </summary>
        private double windowLeft;
        private double windowWidth;
        private double windowTop;
        private double windowHeight;
        private bool _windowMaximized = true;
        /// <summary>
        /// selectedStyle is null until the constructor sets SelectedStyle to an empty string.
        /// </summary>
        private string selectedStyle;
        /// <summary>
        /// Every colour field from here to _mainBackgroundColor starts null, and the constructor
        /// assigns a fallback text such as "#7f9db9" to each. None of them is null after
        /// construction unless null is assigned later.
        /// </summary>
        private string _uiBorderColor;
        private string _uiBackgroundColor;
        private string _uiForegroundColor;
        private string _uiHoverRowColor;
        private string _uiHoverColor;
        private string _uiFocusColor;
        private string _windowBackground;
        private string _background;
        private string _rectbackground;
        private string _textColor;
        private string _border;
        private string _menu;
        private string _menu2;
        private string _logobg;
        private string _logoBorderColor;
        private string _selectedRowColor;
        private string _mainBackgroundColor;
        /// <summary>
        /// Created at declaration rather than in the constructor, so Zahlungen is non-null after
        /// construction unless null is assigned later.
        /// </summary>
        private FpList<Kunden.BedarfLiquiditaetZahlung> zahlungen = new FpList<Kunden.BedarfLiquiditaetZahlung>();

        /// <summary />
        public Options()
        {
            // Ergebnisse must exist before AddonsString is ever assigned, because that setter
            // writes ZeigeHinweisDicker into it.
            Ergebnisse = new OptionsErgebnisse();
            // This calculator result is created only to take over its DisclaimerDicker value as
            // the starting value.
            Rechner.GehaltsrechnerKomplettErgebnis gke = new Rechner.GehaltsrechnerKomplettErgebnis();
            Ergebnisse.DisclaimerDicker = gke.DisclaimerDicker;

            // Anforderungsprofil, VSAOptionen, FoerderanalyseVorgaben and MultiTool are fresh
            // instances for each Options object. They change only if a caller or a deserializer
            // assigns a new instance through the auto-properties.
            Anforderungsprofil = new Kunden.Anforderungsprofil();

            VSAOptionen = new VSAOptionen();
            FoerderanalyseVorgaben = new Rechner.FoerderAnalyseRechnerEingaben();
            MultiTool = new MultiToolStandardWerte();

            // Kopfzeile and Fusszeile start as empty strings rather than null so that toCSV can
            // call Replace on them directly.
            LogoPath = string.Empty;
            BGPath = string.Empty;
            Kopfzeile = string.Empty;
            Fusszeile = string.Empty;

            // SelectedStyle stores without notifying, so this only replaces the field's initial
            // null with an empty string.
            SelectedStyle = string.Empty;

            // These geometry setters raise no PropertyChanged, so the values matter only to code
            // that reads them. WindowMaximized = true repeats the field initializer.
            WindowLeft = 100;
            WindowWidth = 1000;
            WindowTop = 100;
            WindowHeight = 1000;
            WindowMaximized = true;

            // LetztenKundeLaden changes from false to true here, so its compare-first setter
            // raises a notification. DAV2004 and AutoUpdate store silently, and
            // UnterordnerDurchsuchen = false only repeats the field default.
            LetztenKundeLaden = true;
            DAV2004 = true;
            AutoUpdate = true;
            UnterordnerDurchsuchen = false;

            // Seitenzahlen already starts true from its field, so this line changes nothing.
            // FaqAnzeigen changes from false to true, and its compare-first setter raises one
            // notification.
            Seitenzahlen = true;
            FaqAnzeigen = true;
            // U1 and U2 are stored exactly as given. No setter in this class limits their range.
            U1 = 1.8;
            U2 = 0.4;
            GefuehrteBeratung = false;

            // Einstellungen Gehaltsrechner
            GehaltsrechnerDetailsAnzeigen = true;
            GehaltsrechnerRealDatenVorgeben = false;
            // eFoerderquote.Umwandlungsbetrag is the starting choice for this calculator option.
            // Its setter stores without notifying.
            GehaltsrechnerFoerderquotenBerechnung = eFoerderquote.Umwandlungsbetrag;

            // LohnOptimierungenOptionen has neither XMLParser nor JsonIgnore. It is created here
            // so it is non-null after construction.
            LohnOptimierungenOptionen = new Kunden.LohnOptimierungenOptionen();

            PflegeStationaer = new Kunden.SVAngabenPflegeVorgaben();
            // Each care-defaults object is created first and then passed to PflegeHelper to be
            // filled. The helper's result is not assigned, so the order of these two steps
            // matters.
            Rechner.PflegeHelper.SetzePflegeleistungenStationaer(PflegeStationaer);
            PflegeAmbulant = new Kunden.SVAngabenPflegeVorgaben();
            Rechner.PflegeHelper.SetzePflegeleistungenAmbulant(PflegeAmbulant);

            // Going through the property rather than the public _ProModuleAusblenden raises one
            // ProModuleAusblenden notification, although the stored value stays false.
            ProModuleAusblenden = false;
            FacebookButton = true;
            OnlineAkademieButton = true;

            // These three enums replace the zero values of their fields. Their setters store
            // without notifying.
            Bundesland = eBundesland.NordrheinWestfalen;
            Berufsgruppe = eBerufsgruppe.keineAngabe;
            StandardansichtRuhestandsdisplay = eDarstellungRuhestandsdisplay.Versorgungssituation;

            // SaveAlwaysModeFile starts as an empty string. SaveAlwaysMode and ForceXmlGeneration
            // are not set and stay false.
            SaveAlwaysModeFile = string.Empty;

            // LogoDrucken, LogoDeckblattDrucken and BeraterbildDrucken repeat their field
            // initializers of true. LogoAnzeigen, LogoRahmen, HintergrundbildAnzeigen and
            // MuenzenDrucken change from false to true; the first three notify because their
            // compare-first setters see a change, and MuenzenDrucken never notifies.
            LogoDrucken = true;
            LogoDeckblattDrucken = true;
            BeraterbildDrucken = true;
            LogoAnzeigen = true;
            LogoRahmen = true;
            HintergrundbildAnzeigen = true;
            MuenzenDrucken = true;
            ZeigeVorsorgenImDisplay = false;

            // HideShadow notifies on every assignment, so this line raises PropertyChanged even
            // though the field is already false.
            HideShadow = false;

            // Dranevel24Logo raises a notification here, while JubiläumLogo is stored silently.
            // Zoom = false repeats the field default but still notifies.
            Dranevel24Logo = true;
            JubiläumLogo = true;
            Zoom = false;

            // ZoomSubwindow changes to true and notifies. HideMainMenu = false equals the field,
            // so its compare-first setter raises nothing.
            ZoomSubwindow = true;
            HideMainMenu = false;

            // FENMELIAAnzeigen, meinofficeAnzeigen and DeckblattVermittlerdaten are
            // auto-properties. These lines only repeat their default of false.
            FENMELIAAnzeigen = false;
            meinofficeAnzeigen = false;
            DeckblattVermittlerdaten = false;

            // CheckUserRights and the four CheckFP flags all start true after construction. None
            // of their setters notifies.
            CheckUserRights = true;
            CheckFPPX = true;
            CheckFPSX = true;
            CheckFPBX = true;
            CheckFPKX = true;

            // Fallback
            UiFocusColor = "#ffa500";
            // Each colour setter compares with the stored text first. Because every colour field
            // starts null, each of these assignments is a change and raises its own notification.
            UiBorderColor = "#7f9db9";
            UiBackgroundColor = "#ffffff";
            UiForegroundColor = "#000000";
            UiHoverColor = "#ffa500";
            WindowBackgroundColor = "#cdcdcd";
            BackgroundColor = "#fafafa";
            RectBackgroundColor = "#ffffff";
            ForegroundColor = "#000000";
            BorderColor = "#7f9db9";
            MenuColor = "#3566A6";
            MenuColor2 = "#eeeeee";
            MainBackgroundColor = "#000000";

            LogoBackgroundColor = "#ffffff";
            LogoBorderColor = "#c3c3c3";

            SelectedRowColor = "#ADD8E6";
            // UiHoverRowColor is written in upper case while UiHoverColor uses lower case. String
            // != is an ordinal comparison, so a later assignment that differs only in letter case
            // counts as a change and notifies.
            UiHoverRowColor = "#FFA500";

            // ToolTipVisibility stores without notifying.
            ToolTipVisibility = eToolTipOption.show;

            // LetzteFaelle starts as an empty list rather than null. It is marked JsonIgnore, and
            // DeepCopy hands the same list to the copy.
            LetzteFaelle = new List<Kunden.GeladenerFall>();

            // All four are fresh instances. DeepCopy duplicates the first three, while Tools stays
            // shared between an original and its copy.
            SchichtenvergleichStandard = new Kunden.SchichtenvergleichEingaben();
            RuhestandStandard = new RuhestandsplanungEingaben();
            VersorgungsstatusStandard = new Kunden.VersorgungsstatusEingaben();
            Tools = new FpList<Data.Tool>();

            // ProxyUser and ProxyPassword already hold empty strings. Their setters notify on
            // every assignment, so both lines still raise PropertyChanged.
            ProxyUser = string.Empty;
            ProxyPassword = string.Empty;

            // RiesterMindestBeitrag is a plain double. The setter stores any value, zero and
            // negatives included, without notifying.
            RiesterMindestBeitrag = 60;

            // Both base-pension defaults start at the same enum member. They are separate fields,
            // so changing one leaves the other as it is.
            BasisRenteVorgabeAEG = eOptionSteuervorteilAEG.AlsVergleichZumErstenVertragsjahr;
            BasisRenteVorgabeBEG = eOptionSteuervorteilAEG.AlsVergleichZumErstenVertragsjahr;

            // The default text starts with a placeholder token followed by a blank line made of
            // two CRLF pairs. The token stays literal in this string.
            EmailText = "%Anrede_Mit_VorNachname%\r\n\r\nanbei erhalten Sie den gewünschten Ausdruck als PDF-Datei.";
        }

        /// <summary>
        /// Has neither XMLParser nor JsonIgnore, and the constructor does not set it, so it starts
        /// null.
        /// </summary>
        public string DefinoZertifikatsnummer { get; set; }

        /// <summary>
        /// Hilfswerte für die PDF-Berechnung
        /// </summary>
        public OptionsErgebnisse Ergebnisse { get; set; }

        /// <summary>
        /// Carries no XMLParser or JsonIgnore attribute. The constructor creates the instance, and
        /// DeepCopy shares it with the copy.
        /// </summary>
        public Kunden.LohnOptimierungenOptionen LohnOptimierungenOptionen { get; set; }

        /// <summary>
        /// Kopfzeile und Fusszeile darstellen
        /// </summary>
        /// <returns></returns>
        public string toCSV()
        {
            // The result always has exactly two fields joined by a single semicolon. Semicolons
            // inside either text are turned into commas first, so the joining semicolon stays the
            // only one. Example: Kopfzeile "A;B" and Fusszeile "C" give "A,B;C", and two empty
            // texts give ";".
            StringBuilder strB = new StringBuilder();
            // Replace is called directly on Kopfzeile and Fusszeile, so both must be non-null when
            // toCSV runs. The constructor makes both empty strings, and only a later null
            // assignment changes that.
            strB.Append(Kopfzeile.Replace(";", ",") + ";");
            // No separator follows the footer, so splitting the result on ';' yields exactly two
            // parts.
            strB.Append(Fusszeile.Replace(";", ","));
            return strB.ToString();
        }

        /// <summary />
        public bool SaveAlwaysMode { get; set; }
        /// <summary />
        public bool ForceXmlGeneration { get; set; }
        /// <summary />
        public string SaveAlwaysModeFile { get; set; }

        /// <summary> </summary>
        [XMLParser]
        public bool Zoom
        {
            get
            {
                return zoom;
            }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                zoom = value;
                OnPropertyChanged("Zoom");
            }
        }

        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool CheckFPPX { get; set; }
        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool CheckFPSX { get; set; }
        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool CheckFPBX { get; set; }
        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool CheckFPKX { get; set; }


        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public string CloudName { get; set; }
        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public string CloudPwd { get; set; }

        /// <summary> </summary>
        [XMLParser]
        public string SoftwareVersion { get; set; }


        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool ZoomSubwindow
        {
            get
            {
                return zoomsubwindow;
            }
            // Notifies on every assignment. HideMainMenu below notifies only when the value
            // actually changes.
            set
            {
                zoomsubwindow = value;
                OnPropertyChanged("ZoomSubwindow");
            }
        }



        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool HideMainMenu
        {
            get
            {
                return hidemainmenu;
            }
            set
            {
                // The equality check raises the notification only on a real change.
                if (value != hidemainmenu)
                {
                    hidemainmenu = value;
                    OnPropertyChanged("HideMainMenu");
                }
            }
        }

        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool Dranevel24Logo
        {
            get
            {
                return dranevel24Logo;
            }
            // Notifies on every assignment, including when the value is unchanged.
            set
            {
                dranevel24Logo = value;
                OnPropertyChanged("Dranevel24Logo");
            }
        }
        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool JubiläumLogo
        {
            get
            {
                return jubiläumLogo;
            }
            // No change notification is raised, so bindings do not pick up values assigned in
            // code.
            set
            {
                jubiläumLogo = value;
            }
        }

        /// <summary> </summary>
        [XMLParser]
        public string EMailAbsender
        {
            get
            {
                return _eMailAbsender;
            }
            // The constructor does not assign a sender, so EMailAbsender starts null. The setter
            // stores without notifying.
            set
            {
                _eMailAbsender = value;
            }
        }


        /// <summary> </summary>
        [XMLParser]
        public string EmailText { get; set; }


        /// <summary>
        /// Diese Werte sollen beim Programmstart/bei der Registrierung gesetzt werden
        /// </summary>
        [XMLParser]
        public Kunden.SchichtenvergleichEingaben SchichtenvergleichStandard { get; set; }

        /// <summary>
        /// Diese Werte sollen beim Programmstart/bei der Registrierung gesetzt werden
        /// </summary>
        [XMLParser]
        public MultiToolStandardWerte MultiTool { get; set; }

        /// <summary>
        /// Diese Werte sollen beim Programmstart/bei der Registrierung gesetzt werden
        /// </summary>
        [XMLParser]
        public RuhestandsplanungEingaben RuhestandStandard { get; set; }

        /// <summary>
        /// Diese Werte sollen beim Programmstart/bei der Registrierung gesetzt werden
        /// </summary>
        [XMLParser]
        public Kunden.VersorgungsstatusEingaben VersorgungsstatusStandard { get; set; }


        /// <summary />
        [XMLParser]
        public bool DruckBorder
        {
            get
            {

                return true;
            }
            set
            {
                if (value != druckBorder)
                {
                    druckBorder = value;
                    OnPropertyChanged("DruckBorder");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public bool DeckblattUeberschriftHintergrundDrucken
        {
            get
            {
                return this._deckblattUeberschriftHintergrundDrucken;
            }
            set
            {
                // Compare-first setter: assigning the current value raises no notification. The
                // constructor does not touch this flag, so it starts false.
                if (value != this._deckblattUeberschriftHintergrundDrucken)
                {
                    this._deckblattUeberschriftHintergrundDrucken = value;
                    OnPropertyChanged("DeckblattUeberschriftHintergrundDrucken");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public bool DruckUeberschriftGanzeSeite
        {
            get
            {
                return this.druckUeberschriftGanzeSeite;
            }
            // No change notification is raised, so bindings do not pick up values assigned in
            // code.
            set
            {
                this.druckUeberschriftGanzeSeite = value;
            }
        }

        /// <summary />
        [XMLParser]
        public int DruckUeberschriftFarbe
        {
            get
            {
                return this.druckUeberschriftFarbe;
            }
            // Notifies on every assignment. DruckUeberschriftHintergrund just below notifies only
            // on a real change, so the two colour settings behave differently for repeated
            // identical assignments.
            set
            {
                this.druckUeberschriftFarbe = value;
                OnPropertyChanged("DruckUeberschriftFarbe");
            }
        }

        /// <summary />
        [XMLParser]
        public int DruckUeberschriftHintergrund
        {
            get
            {
                return this.druckUeberschriftHintergrund;
            }
            set
            {
                if (value != this.druckUeberschriftHintergrund)
                {
                    this.druckUeberschriftHintergrund = value;
                    OnPropertyChanged("DruckUeberschriftHintergrund");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string Kopfzeile
        {
            get
            {
                return this.kopfzeile;
            }
            set
            {
                // String != compares the text ordinally, so assigning an equal text raises
                // nothing. A null value is accepted here, but toCSV needs a non-null Kopfzeile.
                if (value != this.kopfzeile)
                {
                    this.kopfzeile = value;
                    OnPropertyChanged("Kopfzeile");
                }
            }
        }

        /// <summary>
        /// Backing store shared by Fusszeile_ and Fusszeile.
        /// </summary>
        private string fusszeile;

        /// <summary />
        [XMLParser]
        public string Fusszeile_
        {
            get
            {
                return fusszeile;
            }
            set
            {
                // Writing here skips the notification that Fusszeile raises. Neither Fusszeile_
                // nor Fusszeile has JsonIgnore, so both are public members that Newtonsoft
                // serializes by default, and both write the same field.
                fusszeile = value;
            }
        }

        /// <summary>
        /// Fusszeile is the notifying front for Fusszeile_. Fusszeile_ carries the XMLParser tag
        /// and stores the text without raising a change notification. Set Fusszeile when bound
        /// views must refresh.
        /// </summary>
        public string Fusszeile
        {
            get
            {
                return Fusszeile_;
            }
            set
            {
                // The comparison reads through Fusszeile_, so it tests exactly the field that
                // Fusszeile_ writes.
                if (value != Fusszeile_)
                {
                    Fusszeile_ = value;
                    OnPropertyChanged("Fusszeile");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string StapelverarbeitungExcelDatei
        {
            get
            {
                return this.stapelverarbeitungExcelDatei;
            }
            // The five batch-processing settings store without notifying and without checking that
            // the file or folder exists. The constructor sets none of them, so the texts start
            // null and the flags start false.
            set
            {
                this.stapelverarbeitungExcelDatei = value;
            }
        }

        /// <summary />
        [XMLParser]
        public string StapelverarbeitungAusgabePfad
        {
            get
            {
                return this.stapelverarbeitungAusgabePfad;
            }
            set
            {
                this.stapelverarbeitungAusgabePfad = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool StapelverarbeitungDateienErzeugen
        {
            get
            {
                return this.stapelverarbeitungDateienErzeugen;
            }
            set
            {
                this.stapelverarbeitungDateienErzeugen = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool StapelverarbeitungPDFsErzeugen
        {
            get
            {
                return this.stapelverarbeitungPDFsErzeugen;
            }
            set
            {
                this.stapelverarbeitungPDFsErzeugen = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool StapelverarbeitungPDFPotenzialanalyseErzeugen
        {
            get
            {
                return this.stapelverarbeitungPDFPotenzialanalyseErzeugen;
            }
            set
            {
                this.stapelverarbeitungPDFPotenzialanalyseErzeugen = value;
            }
        }

        /// <summary />
        [XMLParser]
        public string LogoPath
        {
            get
            {
                return logoPath;
            }
            // Notifies on every assignment. The path is stored without any existence check.
            set
            {
                logoPath = value;
                OnPropertyChanged("LogoPath");
            }
        }

        /// <summary /> 		
        [XMLParser]
        public bool UseBlueTheme
        {
            get
            {
                return useBlueTheme;
            }
            // Notifies on every assignment. The constructor does not set this flag, so it starts
            // false.
            set
            {
                useBlueTheme = value;
                OnPropertyChanged("UseBlueTheme");
            }
        }

        /// <summary>
        /// Has no XMLParser attribute and no JsonIgnore. The setter raises PropertyChanged on every
        /// assignment.
        /// </summary>
        public eKnownCompanies Company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
                OnPropertyChanged("Company");
            }
        }

        /// <summary /> 		
        [XMLParser]
        public string LogoData
        {
            get
            {
                return _bildData;
            }
            // LogoData and BeraterLogoData are stored exactly as given. Nothing in this class
            // derives them from, or keeps them in step with, LogoPath or BeraterBildPfad.
            set
            {
                _bildData = value;
            }
        }

        /// <summary />
        [XMLParser]
        public string BeraterLogoData
        {
            get
            {
                return beraterLogoData;
            }
            set
            {
                beraterLogoData = value;
            }
        }


        /// <summary />
        public List<string> Qualifikationen
        {
            get
            {
                // The stored list itself is returned, so a caller that adds to it changes this
                // object without any notification.
                return _qualifikationen;
            }
            set
            {
                _qualifikationen = value;
            }
        }

        /// <summary />
        public bool PrintQualifications
        {
            get
            {
                return _printQualifications;
            }
            // Carries neither XMLParser nor JsonIgnore, and starts false. The setter stores
            // silently.
            set
            {
                _printQualifications = value;
            }
        }

        /// <summary />
        [XMLParser]
        public string AlternativeBeratungsdokumentation
        {
            get
            {
                return pfad;
            }
            // Backed by the field pfad, which starts as an empty string. The setter notifies on
            // every assignment and does not check the path.
            set
            {
                pfad = value;
                OnPropertyChanged("AlternativeBeratungsdokumentation");
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public EntgeldoptimierungsOptionen EntgeldoptimierungsOptionen
        {
            get
            {
                return entgeldeintrag;
            }
            // Any value, null included, is stored and announced. After a null assignment the
            // getter returns null.
            set
            {
                entgeldeintrag = value;
                OnPropertyChanged("EntgeldoptimierungsOptionen");
            }
        }

        /// <summary />
        [XMLParser]
        public bool LogoAnzeigen
        {
            get
            {
                return logoAnzeigen;
            }
            set
            {
                if (value != logoAnzeigen)
                {
                    logoAnzeigen = value;
                    OnPropertyChanged("LogoAnzeigen");
                }
            }
        }
        /// <summary />
        [XMLParser]
        public bool FaqAnzeigen
        {
            get
            {
                return faqAnzeigen;
            }
            set
            {
                // The constructor sets this to true, which is a real change, so one notification
                // fires during construction.
                if (value != faqAnzeigen)
                {
                    faqAnzeigen = value;
                    OnPropertyChanged("FaqAnzeigen");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public bool SidebarExpanded
        {
            get
            {
                return _sidebarExpanded;
            }
            set
            {
                // The constructor does not set this, so the field initializer of true is the only
                // default source.
                if (value != _sidebarExpanded)
                {
                    _sidebarExpanded = value;
                    OnPropertyChanged("SidebarExpanded");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public bool LogoRahmen
        {
            get
            {
                return this.logoRahmen;
            }
            set
            {
                if (value != this.logoRahmen)
                {
                    this.logoRahmen = value;
                    OnPropertyChanged("LogoRahmen");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public bool HideShadow
        {
            get
            {
                return _hideshadow;
            }
            set
            {
                _hideshadow = value;
                OnPropertyChanged("HideShadow");
            }
        }

        /// <summary />
        [XMLParser]
        public bool HintergrundbildAnzeigen
        {
            get
            {
                return hintergrundbildAnzeigen;
            }
            set
            {
                if (value != hintergrundbildAnzeigen)
                {
                    hintergrundbildAnzeigen = value;
                    OnPropertyChanged("HintergrundbildAnzeigen");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string BGPath
        {
            get
            {
                return bgPath;
            }
            // Marked JsonIgnore. The setter notifies on every assignment and does not test whether
            // the file exists.
            set
            {
                bgPath = value;
                OnPropertyChanged("BGPath");
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool CheckUserRights
        {
            get
            {
                return _checkUserRights;
            }
            set
            {
                // No notification. The constructor's assignment of true is the effective default.
                _checkUserRights = value;
            }
        }

        /// <summary> Soll die Version gewählt werden können? </summary>
        [XMLParser]
        [JsonIgnore]
        public bool VersionSelection
        {
            get
            {
                // This value is not held in this object. Every read opens the license INI file and
                // reads key VersionSelection in section Main. Only the text "true", in any letter
                // case, gives true. Any other text, and any exception while reading, gives false.
                try
                {
                    // A new XmlFiles and IniFile are built on every read, so the result follows
                    // the file as it is at that moment, and repeated reads repeat the file access.
                    IniFile iniF = new IniFile(new XmlFiles(false).LizenzIniFilename);
                    // ToLower uses the current culture. If IniReadValue returned null, this line
                    // would throw, and the catch would turn that into false.
                    if (iniF.IniReadValue("Main", "VersionSelection").ToLower() == "true")
                        return true;
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                // Writes "true" or "false" straight to the INI file. Exceptions are swallowed, so
                // a failed write leaves the earlier INI value and gives the caller no sign. No
                // change notification is raised.
                try
                {
                    IniFile iniF = new IniFile(new XmlFiles(false).LizenzIniFilename);
                    iniF.IniWriteValue("Main", "VersionSelection", value ? "true" : "false");
                }
                catch
                {
                    // nichts
                }
            }
        }

        /// <summary><copydoc cref="ProModuleAusblenden" /></summary>
        public bool _ProModuleAusblenden { get; set; }
        /// <summary>Pro-Module ausblenden</summary>
        [XMLParser]
        [JsonIgnore]
        public bool ProModuleAusblenden
        {
            get
            {
                return _ProModuleAusblenden;
            }
            // The public _ProModuleAusblenden holds the value. Assigning it directly bypasses this
            // notification.
            set
            {
                _ProModuleAusblenden = value;
                OnPropertyChanged("ProModuleAusblenden");
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool FacebookButton
        {
            get
            {
                return _facebookButton;
            }
            set
            {
                // Notifies on every assignment. The constructor sets this to true.
                _facebookButton = value;
                OnPropertyChanged("FacebookButton");
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool RegistrierungButton
        {
            get
            {
                return _registrierungButton;
            }
            set
            {
                // Compare-first. Its only default source is the field initializer of true, because
                // the constructor does not assign it.
                if (value != _registrierungButton)
                {
                    _registrierungButton = value;
                    OnPropertyChanged("RegistrierungButton");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool OnlineAkademieButton
        {
            get
            {
                return _onlineAkademieButton;
            }
            set
            {
                // Notifies on every assignment. The constructor changes it from false to true.
                _onlineAkademieButton = value;
                OnPropertyChanged("OnlineAkademieButton");
            }
        }

        /// <summary> </summary>
        [XMLParser]
        public bool DeckblattVermittlerdaten { get; set; }

        /// <summary>
        /// Nimmt bei Matching-/Zielungsplanung die Darstellung der Vorsorge im Ist-Zustand auf
        /// </summary>
        [XMLParser]
        [JsonIgnore]
        public bool ZeigeVorsorgenImDisplay { get; set; }



        // Verzeichnisoptionen

        private string _StandardVerzeichnisVorlagen
        {
            // Starts as null, unlike the other directory settings, which start as empty strings.
            get; set;
        }
        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string StandardVerzeichnisVorlagen
        {
            get
            {
                return _StandardVerzeichnisVorlagen;
            }
            set
            {
                // Backed by a private auto-property rather than a plain field. Compare-first, with
                // no existence check on the path.
                if (value != _StandardVerzeichnisVorlagen)
                {
                    _StandardVerzeichnisVorlagen = value;
                    OnPropertyChanged("StandardVerzeichnisVorlagen");
                }
            }
        }



        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool StandardVerzeichnisPDFVorlagenAnzeigen
        {
            get
            {
                return _StandardVerzeichnisPDFVorlagenAnzeigen;
            }
            set
            {
                if (value != _StandardVerzeichnisPDFVorlagenAnzeigen)
                {
                    _StandardVerzeichnisPDFVorlagenAnzeigen = value;
                    OnPropertyChanged("StandardVerzeichnisPDFVorlagenAnzeigen");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string StandardVerzeichnisPDFVorlagen
        {
            get
            {
                return _StandardVerzeichnisPDFVorlagen;
            }
            set
            {
                // The PDF template paths are stored as given. Only StandardVerzeichnis and the two
                // CSV directories test Directory.Exists.
                if (_StandardVerzeichnisPDFVorlagen != value)
                {
                    _StandardVerzeichnisPDFVorlagen = value;
                    OnPropertyChanged("StandardVerzeichnisPDFVorlagen");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string StandardVerzeichnisPDFVorlagenSpeichern
        {
            get
            {
                return _StandardVerzeichnisPDFVorlagenSpeichern;
            }
            set
            {
                if (_StandardVerzeichnisPDFVorlagenSpeichern != value)
                {
                    _StandardVerzeichnisPDFVorlagenSpeichern = value;
                    OnPropertyChanged("StandardVerzeichnisPDFVorlagenSpeichern");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string AlternativerSpeicherortPDF
        {
            get
            {
                return _AlternativerSpeicherortPDF;
            }
            set
            {
                if (_AlternativerSpeicherortPDF != value)
                {
                    // Compare-first, so assigning an equal path raises nothing. The field starts
                    // as an empty string.
                    _AlternativerSpeicherortPDF = value;
                    OnPropertyChanged("AlternativerSpeicherortPDF");
                }
            }
        }


        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string AddonsString
        {
            get
            {
                return addonsstring;
            }
            set
            {
                if (addonsstring != value)
                {
                    // The AddonsString notification is raised before ZeigeHinweisDicker is updated
                    // below. A handler that reacts to AddonsString and reads the hint state at
                    // that point still sees the previous visibility.
                    addonsstring = value;
                    OnPropertyChanged("AddonsString");
                }

                // This runs on every assignment, even when the value did not change, so the hint
                // visibility is always recomputed from the stored string. String.Contains is an
                // ordinal, case-sensitive substring test. The stored value must not be null, and
                // Ergebnisse must already exist; the constructor creates Ergebnisse.
                if (addonsstring.Contains("KLJ34X"))
                    Ergebnisse.ZeigeHinweisDicker = eVisibility.Visible;
                else
                    Ergebnisse.ZeigeHinweisDicker = eVisibility.Collapsed;
            }
        }


        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string StandardVerzeichnis
        {
            get
            {
                // _StandardVerzeichnis is a public field without JsonIgnore. Under Newtonsoft's
                // default member selection it is written to and read from JSON directly, so a
                // value read that way never passes through this setter.
                return _StandardVerzeichnis;
            }
            set
            {
                // A path is stored only if that directory exists at the moment of assignment. A
                // missing path or null leaves the previous value in place. The notifications fire
                // either way, so bound controls reread the value that was actually kept, and
                // listeners of LetzterKunde are notified as well. Writing the public field
                // _StandardVerzeichnis directly skips both the existence check and the
                // notifications.
                if (value != _StandardVerzeichnis)
                {
                    if (System.IO.Directory.Exists(value))
                        _StandardVerzeichnis = value;
                    OnPropertyChanged("LetzterKunde");
                    OnPropertyChanged("StandardVerzeichnis");
                }
            }
        }

        /// <summary /> 		
        [XMLParser]
        [JsonIgnore]
        public string FENMELIA_CSV_Verzeichnis
        {
            get
            {
                return _FENMELIA_CSV_Verzeichnis;
            }
            set
            {
                // Same rule as StandardVerzeichnis: only an existing directory is kept, and the
                // notification fires even when the new value was rejected. Writing the public
                // field directly skips the check.
                if (value != _FENMELIA_CSV_Verzeichnis)
                {
                    if (System.IO.Directory.Exists(value))
                        _FENMELIA_CSV_Verzeichnis = value;
                    OnPropertyChanged("FENMELIA_CSV_Verzeichnis");
                }
            }
        }

        /// <summary /> 		
        [XMLParser]
        [JsonIgnore]
        public string meinoffice_CSV_Verzeichnis
        {
            get
            {
                return _meinoffice_CSV_Verzeichnis;
            }
            set
            {
                // Same rule as StandardVerzeichnis: only an existing directory is kept, and the
                // notification fires even when the new value was rejected. Writing the public
                // field directly skips the check.
                if (value != _meinoffice_CSV_Verzeichnis)
                {
                    if (System.IO.Directory.Exists(value))
                        _meinoffice_CSV_Verzeichnis = value;
                    OnPropertyChanged("meinoffice_CSV_Verzeichnis");
                }
            }
        }



        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool DesktopVerknüpfung
        {
            get
            {
                return _desktopVerknüpfung;
            }
            set
            {
                // Stores without notifying. The constructor does not set it, so it starts false.
                _desktopVerknüpfung = value;
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool AGVerzeichnisseNutzen { get; set; }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool VideoAnzeigen { get; set; }



        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool MenuImage
        {
            get
            {
                return _menuImage;
            }
            set
            {
                if (value != _menuImage)
                {
                    // The field starts true and the constructor does not assign MenuImage, so true
                    // is the effective default. Only a real change notifies.
                    _menuImage = value;
                    OnPropertyChanged("MenuImage");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool BackupErstellen
        {
            get
            {
                return _backupErstellen;
            }
            set
            {
                // Stores without notifying. The flag starts false.
                _backupErstellen = value;
            }
        }



        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool UnterordnerDurchsuchen
        {
            get
            {
                return _unterordnerDurchsuchen;
            }
            set
            {
                // The constructor assigns false, which equals the field default. No notification
                // is raised either way.
                _unterordnerDurchsuchen = value;
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool MoneyCheckAnzeigen { get; set; }



        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool FENMELIAAnzeigen { get; set; }

        /// <summary> </summary>
        [XMLParser]
        [JsonIgnore]
        public bool meinofficeAnzeigen { get; set; }

        // MoneyCheck automatisch ausführen

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool MoneyCheckAutomatischAnzeigen { get; set; }


        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool FPKXInfoVerstecken { get; set; }


        /// <summary />
        [XMLParser(UseAES = true)]
        public string EvtaTiaBenutzer
        {
            get
            {
                return _evtaTiaBenutzer;
            }
            // The UseAES flag lives only on the attribute. The getter and setter pass the value
            // through unchanged, and the field starts null.
            set
            {
                _evtaTiaBenutzer = value;
            }
        }

        /// <summary />
        [XMLParser(UseAES = true)]
        public string EvtaTiaPW
        {
            get
            {
                return _evtaTiaPW;
            }
            set
            {
                // Stored exactly as given, with no notification.
                _evtaTiaPW = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool EvtaTiaAnzeigen
        {
            get
            {
                return _evtaTiaAnzeigen;
            }
            set
            {
                // Carries XMLParser but no JsonIgnore, so Newtonsoft includes it by default.
                // Stores without notifying.
                _evtaTiaAnzeigen = value;
            }
        }
        /// <summary>
        /// Unlike the neighbouring EvtaTia settings, it carries no XMLParser attribute. It starts
        /// false and stores without notifying.
        /// </summary>
        public bool EvtaTiaGruppenloginNutzen
        {
            get
            {
                return _evtaTiaGruppenloginNutzen;
            }
            set
            {
                _evtaTiaGruppenloginNutzen = value;
            }
        }

        /// <summary />
        [XMLParser(UseAES = true)]
        public string EvtaTiaGruppenloginPasswort
        {
            get
            {
                return _evtaTiaGruppenloginPasswort;
            }
            set
            {
                // Starts null, because no initializer or constructor line sets it. Stores without
                // notifying.
                _evtaTiaGruppenloginPasswort = value;
            }
        }


        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool IWMAnzeigen { get; set; }


        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool EvrenexAnzeigen { get; set; }

        /// <summary />
        [XMLParser]
        public bool DefinoAnzeigen { get; set; }

        /// <summary />
        [XMLParser(UseAES = true)]
        public string DefinoBenutzer
        {
            get
            {
                return benutzerName;
            }
            set
            {
                // Backed by the field benutzerName, which starts as an empty string. Only a real
                // change notifies.
                if (value != benutzerName)
                {
                    benutzerName = value;
                    OnPropertyChanged("DefinoBenutzer");
                }
            }
        }

        /// <summary />
        [XMLParser(UseAES = true)]
        public string DefinoPasswort
        {
            get
            {
                return _definoPasswort;
            }
            set
            {
                // Starts as an empty string. Compare-first, so re-entering the same text raises
                // nothing.
                if (value != _definoPasswort)
                {
                    _definoPasswort = value;
                    OnPropertyChanged("DefinoPasswort");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool FPOnlineAnzeigen { get; set; }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string FPOnlineBenutzer
        {
            get
            {
                return _FPOnlineBenutzer;
            }
            set
            {
                // Marked JsonIgnore, unlike the Defino login above. Starts as an empty string and
                // notifies only on a change.
                if (value != _FPOnlineBenutzer)
                {
                    _FPOnlineBenutzer = value;
                    OnPropertyChanged("FPOnlineBenutzer");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string FPOnlinePasswort
        {
            get
            {
                return _FPOnlinePasswort;
            }
            set
            {
                if (_FPOnlinePasswort != value)
                {
                    _FPOnlinePasswort = value;
                    OnPropertyChanged("FPOnlinePasswort");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public FpList<Tool> Tools { get; set; }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool LetztenKundeLaden
        {
            get
            {
                return letztenFallLaden;
            }
            set
            {
                if (value != letztenFallLaden)
                {
                    letztenFallLaden = value;
                    OnPropertyChanged("LetztenKundeLaden");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string LetzterKunde
        {
            get
            {
                return _letzterKunde;
            }
            set
            {
                // The StandardVerzeichnis setter also raises this notification, so bindings reread
                // LetzterKunde when the directory changes even if this value stayed the same.
                if (value != _letzterKunde)
                {
                    _letzterKunde = value;
                    OnPropertyChanged("LetzterKunde");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool SkipNetworkDrives { get; set; }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool OptAusdruck { get; set; }        

        /// <summary />
        [XMLParser]
        public bool LogoDrucken
        {
            get
            {
                return logoDrucken;
            }
            set
            {
                // These four print flags store without notifying. LogoDrucken,
                // LogoDeckblattDrucken and BeraterbildDrucken start true from their fields, while
                // MuenzenDrucken gets true from the constructor.
                logoDrucken = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool LogoDeckblattDrucken
        {
            get
            {
                return logoDeckblattDrucken;
            }
            set
            {
                logoDeckblattDrucken = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool BeraterbildDrucken
        {
            get
            {
                return beraterbildDrucken;
            }
            set
            {
                beraterbildDrucken = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool MuenzenDrucken
        {
            get
            {
                return muenzenDrucken;
            }
            set
            {
                muenzenDrucken = value;
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string BeraterBildPfad
        {
            get
            {
                return beraterbildPfad;
            }
            set
            {
                if (value != beraterbildPfad)
                {
                    // Starts as an empty string. Compare-first, and the path is not checked for
                    // existence.
                    beraterbildPfad = value;
                    OnPropertyChanged("BeraterBildPfad");
                }
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string PDFPasswort
        {
            get
            {
                return _PDFPasswort;
            }
            set
            {
                if (value != _PDFPasswort)
                {
                    // Starts as an empty string. Only a real change notifies.
                    _PDFPasswort = value;
                    OnPropertyChanged("PDFPasswort");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public bool Seitenzahlen
        {
            get
            {
                return seitenzahlen;
            }
            set
            {
                // The field starts true, and the constructor sets true again. No notification.
                seitenzahlen = value;
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public eToolTipOption ToolTipVisibility
        {
            get
            {
                return _toolTipVisibilty;
            }
            set
            {
                _toolTipVisibilty = value;
            }
        }

        /// <summary />
        [XMLParser]
        public eBundesland Bundesland
        {
            get
            {
                return bundesland;
            }
            set
            {
                // Bundesland, Berufsgruppe and StandardansichtRuhestandsdisplay store any enum
                // value, including values outside the defined members, without notifying.
                bundesland = value;
            }
        }

        /// <summary />
        [XMLParser]
        public eBerufsgruppe Berufsgruppe
        {
            get
            {
                return berufsgruppe;
            }
            set
            {
                berufsgruppe = value;
            }
        }

        /// <summary />
        [XMLParser]
        public eDarstellungRuhestandsdisplay StandardansichtRuhestandsdisplay
        {
            get
            {
                return ruhestandsdarstellung;
            }
            set
            {
                ruhestandsdarstellung = value;
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool GefuehrteBeratung
        {
            get
            {
                return gefuehrteBeratung;
            }
            set
            {
                // Stores without notifying. The constructor sets false, which repeats the field
                // default.
                gefuehrteBeratung = value;
            }
        }

        /// <summary />		
        [XMLParser]
        public bool DAV2004
        {
            get
            {
                return dav2004;
            }
            set
            {
                // Stores without notifying. The constructor changes it to true.
                dav2004 = value;
            }
        }

        /// <summary />
        [XMLParser]
        public double U1
        {
            get
            {
                return u1;
            }
            set
            {
                u1 = value;
            }
        }

        /// <summary />
        [XMLParser]
        public double U2
        {
            get
            {
                return u2;
            }
            set
            {
                u2 = value;
            }
        }

        /// <summary />		
        [XMLParser]
        public eFoerderquote GehaltsrechnerFoerderquotenBerechnung
        {
            get
            {
                return foerderquotenberechung;
            }
            set
            {
                foerderquotenberechung = value;
            }
        }

        /// <summary />		
        [XMLParser]
        public double RiesterMindestBeitrag
        {
            get
            {
                return riesterMindestBeitrag;
            }
            set
            {
                // Stored without limits. The constructor default is 60.
                riesterMindestBeitrag = value;
            }
        }

        /// <summary />				
        [XMLParser]
        public eOptionSteuervorteilAEG BasisRenteVorgabeAEG
        {
            get
            {
                return steuervorteilAEG;
            }
            set
            {
                // BasisRenteVorgabeAEG and BasisRenteVorgabeBEG store silently and are independent
                // of each other.
                steuervorteilAEG = value;
            }
        }

        /// <summary />				
        [XMLParser]
        public eOptionSteuervorteilAEG BasisRenteVorgabeBEG
        {
            get
            {
                return steuervorteilBEG;
            }
            set
            {
                steuervorteilBEG = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool GehaltsrechnerDetailsAnzeigen
        {
            get
            {
                return gehaltsrechnerDetailsAnzeigen;
            }
            set
            {
                // Both calculator display flags store silently. The constructor sets details to
                // true and real data to false.
                gehaltsrechnerDetailsAnzeigen = value;
            }
        }

        /// <summary />
        [XMLParser]
        public bool GehaltsrechnerRealDatenVorgeben
        {
            get
            {
                return gehaltsrechnerRealDatenVorgeben;
            }
            set
            {
                gehaltsrechnerRealDatenVorgeben = value;
            }
        }

        /// <summary />
        [XMLParser]
        public Kunden.SVAngabenPflegeVorgaben PflegeStationaer
        {
            get
            {
                return _pflegestationaer;
            }
            set
            {
                // Replacing this object discards the values that PflegeHelper filled in during
                // construction, unless the new object carries its own. The setter does not notify,
                // and DeepCopy shares the instance.
                _pflegestationaer = value;
            }
        }

        /// <summary />
        [XMLParser]
        public Kunden.SVAngabenPflegeVorgaben PflegeAmbulant
        {
            get
            {
                return _pflegeambulant;
            }
            set
            {
                // Same behaviour as PflegeStationaer, for the ambulant care defaults.
                _pflegeambulant = value;
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public bool AutoUpdate
        {
            get
            {
                return autoUpdate;
            }
            set
            {
                // Stores without notifying. The constructor sets true.
                autoUpdate = value;
            }
        }

        /// <summary />		
        [XMLParser]
        [JsonIgnore]
        public string ProxyAddress
        {
            get
            {
                return _proxyAddress;
            }
            set
            {
                // Stored as given, with no format check. Notifies on every assignment.
                _proxyAddress = value;
                OnPropertyChanged("ProxyAddress");
            }
        }

        /// <summary />		
        [XMLParser]
        [JsonIgnore]
        public int ProxyPort
        {
            get
            {
                return _proxyPort;
            }
            set
            {
                // Any int is accepted, including the starting 0 and values outside the TCP port
                // range. Notifies on every assignment.
                _proxyPort = value;
                OnPropertyChanged("ProxyPort");
            }
        }

        /// <summary />		
        [XMLParser]
        [JsonIgnore]
        public string ProxyUser
        {
            get
            {
                return proxyUser;
            }
            set
            {
                proxyUser = value;
                OnPropertyChanged("ProxyUser");
            }
        }

        /// <summary />		
        [JsonIgnore]
        [XMLParser]
        public string ProxyPassword
        {
            get
            {
                return proxyPassword;
            }
            set
            {
                // Notifies on every assignment. The constructor's empty string is the starting
                // value.
                proxyPassword = value;
                OnPropertyChanged("ProxyPassword");
            }
        }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public string Favoriten
        {
            get
            {
                return favs;
            }
            set
            {
                // Held as one string that nothing in this class splits or parses. Starts null.
                favs = value;
            }
        }


        /// <summary />		
        [XMLParser]
        [JsonIgnore]
        public double WindowLeft
        {
            get
            {
                return windowLeft;
            }
            set
            {
                // The geometry setters accept any double, negative or zero sizes included, and
                // raise no notification.
                windowLeft = value;
            }
        }

        /// <summary />				
        [XMLParser]
        [JsonIgnore]
        public double WindowWidth
        {
            get
            {
                return windowWidth;
            }
            set
            {
                windowWidth = value;
            }
        }

        /// <summary />		
        [XMLParser]
        [JsonIgnore]
        public double WindowTop
        {
            get
            {
                return windowTop;
            }
            set
            {
                windowTop = value;
            }
        }

        /// <summary />				
        [XMLParser]
        [JsonIgnore]
        public double WindowHeight
        {
            get
            {
                return windowHeight;
            }
            set
            {
                windowHeight = value;
            }
        }

        /// <summary />		
        [XMLParser]
        [JsonIgnore]
        public bool WindowMaximized
        {
            get
            {
                return _windowMaximized;
            }
            set
            {
                // Stores without notifying. Both the field initializer and the constructor give
                // true.
                _windowMaximized = value;
            }
        }

        /// <summary />		
        [XMLParser]
        [JsonIgnore]
        public string SelectedStyle
        {
            get
            {
                return selectedStyle;
            }
            set
            {
                // Stores without notifying. Starts as the constructor's empty string.
                selectedStyle = value;
            }
        }

        #region Farben

        /// <summary />
        [XMLParser]
        public string UiBorderColor
        {
            get
            {
                return _uiBorderColor;
            }
            set
            {
                // The colour text is stored without validation. Any string, null included, is
                // accepted when it differs from the current one.
                if (value != _uiBorderColor)
                {
                    _uiBorderColor = value;
                    OnPropertyChanged("UiBorderColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string UiBackgroundColor
        {
            get
            {
                return _uiBackgroundColor;
            }
            set
            {
                if (value != _uiBackgroundColor)
                {
                    _uiBackgroundColor = value;
                    OnPropertyChanged("UiBackgroundColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string UiForegroundColor
        {
            get
            {
                return _uiForegroundColor;
            }
            set
            {
                if (value != _uiForegroundColor)
                {
                    _uiForegroundColor = value;
                    OnPropertyChanged("UiForegroundColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string UiHoverRowColor
        {
            get
            {
                return _uiHoverRowColor;
            }
            set
            {
                if (value != _uiHoverRowColor)
                {
                    _uiHoverRowColor = value;
                    OnPropertyChanged("UiHoverRowColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string UiHoverColor
        {
            get
            {
                return _uiHoverColor;
            }
            set
            {
                if (value != _uiHoverColor)
                {
                    _uiHoverColor = value;
                    OnPropertyChanged("UiHoverColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string UiFocusColor
        {
            get
            {
                return _uiFocusColor;
            }
            set
            {
                if (value != _uiFocusColor)
                {
                    _uiFocusColor = value;
                    OnPropertyChanged("UiFocusColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string WindowBackgroundColor
        {
            get
            {
                // While Registrierung.IsDranevelRenlaVikZweiteInstanz is set, the getter returns a
                // fixed colour instead of the stored one. The setter still compares against and
                // writes the field. So the saved value survives and is returned again once the
                // flag is no longer set.
                if (Registrierung.IsDranevelRenlaVikZweiteInstanz)
                    return "#9A1E92";
                return _windowBackground;
            }
            set
            {
                // The comparison is against the field, not the getter's result. So while the
                // override flag is set, assigning the same fixed colour still stores it as the
                // user's own value.
                if (value != _windowBackground)
                {
                    _windowBackground = value;
                    OnPropertyChanged("WindowBackgroundColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string BackgroundColor
        {
            get
            {
                return _background;
            }
            set
            {
                if (value != _background)
                {
                    _background = value;
                    OnPropertyChanged("BackgroundColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string RectBackgroundColor
        {
            get
            {
                return _rectbackground;
            }
            set
            {
                if (value != _rectbackground)
                {
                    _rectbackground = value;
                    OnPropertyChanged("RectBackgroundColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string ForegroundColor
        {
            get
            {
                return _textColor;
            }
            set
            {
                if (value != _textColor)
                {
                    _textColor = value;
                    OnPropertyChanged("ForegroundColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string BorderColor
        {
            get
            {
                return _border;
            }
            set
            {
                if (value != _border)
                {
                    _border = value;
                    OnPropertyChanged("BorderColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string MenuColor
        {
            get
            {
                // Same override as WindowBackgroundColor: a fixed colour is returned while the
                // flag is set, and the stored value is kept.
                if (Registrierung.IsDranevelRenlaVikZweiteInstanz)
                    return "#FF0000";
                return _menu;
            }
            set
            {
                // Like WindowBackgroundColor, this compares and writes the stored field,
                // regardless of what the getter currently returns.
                if (value != _menu)
                {
                    _menu = value;
                    OnPropertyChanged("MenuColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string MenuColor2
        {
            get
            {
                return _menu2;
            }
            set
            {
                if (value != _menu2)
                {
                    _menu2 = value;
                    OnPropertyChanged("MenuColor2");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string LogoBackgroundColor
        {
            get
            {
                return _logobg;
            }
            set
            {
                // Compare-first. The constructor's fallback is the starting value.
                if (value != _logobg)
                {
                    _logobg = value;
                    OnPropertyChanged("LogoBackgroundColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string LogoBorderColor
        {
            get
            {
                return _logoBorderColor;
            }
            set
            {
                if (value != _logoBorderColor)
                {
                    _logoBorderColor = value;
                    OnPropertyChanged("LogoBorderColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string SelectedRowColor
        {
            get
            {
                return _selectedRowColor;
            }
            set
            {
                if (value != _selectedRowColor)
                {
                    // Compare-first. The starting value is the constructor's upper-case fallback
                    // text.
                    _selectedRowColor = value;
                    OnPropertyChanged("SelectedRowColor");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public string MainBackgroundColor
        {
            get
            {
                // Same override as WindowBackgroundColor: a fixed colour is returned while the
                // flag is set, and the stored value is kept.
                if (Registrierung.IsDranevelRenlaVikZweiteInstanz)
                    return "#FF0000";
                return _mainBackgroundColor;
            }
            set
            {
                if (value != _mainBackgroundColor)
                {
                    _mainBackgroundColor = value;
                    OnPropertyChanged("MainBackgroundColor");
                }
            }
        }

        #endregion

        /// <summary />			
        [XMLParser]
        public VSAOptionen VSAOptionen { get; set; }

        /// <summary />		
        [XMLParser]
        public FpList<Kunden.BedarfLiquiditaetZahlung> Zahlungen
        {
            get
            {
                return this.zahlungen;
            }
            set
            {
                // != here is a reference comparison unless FpList defines its own operator. With
                // the default, assigning the same list instance raises nothing, while a different
                // list with equal contents notifies.
                if (value != this.zahlungen)
                {
                    this.zahlungen = value;
                    OnPropertyChanged("Zahlungen");
                }
            }
        }

        /// <summary />
        [XMLParser]
        public Rechner.FoerderAnalyseRechnerEingaben FoerderanalyseVorgaben { get; set; }
        /// <summary />
        [XMLParser]
        public Kunden.Anforderungsprofil Anforderungsprofil { get; set; }

        /// <summary />
        [XMLParser]
        [JsonIgnore]
        public List<Kunden.GeladenerFall> LetzteFaelle { get; set; }

        /// <summary>
        /// Returns a copy in which only SchichtenvergleichStandard, RuhestandStandard,
        /// VersorgungsstatusStandard and FoerderanalyseVorgaben are duplicated. Every other
        /// reference member stays shared between original and copy, so changing it through the copy
        /// also changes the original. This includes Ergebnisse, Tools, LetzteFaelle, Zahlungen, the
        /// Pflege defaults, VSAOptionen, Anforderungsprofil, MultiTool, EntgeldoptimierungsOptionen
        /// and Qualifikationen.
        /// </summary>
        public Options DeepCopy()
        {
            // MemberwiseClone copies every field shallowly, including the public directory fields
            // and all value-type settings, so those need no extra step.
            Options copy = (Options)MemberwiseClone();
            // These four calls need non-null objects. The constructor creates all four, so
            // DeepCopy throws here only if one of them was later set to null.
            copy.SchichtenvergleichStandard = SchichtenvergleichStandard.DeepCopy();
            copy.RuhestandStandard = RuhestandStandard.DeepCopy();
            copy.VersorgungsstatusStandard = VersorgungsstatusStandard.DeepCopy(false);
            copy.FoerderanalyseVorgaben = FoerderanalyseVorgaben.DeepCopy();
            // The copy starts with every value-type setting and every string equal to the
            // original's, because MemberwiseClone copied them.
            return copy;
        }

        /// <summary />		
        [XMLParser]
        [JsonIgnore]
        public bool AlternativesUpdateNutzen { get; set; }

        /// <summary>
        /// The constructor does not assign Fipo24Logo, so this initializer of true is the effective
        /// starting value.
        /// </summary>
        private bool fipo24Logo = true;

        /// <summary>
        /// Whether the product logo is shown besides the adviser's own (branding option, saved
        /// with the customizing file); on by default, like the main window's option.
        /// </summary>
        [XMLParser]
        public bool Fipo24Logo
        {
            get
            {
                return fipo24Logo;
            }
            set
            {
                // Compare-first: only a real change stores the value and notifies.
                if (value != fipo24Logo)
                {
                    fipo24Logo = value;
                    OnPropertyChanged("Fipo24Logo");
                }
            }
        }
    }
}
