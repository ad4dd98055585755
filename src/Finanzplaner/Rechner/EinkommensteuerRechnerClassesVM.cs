/*
 * Holds the inputs and results of an income-tax calculation that compares a tax year with a
 * comparison year. EinkommensteuerRechnerEingaben stores every user entry. Each of its setters
 * stores a new value and raises PropertyChanged only when the value differs from the stored one.
 * Several numeric setters first pass the value through MinMaxHelper.CheckMinMax.
 * EinkommensteuerRechnerErgebnis groups several EinkommenSteuerRechnerErgebnisJahr objects (old,
 * new, difference, before and after Abfindung, plus a list of years), two chart descriptions,
 * visibility switches and fixed German help texts. EinkommenSteuerRechnerErgebnisJahr holds one
 * year's figures and works out Summe, Netto and ZeigeAbgeltungssteuer from them each time they are
 * read.
 */
namespace Finanzplaner.Rechner
{
    using System.Collections.ObjectModel;
    using Finanzplaner.Allgemein;
    using Finanzplaner.Allgemein.Charts;
    using Finanzplaner.SharedEnums;
    using Finanzplaner.ViewModel;

    /// <summary>
    /// Input model for the tax calculation. Every input property carries the XMLParser attribute.
    /// The amounts marked WriteIfDefaultValue = false all start at zero in a new instance.
    /// </summary>
    public sealed class EinkommensteuerRechnerEingaben : ViewModelBase
    {
        #region Eingabewerte

        /// <summary>
        /// The field initialisers set the starting state of a new instance: tax year 2023, church
        /// tax on, North Rhine-Westphalia, zvE 30000 and EinkommensMehrungMinderung 1000. Reset
        /// writes different values, so a new object and a reset object are not equal.
        /// </summary>
        private eSteuerjahre MySteuerjahr = eSteuerjahre.Steuerjahr2023;

        [XMLParser()]
        public eSteuerjahre Steuerjahr
        {
            get { return this.MySteuerjahr; }
            set
            {
                // Every setter in this class follows the same order: compare, then store, then
                // notify. Assigning the value that is already stored therefore raises no
                // PropertyChanged and reaches no listener.
                if (value != this.MySteuerjahr)
                {
                    this.MySteuerjahr = value;
                    OnPropertyChanged(nameof(Steuerjahr));
                }
            }
        }

        private eEinkommenVorgabe myEinkommenVorgabe;
        [XMLParser()]
        public eEinkommenVorgabe EinkommenVorgabe
        {
            get
            {
                return this.myEinkommenVorgabe;
            }
            set
            {
                if (this.myEinkommenVorgabe != value)
                {
                    this.myEinkommenVorgabe = value;
                    OnPropertyChanged(nameof(EinkommenVorgabe));
                }
            }
        }

        private eSteuerTabelle mySteuerTabelle;
        [XMLParser()]
        public eSteuerTabelle Steuerberechnung_nach
        {
            get { return this.mySteuerTabelle; }
            set
            {
                if (value != this.mySteuerTabelle)
                {
                    this.mySteuerTabelle = value;
                    // Notifications here pass the property name as a string literal. If a property
                    // is renamed, the literal must be renamed with it, or listeners keep waiting
                    // for the old name.
                    OnPropertyChanged("Steuerberechnung_nach");
                }
            }
        }

        private bool myKirchensteuerpflichtig = true;
        [XMLParser()]
        public bool Kirchensteuerpflichtig
        {
            get { return this.myKirchensteuerpflichtig; }
            set
            {
                if (value != this.myKirchensteuerpflichtig)
                {
                    this.myKirchensteuerpflichtig = value;
                    OnPropertyChanged("Kirchensteuerpflichtig");
                }
            }
        }
        private bool MyKirchensteuerKappung = false;
        [XMLParser()]
        public bool KirchensteuerKappung
        {
            get { return this.MyKirchensteuerKappung; }
            set
            {
                if (value != this.MyKirchensteuerKappung)
                {
                    this.MyKirchensteuerKappung = value;
                    OnPropertyChanged("KirchensteuerKappung");
                }
            }
        }

        /// <summary>
        /// Starts at NordrheinWestfalen, and Reset writes the same state again.
        /// </summary>
        private eBundesland myBundesland = eBundesland.NordrheinWestfalen;
        [XMLParser()]
        public eBundesland Bundesland
        {
            get { return this.myBundesland; }
            set
            {
                if (value != this.myBundesland)
                {
                    this.myBundesland = value;
                    OnPropertyChanged("Bundesland");
                }
            }
        }

        private eKinderfreibetragGesamt myKinderfreibetrag;
        [XMLParser()]
        public eKinderfreibetragGesamt KinderFreibetrag
        {
            get { return this.myKinderfreibetrag; }
            set
            {
                if (value != this.myKinderfreibetrag)
                {
                    this.myKinderfreibetrag = value;
                    OnPropertyChanged("KinderFreibetrag");
                }
            }
        }

        /// <summary>
        /// A plain stored flag. Nothing in this class ties it to the two unterjährig fields below
        /// or clears them when it is switched off.
        /// </summary>
        private bool myUnterjaehrigerKinderfreibetragAnzeigen = false;
        [XMLParser()]
        public bool UnterjaehrigerKinderfreibetragAnzeigen
        {
            get { return this.myUnterjaehrigerKinderfreibetragAnzeigen; }
            set
            {
                if (value != this.myUnterjaehrigerKinderfreibetragAnzeigen)
                {
                    this.myUnterjaehrigerKinderfreibetragAnzeigen = value;
                    OnPropertyChanged("UnterjaehrigerKinderfreibetragAnzeigen");
                }
            }
        }

        /// <summary>
        /// The property name and its backing field name differ. This entry works together with
        /// UnterjaehrigerKinderfreibetragNachkomma: this one takes a whole count from eAnzahl, the
        /// other takes its value from eKinderfreibetragGesamt.
        /// </summary>
        private eAnzahl MyUnterjaehrigerKinderfreibetragVor = eAnzahl.Anzahl0;
        [XMLParser()]
        public eAnzahl UnterjaehrigerKinderfreibetrag
        {
            get { return this.MyUnterjaehrigerKinderfreibetragVor; }
            set
            {
                if (value != this.MyUnterjaehrigerKinderfreibetragVor)
                {
                    this.MyUnterjaehrigerKinderfreibetragVor = value;
                    OnPropertyChanged("UnterjaehrigerKinderfreibetrag");
                }
            }
        }

        /// <summary>
        /// A new instance starts at Freibetrag00_24, while Reset sets Freibetrag00, so the two
        /// starting states differ here as well.
        /// </summary>
        private eKinderfreibetragGesamt MyUnterjaehrigerKinderfreibetragNachkomma = eKinderfreibetragGesamt.Freibetrag00_24;
        [XMLParser()]
        public eKinderfreibetragGesamt UnterjaehrigerKinderfreibetragNachkomma
        {
            get { return this.MyUnterjaehrigerKinderfreibetragNachkomma; }
            set
            {
                if (value != this.MyUnterjaehrigerKinderfreibetragNachkomma)
                {
                    this.MyUnterjaehrigerKinderfreibetragNachkomma = value;
                    OnPropertyChanged("UnterjaehrigerKinderfreibetragNachkomma");
                }
            }
        }

        /// <summary>
        /// Initialised to 30000, while Reset sets 0.
        /// </summary>
        private double myzVE = 30000;
        /// <summary>
        /// zu versteuerndes Einkommen
        /// </summary>
        [XMLParser()]
        public double zvE
        {
            get { return this.myzVE; }
            set
            {
                // CheckMinMax receives the value by reference, with the bounds 10,000,000 and
                // -10,000,000. Any change it makes happens before the equality check, and the
                // changed value is what gets stored and compared.
                MinMaxHelper.CheckMinMax(ref value, 10000000.0, -10000000.0);
                if (value != this.myzVE)
                {
                    this.myzVE = value;
                    OnPropertyChanged("zvE");
                }
            }
        }

        private double MyAE;
        [XMLParser(WriteIfDefaultValue = false)]
        public double AusserordentlicheEinkuenfte
        {
            get { return this.MyAE; }
            set
            {
                // Only the bound 10,000,000 is passed here. Any other limit is left to CheckMinMax
                // itself. AusserordentlicheEinkuenfte2, Einkommensersatzleistungen and
                // Einkommensersatzleistungen2 use the same single-bound call.
                MinMaxHelper.CheckMinMax(ref value, 10000000.0);
                if (value != this.MyAE)
                {
                    this.MyAE = value;
                    OnPropertyChanged("AusserordentlicheEinkuenfte");
                }
            }
        }

        private double myAEKV;
        //Einkommen aus Kapitalvermögen
        [XMLParser()]
        public double EinkuenfteAusKapitalvermoegen
        {
            get { return this.myAEKV; }
            set
            {
                // This setter makes no CheckMinMax call. Any double, including negative values and
                // values beyond the bounds used elsewhere, is stored exactly as given.
                if (value != this.myAEKV)
                {
                    this.myAEKV = value;
                    OnPropertyChanged("EinkuenfteAusKapitalvermoegen");
                }
            }
        }

        private double MyAE2;
        [XMLParser(WriteIfDefaultValue = false)]
        public double AusserordentlicheEinkuenfte2
        {
            get { return this.MyAE2; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000.0);
                if (value != this.MyAE2)
                {
                    this.MyAE2 = value;
                    OnPropertyChanged("AusserordentlicheEinkuenfte2");
                }
            }
        }

        private double myEEL;
        [XMLParser(WriteIfDefaultValue = false)]
        public double Einkommensersatzleistungen
        {
            get { return this.myEEL; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000.0);
                if (value != this.myEEL)
                {
                    this.myEEL = value;
                    OnPropertyChanged("Einkommensersatzleistungen");
                }
            }
        }

        private double myEEL2;
        [XMLParser(WriteIfDefaultValue = false)]
        public double Einkommensersatzleistungen2
        {
            get { return this.myEEL2; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000.0);
                if (value != this.myEEL2)
                {
                    this.myEEL2 = value;
                    OnPropertyChanged("Einkommensersatzleistungen2");
                }
            }
        }

        /// <summary>
        /// This is the second year of the comparison. A new instance sets both years to 2023. Reset
        /// copies the freshly written Steuerjahr into it, so after Reset both years are equal.
        /// </summary>
        private eSteuerjahre SteuerjahrVergl = eSteuerjahre.Steuerjahr2023;
        [XMLParser()]
        public eSteuerjahre SteuerjahrVergleich
        {
            get { return this.SteuerjahrVergl; }
            set
            {
                if (value != this.SteuerjahrVergl)
                {
                    this.SteuerjahrVergl = value;
                    OnPropertyChanged("SteuerjahrVergleich");
                }
            }
        }

        /// <summary>
        /// The != operator compares C# strings by content. Assigning the same text again therefore
        /// raises no notification. A null value is stored unchanged, because nothing checks for it.
        /// </summary>
        private string myNotizen = string.Empty;
        [XMLParser()]
        public string Notizen
        {
            get { return this.myNotizen; }
            set
            {
                if (value != this.myNotizen)
                {
                    this.myNotizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }


        /// <summary>
        /// This is a signed amount limited to ±10,000,000 like zvE. It starts at 1000, while Reset
        /// sets it to 0. The numbered backing fields do not follow the property names:
        /// myMehrungMinderung1 backs this property, myMehrungMinderung backs
        /// EinkommensteuerNeuMehrungMinderung, and myMehrungMinderung2 backs
        /// EinkommensteuerMehrungMinderung.
        /// </summary>
        private double myMehrungMinderung1 = 1000.0;
        [XMLParser()]
        public double EinkommensMehrungMinderung
        {
            get { return this.myMehrungMinderung1; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000.0, -10000000.0);
                if (value != this.myMehrungMinderung1)
                {
                    this.myMehrungMinderung1 = value;
                    OnPropertyChanged("EinkommensMehrungMinderung");
                }
            }
        }

        /// <summary>
        /// This signed amount is kept separate from EinkommensteuerMehrungMinderung below. Both use
        /// the same ±10,000,000 bounds and both start at zero.
        /// </summary>
        private double myMehrungMinderung;
        [XMLParser(WriteIfDefaultValue = false)]
        public double EinkommensteuerNeuMehrungMinderung
        {
            get { return this.myMehrungMinderung; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000.0, -10000000.0);
                if (value != this.myMehrungMinderung)
                {
                    this.myMehrungMinderung = value;
                    OnPropertyChanged("EinkommensteuerNeuMehrungMinderung");
                }
            }
        }


        private double myMehrungMinderung2;
        [XMLParser(WriteIfDefaultValue = false)]
        public double EinkommensteuerMehrungMinderung
        {
            get { return this.myMehrungMinderung2; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000.0, -10000000.0);
                if (value != this.myMehrungMinderung2)
                {
                    this.myMehrungMinderung2 = value;
                    OnPropertyChanged("EinkommensteuerMehrungMinderung");
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the copy with MemberwiseClone. For this class's own fields, that copy is
        /// complete: they are all enums, doubles, bools or an immutable string, so the clone and
        /// the original share no mutable state through them. A memberwise copy also carries over
        /// delegate fields, so both handler-removal calls are made on the clone, never on the
        /// original.
        /// </summary>
        public EinkommensteuerRechnerEingaben DeepCopy()
        {
            EinkommensteuerRechnerEingaben result = (EinkommensteuerRechnerEingaben)this.MemberwiseClone();
            result.ClearEventHandlers();
            result.RemoveEventHandlers();
            return result;
        }

        /// <summary>
        /// Writes the backing fields directly instead of going through the setters. No
        /// PropertyChanged is raised and CheckMinMax is skipped, so a bound view must be refreshed
        /// by the caller.
        /// </summary>
        public void Reset()
        {
            this.MySteuerjahr = eSteuerjahre.Steuerjahr2020;
            // This must run after the line above, because it copies the year that line has just
            // written. Both years then start at 2020.
            this.SteuerjahrVergl = this.MySteuerjahr;
            this.myEinkommenVorgabe = eEinkommenVorgabe.Einkommen;
            this.myBundesland = eBundesland.NordrheinWestfalen;

            this.myKinderfreibetrag = eKinderfreibetragGesamt.Freibetrag00;
            this.myUnterjaehrigerKinderfreibetragAnzeigen = false;
            this.MyUnterjaehrigerKinderfreibetragVor = eAnzahl.Anzahl0;
            this.MyUnterjaehrigerKinderfreibetragNachkomma = eKinderfreibetragGesamt.Freibetrag00;
            // Reset turns church tax off, while a new instance starts with it on.
            this.myKirchensteuerpflichtig = false;
            this.MyKirchensteuerKappung = false;
            this.mySteuerTabelle = eSteuerTabelle.Grundtabelle;

            // Clears every amount, including EinkommensMehrungMinderung, which starts at 1000 in a
            // new instance, and empties Notizen.
            this.myzVE = 0;
            this.myEEL = 0;
            this.MyAE = 0;
            this.myAEKV = 0;
            this.myMehrungMinderung1 = 0;
            this.myMehrungMinderung2 = 0;
            this.myMehrungMinderung = 0;
            this.myEEL2 = 0;
            this.MyAE2 = 0;
            this.myNotizen = string.Empty;
        }
    }

    /// <summary>
    /// Result container that is filled from outside. Apart from the fixed texts and
    /// KirchenSteuerText, it calculates nothing. Its only setter that raises PropertyChanged is
    /// ZeigeKirchenSteuer.
    /// </summary>
    public sealed class EinkommensteuerRechnerErgebnis : ViewModelBase
    {
        /// <summary>
        /// Creates every nested result object, the list of years and both chart descriptions up
        /// front. Readers such as KirchenSteuerText therefore find Ergebnis_alt non-null until
        /// someone replaces it. Strings stay null and visibility flags stay at the enum's zero
        /// value.
        /// </summary>
        public EinkommensteuerRechnerErgebnis()
        {
            this.Jahre = new ObservableCollection<EinkommenSteuerRechnerErgebnisJahr>();
            this.Ergebnis_alt = new EinkommenSteuerRechnerErgebnisJahr();
            this.Ergebnis_neu = new EinkommenSteuerRechnerErgebnisJahr();
            this.Ergebnis_Differenz = new EinkommenSteuerRechnerErgebnisJahr();
            this.VorAbfindung = new EinkommenSteuerRechnerErgebnisJahr();
            this.NachAbfindung = new EinkommenSteuerRechnerErgebnisJahr();
            this.DiagrammDatenAlt = new BarChartDescription();
            this.DiagrammDatenNeu = new BarChartDescription();
        }
        /// <summary>
        /// Like most setters in this class, this one stores the value without notifying. A view
        /// sees the change only when it reads the property again.
        /// </summary>
        private eVisibility myZeigeBerechnungAbfindung;
        public eVisibility ZeigeBerechnungAbfindung
        {
            get { return this.myZeigeBerechnungAbfindung; }
            set { this.myZeigeBerechnungAbfindung = value; }
        }
        private string myBeschriftungAbfindung1;
        public string BeschriftungAbfindung1
        {
            get { return this.myBeschriftungAbfindung1; }
            set { this.myBeschriftungAbfindung1 = value; }
        }

        private EinkommenSteuerRechnerErgebnisJahr Vor_Abfindung;
        public EinkommenSteuerRechnerErgebnisJahr VorAbfindung
        {
            get { return this.Vor_Abfindung; }
            set { this.Vor_Abfindung = value; }
        }

        private EinkommenSteuerRechnerErgebnisJahr Nach_Abfindung;
        public EinkommenSteuerRechnerErgebnisJahr NachAbfindung
        {
            get { return this.Nach_Abfindung; }
            set { this.Nach_Abfindung = value; }
        }

        private double myUnterschiedsbetrag;
        public double Unterschiedsbetrag
        {
            get { return this.myUnterschiedsbetrag; }
            set { this.myUnterschiedsbetrag = value; }
        }

        private double mySteuerUnterschiedsbetrag;
        public double SteuernUnterschiedsbetrag
        {
            get { return this.mySteuerUnterschiedsbetrag; }
            set { this.mySteuerUnterschiedsbetrag = value; }
        }


        /// <summary>
        /// The backing field names differ from the property names here and for
        /// Vorteil_FuenftelRegelung. Callers and bindings use the property names.
        /// </summary>
        private double MyEST_Alt_ohne_Abfindung;
        public double EST_ohne_FuenftelRegelung
        {
            get { return this.MyEST_Alt_ohne_Abfindung; }
            set { this.MyEST_Alt_ohne_Abfindung = value; }
        }

        private double MyVorteil_eining;
        public double Vorteil_FuenftelRegelung
        {
            get { return this.MyVorteil_eining; }
            set { this.MyVorteil_eining = value; }
        }

        private string myErlaeterungGrenzsteuersatz;
        public string ErlaeterungGrenzsteuersatz
        {
            get { return this.myErlaeterungGrenzsteuersatz; }
            set { this.myErlaeterungGrenzsteuersatz = value; }
        }

        private eVisibility myZeigeKinderfreibetrag;
        public eVisibility ZeigeKinderfreibetragGanz
        {
            get { return this.myZeigeKinderfreibetrag; }
            set { this.myZeigeKinderfreibetrag = value; }
        }

        private eVisibility myZeigeUnterjaehrigerKinderfreibetrag;
        public eVisibility ZeigeKinderfreibetragUnterjaehrig
        {
            get { return this.myZeigeUnterjaehrigerKinderfreibetrag; }
            set { this.myZeigeUnterjaehrigerKinderfreibetrag = value; }
        }


        private BarChartDescription MyDiagrammDatenAlt;
        public BarChartDescription DiagrammDatenAlt
        {
            get { return this.MyDiagrammDatenAlt; }
            set { this.MyDiagrammDatenAlt = value; }
        }

        private BarChartDescription MyDiagrammDatenNeu;
        public BarChartDescription DiagrammDatenNeu
        {
            get { return this.MyDiagrammDatenNeu; }
            set { this.MyDiagrammDatenNeu = value; }
        }

        /// <summary>
        /// A fixed disclaimer without a setter. Its sentences are separated by Windows line breaks
        /// (\r\n), not by HTML.
        /// </summary>
        public string WichtigerHinweis
        {
            get
            {
                return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. " +
                  "\r\nDie Berechnungen erfolgen ohne Gewähr und sind nicht als Finanzierungsangebot anzusehen. " +
                  "\r\nEs erfolgt keine steuerliche Beratung. Für eine Steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater.";
            }
        }

        /// <summary>
        /// This help text and those that follow are constant HTML fragments wrapped in &lt;p&gt;,
        /// unlike the plain-text WichtigerHinweis above.
        /// </summary>
        public string HinweisKinderfreibetrag
        {
            get
            {
                return "<p>Hier können Sie angeben, ob Sie auch unterjährige Kinderfreibeträge berücksichtigen möchten. Dies ist dann relevant, " +
                    "wenn der Kinderfreibetrag / das Kindergeld nur anteilig gezahlt wird, da z. B. das Kind im zu betrachtenden Jahr geboren ist. " +
                    "Der Geburtsmonat wird dabei unabhängig vom Tag berücksichtigt.</p>";
            }
        }

        public string HinweisEinkommensteuerMehungMiderung
        {
            get
            {
                return "<p>Erfassen Sie hier Beträge, die der Einkommensteuer hinzu bzw. abzurechnen sind. Dies können z. B. Altersvorsorgezulagen für " +
                    "einen Riester-Vertrag sein, sofern die Beiträge als Sonderausgabenabzug gem. § 10a EStG gelten gemacht wurden, oder Steuerermäßigungen " +
                    "für Handwerkerleistungen.</p>";
            }
        }

        public string HinweisVorgabeEinkommen
        {
            get
            {
                return "<p>Tragen Sie hier das Einkommen (§ 2 Abs. 4 EStG) ohne Kinderfreibeträge ein. " +
                    "Die Günstigerprüfung Kinderfreibetrag vs. Kindergeld (§§ 31, 32 Abs. 6 EStG) führt zur Ermittlung des zu versteuernden Einkommens (§ 2 Abs. 5 EStG).</p>";
            }
        }

        public string HinweisVorgabeZVEinkommen
        {
            get
            {
                return "<p>Tragen Sie hier das zu versteuernde Einkommen (§ 2 Abs. 5 EStG) ein. Das Einkommen (§ 2 Abs. 4 EStG) wird aus der Günstigerprüfung Kinderfreibetrag " +
                    "vs. Kindergeld (§§ 31, 32 Abs. 6 EStG) zurückgerechnet.</p>";
            }
        }

        /// <summary>
        /// This text has a setter, unlike the fixed texts around it. Nothing in this class fills it
        /// from HinweisVorgabeEinkommen or HinweisVorgabeZVEinkommen.
        /// </summary>
        private string myHinweisVorgabe;
        public string HinweisVorgabe
        {
            get { return this.myHinweisVorgabe; }
            set { this.myHinweisVorgabe = value; }
        }

        /// <summary>
        /// The constant HTML places a &lt;ul&gt; list inside the &lt;p&gt; element, and the list
        /// items are hard-coded.
        /// </summary>
        public string HinweisProgressionsvorbehalt
        {
            get
            {
                return "<p>Einkommensersatzleistungen führen dazu, dass auf bereits steuerpflichtige Einkünfte höhere Steuern entfallen, als ohne Einkommensersatzleistungen, " +
                    "obwohl diese selbst steuerfrei sind. Dies liegt am sogenannten Progressionsvorbehalt  (§ 32b EStG). Unter anderem unterliegen die folgenden Anteile dem Progressionsvorbehalt." +
                    "<ul>" +
                    "<li>Altersübergangsgeld (-Ausgleichsbetrag)</li>" +
                    "<li>Arbeitslosengeld / Teilarbeitslosengeld</li>" +
                    "<li>Elterngeld</li>" +
                    "<li>Insolvenzgeld</li>" +
                    "<li>Krankengeld</li>" +
                    "<li>Kurzarbeitergeld</li>" +
                    "<li>Mutterschaftsgeld (inkl. Zuschüssen)</li>" +
                    "<li>Winterausfallgeld</li>" +
                    "</ul>" +
                    "</p>";
            }
        }

        public string HinweisFuenftelregelung
        {
            get
            {
                return "<p>Außerordentliche Einkünfte wie z. B. Vergütungen aus einer mehrjährigen Tätigkeit werden gem. § 34 EStG mit der sogenannten Fünftelregelung begünstigt. " +
                    "Es handelt sich hierbei um Einkünfte, die über mehrere Jahre erwirtschaftet worden sind und in einem Jahr versteuert werden sollen. Ein Typisches Beispiel ist eine " +
                    "Abfindung oder eine Kapitalabfindung einer Unterstützungskasse.</p>";
            }
        }

        /// <summary>
        /// This settable table hint starts as null. The constructor does not fill it.
        /// </summary>
        private string myHinweisTextTabelle;
        public string HinweisTextTabelle
        {
            get { return this.myHinweisTextTabelle; }
            set { this.myHinweisTextTabelle = value; }
        }


        private EinkommenSteuerRechnerErgebnisJahr myErgebnis_alt;
        public EinkommenSteuerRechnerErgebnisJahr Ergebnis_alt
        {
            get
            {
                return this.myErgebnis_alt;
            }
            set
            {
                this.myErgebnis_alt = value;
            }
        }

        private EinkommenSteuerRechnerErgebnisJahr myErgebnis_neu;
        public EinkommenSteuerRechnerErgebnisJahr Ergebnis_neu
        {
            get
            {
                return this.myErgebnis_neu;
            }
            set
            {
                this.myErgebnis_neu = value;
            }
        }

        private EinkommenSteuerRechnerErgebnisJahr myErgebnis_diff;
        public EinkommenSteuerRechnerErgebnisJahr Ergebnis_Differenz
        {
            get
            {
                return this.myErgebnis_diff;
            }
            set
            {
                this.myErgebnis_diff = value;
            }
        }

        /// <summary>
        /// Adding items to or removing items from the ObservableCollection raises collection
        /// notifications. Replacing the whole collection through this setter raises none.
        /// </summary>
        private ObservableCollection<EinkommenSteuerRechnerErgebnisJahr> myJahre;
        public ObservableCollection<EinkommenSteuerRechnerErgebnisJahr> Jahre
        {
            get
            {
                return this.myJahre;
            }
            set
            {
                this.myJahre = value;
            }
        }

        public string KirchenSteuerText
        {
            get
            {
                // Reads the rate of Ergebnis_alt only. The format "0" prints no decimals, so a
                // rate of 9 gives "Kirchensteuer 9%". If Ergebnis_alt has been set to null, this
                // getter throws a NullReferenceException.
                return "Kirchensteuer " + this.Ergebnis_alt.KirchensteuerSatz.ToString("0") + "%";
            }
        }

        private string myChartVorAenderunglabelText2;
        public string ChartVorAenderunglabelText2
        {
            get { return this.myChartVorAenderunglabelText2; }
            set { this.myChartVorAenderunglabelText2 = value; }
        }

        private string myChartNachAenderunglabelText2;
        public string ChartNachAenderunglabelText2
        {
            get { return this.myChartNachAenderunglabelText2; }
            set { this.myChartNachAenderunglabelText2 = value; }
        }

        private eVisibility myZeigeKirchenSteuer;
        public eVisibility ZeigeKirchenSteuer
        {
            get { return this.myZeigeKirchenSteuer; }
            set
            {
                if (value != this.myZeigeKirchenSteuer)
                {
                    this.myZeigeKirchenSteuer = value;
                }
                // The notification sits outside the if. It therefore fires on every assignment,
                // even when the value is unchanged.
                OnPropertyChanged(nameof(ZeigeKirchenSteuer));
            }
        }

        /// <summary>
        /// These two flags are the only result properties marked with XMLParser. Their setters do
        /// not notify.
        /// </summary>
        private eVisibility myZeigeErgebnisEinkommen;
        [XMLParser()]
        public eVisibility ZeigeErgebnisEinkommen
        {
            get { return myZeigeErgebnisEinkommen; }
            set { myZeigeErgebnisEinkommen = value; }
        }

        private eVisibility myZeigeErgebnisZVEinkommen;
        [XMLParser()]
        public eVisibility ZeigeErgebnisZVEinkommen
        {
            get { return myZeigeErgebnisZVEinkommen; }
            set { myZeigeErgebnisZVEinkommen = value; }
        }
    }

    /// <summary>
    /// Holds one year's income and tax figures. Most setters notify only when the value changes.
    /// EinkuenfteAusKapitalvermoegen, Abgeltungssteuer, RueckzahlungKindergeld, EST5telRegegung and
    /// SteuerTabelle store their value without any notification.
    /// </summary>
    public sealed class EinkommenSteuerRechnerErgebnisJahr : ViewModelBase
    {
        private double myEinkommen;
        public double Einkommen
        {
            get
            {
                return this.myEinkommen;
            }
            set
            {
                if (this.myEinkommen != value)
                {
                    this.myEinkommen = value;
                    OnPropertyChanged(nameof(Einkommen));
                }
            }
        }

        private double myzVE;
        public double zvE
        {
            get
            {
                return this.myzVE;
            }
            set
            {
                if (this.myzVE != value)
                {
                    this.myzVE = value;
                    OnPropertyChanged(nameof(zvE));
                }
            }
        }

        private double myEEL;
        public double EEL
        {
            get
            {
                return this.myEEL;
            }
            set
            {
                if (this.myEEL != value)
                {
                    this.myEEL = value;
                    OnPropertyChanged(nameof(EEL));
                }
            }
        }

        private double myAE;
        public double AE
        {
            get
            {
                return this.myAE;
            }
            set
            {
                if (this.myAE != value)
                {
                    this.myAE = value;
                    OnPropertyChanged(nameof(AE));
                }
            }
        }

        /// <summary>
        /// This value feeds Netto, but its setter raises no notification.
        /// </summary>
        private double myAEKV;
        public double EinkuenfteAusKapitalvermoegen
        {
            get { return this.myAEKV; }
            set { this.myAEKV = value; }
        }


        private double myEst;
        public double ESt
        {
            get
            {
                return this.myEst;
            }
            set
            {
                if (this.myEst != value)
                {
                    this.myEst = value;
                    // This setter, like those of Soli and KiSt, also raises Summe, because Summe
                    // is calculated from these three values. Any new addend to Summe needs the
                    // same extra notification in its setter.
                    OnPropertyChanged(nameof(ESt));
                    OnPropertyChanged(nameof(Summe));
                }
            }
        }

        /// <summary>
        /// This value is subtracted in Netto and drives ZeigeAbgeltungssteuer, but changing it
        /// raises no notification for either of them.
        /// </summary>
        private double myAbgeltungssteuer;
        public double Abgeltungssteuer
        {
            get { return this.myAbgeltungssteuer; }
            set { this.myAbgeltungssteuer = value; }
        }

        public eVisibility ZeigeAbgeltungssteuer
        {
            get
            {
                // Uses an exact comparison with 0.0. Any other value, including 0.004 or a
                // negative amount, makes the row Visible.
                if (this.Abgeltungssteuer == 0.0)
                {
                    return eVisibility.Collapsed;
                }
                else
                {
                    return eVisibility.Visible;
                }
            }
        }


        private double MyRueckzahlungKindergeld;
        public double RueckzahlungKindergeld
        {
            get { return this.MyRueckzahlungKindergeld; }
            set { this.MyRueckzahlungKindergeld = value; }
        }

        /// <summary>
        /// The backing field name differs from the property name. Callers use EST5telRegegung.
        /// </summary>
        private double myEst_ohne_FuenftelRegelung;
        public double EST5telRegegung
        {
            get { return myEst_ohne_FuenftelRegelung; }
            set { myEst_ohne_FuenftelRegelung = value; }
        }

        private eSteuerTabelle mySteuerTabelle;
        public eSteuerTabelle SteuerTabelle
        {
            get { return this.mySteuerTabelle; }
            set { this.mySteuerTabelle = value; }
        }

        private double mySoli;
        public double Soli
        {
            get
            {
                return this.mySoli;
            }
            set
            {
                if (this.mySoli != value)
                {
                    this.mySoli = value;
                    OnPropertyChanged(nameof(Soli));
                    OnPropertyChanged(nameof(Summe));
                }
            }
        }

        private double myKiSt;
        public double KiSt
        {
            get
            {
                return this.myKiSt;
            }
            set
            {
                if (this.myKiSt != value)
                {
                    this.myKiSt = value;
                    OnPropertyChanged(nameof(KiSt));
                    OnPropertyChanged(nameof(Summe));
                }
            }
        }

        /// <summary>
        /// This is a stored value. Nothing here links it to Summe or to ESt.
        /// </summary>
        private double myEstGesamt;
        public double EstGesamt
        {
            get
            {
                return this.myEstGesamt;
            }
            set
            {
                if (value != this.myEstGesamt)
                {
                    this.myEstGesamt = value;
                    OnPropertyChanged(nameof(EstGesamt));
                }
            }
        }

        /// <summary>
        /// These average rates are stored as given and never worked out here from the tax amounts
        /// and income.
        /// </summary>
        private double myDurchschnittssteuersatz;
        public double Durchschnittssteuersatz_Est
        {
            get
            {
                return this.myDurchschnittssteuersatz;
            }
            set
            {
                if (this.myDurchschnittssteuersatz != value)
                {
                    this.myDurchschnittssteuersatz = value;
                    OnPropertyChanged(nameof(Durchschnittssteuersatz_Est));
                }
            }
        }

        private double myDurchschnittssteuersatz_Soli;
        public double Durchschnittssteuersatz_Soli
        {
            get
            {
                return this.myDurchschnittssteuersatz_Soli;
            }
            set
            {
                if (this.myDurchschnittssteuersatz_Soli != value)
                {
                    this.myDurchschnittssteuersatz_Soli = value;
                    OnPropertyChanged(nameof(Durchschnittssteuersatz_Soli));
                }
            }
        }

        private double myDurchschnittssteuersatz_KiSt;
        public double Durchschnittssteuersatz_KiSt
        {
            get
            {
                return this.myDurchschnittssteuersatz_KiSt;
            }
            set
            {
                if (this.myDurchschnittssteuersatz_KiSt != value)
                {
                    this.myDurchschnittssteuersatz_KiSt = value;
                    OnPropertyChanged(nameof(Durchschnittssteuersatz_KiSt));
                }
            }
        }

        private string myHinweisKappungKist;
        public string HinweisKappungKist
        {
            get
            {
                return this.myHinweisKappungKist;
            }
            set
            {
                if (this.myHinweisKappungKist != value)
                {
                    this.myHinweisKappungKist = value;
                    OnPropertyChanged(nameof(HinweisKappungKist));
                }
            }
        }

        private double myKirchensteuersatz;
        public double KirchensteuerSatz
        {
            get
            {
                return this.myKirchensteuersatz;
            }
            set
            {
                if (this.myKirchensteuersatz != value)
                {
                    this.myKirchensteuersatz = value;
                    OnPropertyChanged(nameof(KirchensteuerSatz));
                    // Raises "KirchenSteuerText" on this year object, by name as a string literal.
                    OnPropertyChanged("KirchenSteuerText");
                }
            }
        }

        /// <summary>
        /// Stored like the individual rates above. This class does not recompute it from them or
        /// from Summe.
        /// </summary>
        private double myDurchschnittssatzSumme;
        public double Durchschnittssteuersatz
        {
            get
            {
                return this.myDurchschnittssatzSumme;
            }
            set
            {
                if (this.myDurchschnittssatzSumme != value)
                {
                    this.myDurchschnittssatzSumme = value;
                    OnPropertyChanged(nameof(Durchschnittssteuersatz));
                }
            }
        }

        private string myErgebnisGuenstigerpruefung;
        public string ErgebnisGuenstigerpruefung
        {
            get
            {
                return this.myErgebnisGuenstigerpruefung;
            }
            set
            {
                if (this.myErgebnisGuenstigerpruefung != value)
                {
                    this.myErgebnisGuenstigerpruefung = value;
                    OnPropertyChanged(nameof(ErgebnisGuenstigerpruefung));
                }
            }
        }

        private double myGrenzsteuersatzEst;
        public double GrenzsteuerSatzEst
        {
            get { return this.myGrenzsteuersatzEst; }
            set
            {
                if (this.myGrenzsteuersatzEst != value)
                {
                    this.myGrenzsteuersatzEst = value;
                    OnPropertyChanged(nameof(GrenzsteuerSatzEst));
                }
            }
        }

        private double myGrenzsteuersatzSoli;
        public double GrenzsteuerSatzSoli
        {
            get { return this.myGrenzsteuersatzSoli; }
            set
            {
                if (this.myGrenzsteuersatzSoli != value)
                {
                    this.myGrenzsteuersatzSoli = value;
                    OnPropertyChanged(nameof(GrenzsteuerSatzSoli));
                }
            }
        }

        private double myGrenzsteuersatzKiSt;
        public double GrenzsteuerSatzKiSt
        {
            get { return this.myGrenzsteuersatzKiSt; }
            set
            {
                if (this.myGrenzsteuersatzKiSt != value)
                {
                    this.myGrenzsteuersatzKiSt = value;
                    OnPropertyChanged(nameof(GrenzsteuerSatzKiSt));
                }
            }
        }

        /// <summary>
        /// This is the combined marginal rate, stored as given. This class does not derive it from
        /// the three individual marginal rates.
        /// </summary>
        private double myGrenzsteuersatz;
        public double GrenzsteuerSatz
        {
            get { return this.myGrenzsteuersatz; }
            set
            {
                if (this.myGrenzsteuersatz != value)
                {
                    this.myGrenzsteuersatz = value;
                    OnPropertyChanged(nameof(GrenzsteuerSatz));
                }
            }
        }

        /// <summary>
        /// Calculated on every read. For example, ESt 10000 + Soli 550 + KiSt 900 gives 11450. ESt,
        /// Soli and KiSt each raise this property in their setters.
        /// </summary>
        public double Summe
        {
            get { return this.ESt + this.Soli + this.KiSt; }
        }

        /// <summary>
        /// Adds income, AE, EEL and capital income, then subtracts ESt, Soli, KiSt and
        /// Abgeltungssteuer. For example, 50000 + 0 + 0 + 1000 − 10000 − 0 − 900 − 250 = 39850.
        /// RueckzahlungKindergeld and EstGesamt play no part. No setter raises a notification for
        /// Netto.
        /// </summary>
        public double Netto
        {
            get { return this.Einkommen + this.AE + this.EEL + this.EinkuenfteAusKapitalvermoegen - this.ESt - this.Soli - this.KiSt - this.Abgeltungssteuer; }
        }
    }
}
