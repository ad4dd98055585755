/*
 * Holds one person's salary-calculator inputs for new occupational pension plans as notifying
 * properties that the view binds to and that carry the XMLParser attribute. Every setter compares
 * the incoming value with its backing field first and raises PropertyChanged, under the property's
 * own name, only when the two differ, so writing back an unchanged value is silent. Most members
 * are doubles, flags or enums, many in pairs where the name ending in 2 belongs to the second new
 * plan. Eight members hold nested objects created in the field initializers, and DeepCopy clones
 * the value fields in one step and then gives the copy its own nested objects.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Angaben einer Person zur betrieblichen Altersversorgung im Gehaltsrechner: neue bAV mit
    /// ihren Varianten, Hochrechnung, Zeitwertkonto, VWL, Krankenkassenwechsel und Dienstwagen.
    /// </summary>
    public sealed class bAVAngaben : ViewModelBase, IDeepCopy<bAVAngaben>
    {
        /// <summary>
        /// These two flags, like every other value-typed member here, carry WriteIfDefaultValue =
        /// false on their attribute, while all eight object-valued members use the plain
        /// XMLParser(0, 1, "") form.
        /// </summary>
        private bool _RealDatenVorgeben;
        private bool _VergleichsbruttoAusweisen;
        /// <summary>
        /// Each nested object starts as a fresh instance, so a new bAVAngaben never returns null
        /// for them. A member becomes null only when null is assigned through its setter, and
        /// DeepCopy allows for that case. The two projection objects are separate instances, so
        /// editing one never changes the other.
        /// </summary>
        private bavAngabenHochrechnung _HochrechnungRente1 = new bavAngabenHochrechnung();
        private bavAngabenHochrechnung _HochrechnungRente2 = new bavAngabenHochrechnung();
        /// <summary>
        /// The rates from here on are plain doubles with no range check in their setters, so
        /// negative values or values above 100 are stored exactly as given.
        /// </summary>
        private double _RenditeAnsparphase;
        private double _RenditeAnsparphase2;
        private double _GarantieRendite;
        private double _GarantieRendite2;
        private double _RenditeAuszahlungsphase;
        private double _RenditeAuszahlungsphase2;
        private double _AnteilAuszahlungEinmalig;
        private double _AnteilAuszahlungEinmalig2;
        private bool _BerechneAuswirkungenSV;
        /// <summary>
        /// The monthly contribution, the contribution from the special payment and the employer
        /// subsidy are separate fields, and no setter here changes or recomputes another.
        /// </summary>
        private double _BeitragZeitwertkonto;
        private double _BeitragZeitwertkontoSonderzahlung;
        private double _ZuschussAGZeitwertkonto;
        private double _ZeitwertkontoEntnahme;
        private double _ZeitwertkontoVerzinsung;
        /// <summary>
        /// The enum choice and the percentage next to it are independent fields. Setting one
        /// neither clears nor recomputes the other, for the first plan and the second plan alike.
        /// </summary>
        private eAGZuschussProzent _AGZuschussProzentAuswahl;
        private double _AGZuschussProzent;
        private eAGZuschussProzent _AGZuschussProzentAuswahl2;
        private double _AGZuschussProzent2;
        private bool _Krankenkassenwechsel;
        private KV _Krankenversicherung = new KV();
        private bool _Kirchenaustritt;
        private double _Gehaltserhoehung;
        private double _Sonderzahlung;
        private eGehaltsansicht _VergleichVorNeuerBav;
        private eGehaltsansicht _VergleichVorNeuerBav2;
        /// <summary>
        /// Five separate baVVorgaben instances hold the first plan, its variants A to C and the
        /// second plan. Because each is created on its own, editing variant A never changes
        /// neuebAV1.
        /// </summary>
        private baVVorgaben _neuebAV1 = new baVVorgaben();
        private baVVorgaben _neuebAV1A = new baVVorgaben();
        private baVVorgaben _neuebAV1B = new baVVorgaben();
        private baVVorgaben _neuebAV1C = new baVVorgaben();
        private baVVorgaben _neuebAV2 = new baVVorgaben();
        private eDurchfuehrungsweg_bAV _Durchfuehrungsweg;
        private eDurchfuehrungsweg_bAV _Durchfuehrungsweg2;
        /// <summary>
        /// The VWL flags and the two new VWL amounts are independent. Setting
        /// bestehendeVWLEntfaellt to true does not zero Neue_VWL_AG or Neue_VWL_AN.
        /// </summary>
        private bool _bestehendeVWLEntfaellt;
        private double _Neue_VWL_AG;
        private double _Neue_VWL_AN;
        private bool _bAVZuschussAGEntfaellt;
        private bool _bAV_VWL_Umschichten;
        private bool _bAV_VWL_Umschichten_AGZuschuss;
        private double _bAV_ANAnteil;
        private double _bAV_ANAnteil2;
        private double _bAV_AGAnteil;
        private double _bAV_AGAnteil2;
        private double _DienstwagenNeupreis;
        /// <summary>
        /// This is the only int field; every other amount in the class is a double.
        /// </summary>
        private int _DienstwagenEntfernungZurArbeitsstaette;
        private double _DienstwagenPrivateKostenbeteidigung;

        /// <summary>Hochrechnung mit Realdaten des Anbieters statt eigener Rendite</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool RealDatenVorgeben
        {
            get { return _RealDatenVorgeben; }
            // This setter pattern is shared by every value-typed property below: compare with the
            // field, return without notifying when equal, otherwise store and raise
            // PropertyChanged. Using nameof keeps the event name in step if the property is
            // renamed.
            set { if (value != _RealDatenVorgeben) { _RealDatenVorgeben = value; OnPropertyChanged(nameof(RealDatenVorgeben)); } }
        }

        /// <summary>Vergleichsbrutto in der Abrechnung ausweisen</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool VergleichsbruttoAusweisen
        {
            get { return _VergleichsbruttoAusweisen; }
            set { if (value != _VergleichsbruttoAusweisen) { _VergleichsbruttoAusweisen = value; OnPropertyChanged(nameof(VergleichsbruttoAusweisen)); } }
        }

        /// <summary>Realdaten der ersten neuen bAV</summary>
        [XMLParser(0, 1, "")]
        public bavAngabenHochrechnung HochrechnungRente1
        {
            get { return _HochrechnungRente1; }
            // Equals here is the static object.Equals. The same instance, or two nulls, counts as
            // unchanged, and null against an instance counts as changed. Otherwise the incoming
            // object's own Equals decides, so if that type compares by value, an equal but
            // distinct instance is not stored and the old one stays in place.
            set { if (!Equals(value, _HochrechnungRente1)) { _HochrechnungRente1 = value; OnPropertyChanged(nameof(HochrechnungRente1)); } }
        }

        /// <summary>Realdaten der zweiten neuen bAV</summary>
        [XMLParser(0, 1, "")]
        public bavAngabenHochrechnung HochrechnungRente2
        {
            get { return _HochrechnungRente2; }
            // Only replacing the whole object passes through this setter and raises
            // HochrechnungRente2. Changes made inside the existing instance are not reported under
            // this name.
            set { if (!Equals(value, _HochrechnungRente2)) { _HochrechnungRente2 = value; OnPropertyChanged(nameof(HochrechnungRente2)); } }
        }

        /// <summary>Rendite in der Ansparphase (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double RenditeAnsparphase
        {
            get { return _RenditeAnsparphase; }
            // Doubles are compared with !=, which is numeric equality. For example, 0.0 and -0.0
            // count as equal, so switching between them neither stores nor notifies. NaN never
            // equals itself, so assigning NaN stores it and raises a notification every time, even
            // when the field already holds NaN.
            set { if (value != _RenditeAnsparphase) { _RenditeAnsparphase = value; OnPropertyChanged(nameof(RenditeAnsparphase)); } }
        }

        /// <summary>Rendite in der Ansparphase, zweite bAV (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double RenditeAnsparphase2
        {
            get { return _RenditeAnsparphase2; }
            // The second-plan twin has its own field, and nothing here links it to
            // RenditeAnsparphase. Setting one leaves the other unchanged.
            set { if (value != _RenditeAnsparphase2) { _RenditeAnsparphase2 = value; OnPropertyChanged(nameof(RenditeAnsparphase2)); } }
        }

        /// <summary>Garantierte Rendite (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double GarantieRendite
        {
            get { return _GarantieRendite; }
            set { if (value != _GarantieRendite) { _GarantieRendite = value; OnPropertyChanged(nameof(GarantieRendite)); } }
        }

        /// <summary>Garantierte Rendite, zweite bAV (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double GarantieRendite2
        {
            get { return _GarantieRendite2; }
            set { if (value != _GarantieRendite2) { _GarantieRendite2 = value; OnPropertyChanged(nameof(GarantieRendite2)); } }
        }

        /// <summary>Rendite in der Auszahlungsphase (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double RenditeAuszahlungsphase
        {
            get { return _RenditeAuszahlungsphase; }
            set { if (value != _RenditeAuszahlungsphase) { _RenditeAuszahlungsphase = value; OnPropertyChanged(nameof(RenditeAuszahlungsphase)); } }
        }

        /// <summary>Rendite in der Auszahlungsphase, zweite bAV (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double RenditeAuszahlungsphase2
        {
            get { return _RenditeAuszahlungsphase2; }
            set { if (value != _RenditeAuszahlungsphase2) { _RenditeAuszahlungsphase2 = value; OnPropertyChanged(nameof(RenditeAuszahlungsphase2)); } }
        }

        /// <summary>Anteil der einmaligen Kapitalauszahlung (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AnteilAuszahlungEinmalig
        {
            get { return _AnteilAuszahlungEinmalig; }
            // The lump-sum share is stored as given. This class neither bounds it nor derives any
            // other share from it.
            set { if (value != _AnteilAuszahlungEinmalig) { _AnteilAuszahlungEinmalig = value; OnPropertyChanged(nameof(AnteilAuszahlungEinmalig)); } }
        }

        /// <summary>Anteil der einmaligen Kapitalauszahlung, zweite bAV (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AnteilAuszahlungEinmalig2
        {
            get { return _AnteilAuszahlungEinmalig2; }
            set { if (value != _AnteilAuszahlungEinmalig2) { _AnteilAuszahlungEinmalig2 = value; OnPropertyChanged(nameof(AnteilAuszahlungEinmalig2)); } }
        }

        /// <summary>Auswirkungen auf die Sozialversicherungsleistungen berechnen</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool BerechneAuswirkungenSV
        {
            get { return _BerechneAuswirkungenSV; }
            // Changing this flag raises only its own notification; no other property of this class
            // is reset or recomputed with it.
            set { if (value != _BerechneAuswirkungenSV) { _BerechneAuswirkungenSV = value; OnPropertyChanged(nameof(BerechneAuswirkungenSV)); } }
        }

        /// <summary>Monatlicher Beitrag zum Zeitwertkonto</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double BeitragZeitwertkonto
        {
            get { return _BeitragZeitwertkonto; }
            set { if (value != _BeitragZeitwertkonto) { _BeitragZeitwertkonto = value; OnPropertyChanged(nameof(BeitragZeitwertkonto)); } }
        }

        /// <summary>Beitrag zum Zeitwertkonto aus der Sonderzahlung</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double BeitragZeitwertkontoSonderzahlung
        {
            get { return _BeitragZeitwertkontoSonderzahlung; }
            set { if (value != _BeitragZeitwertkontoSonderzahlung) { _BeitragZeitwertkontoSonderzahlung = value; OnPropertyChanged(nameof(BeitragZeitwertkontoSonderzahlung)); } }
        }

        /// <summary>Zuschuss des Arbeitgebers zum Zeitwertkonto</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ZuschussAGZeitwertkonto
        {
            get { return _ZuschussAGZeitwertkonto; }
            set { if (value != _ZuschussAGZeitwertkonto) { _ZuschussAGZeitwertkonto = value; OnPropertyChanged(nameof(ZuschussAGZeitwertkonto)); } }
        }

        /// <summary>Entnahme aus dem Zeitwertkonto (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ZeitwertkontoEntnahme
        {
            get { return _ZeitwertkontoEntnahme; }
            set { if (value != _ZeitwertkontoEntnahme) { _ZeitwertkontoEntnahme = value; OnPropertyChanged(nameof(ZeitwertkontoEntnahme)); } }
        }

        /// <summary>Verzinsung des Zeitwertkontos (%)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ZeitwertkontoVerzinsung
        {
            get { return _ZeitwertkontoVerzinsung; }
            set { if (value != _ZeitwertkontoVerzinsung) { _ZeitwertkontoVerzinsung = value; OnPropertyChanged(nameof(ZeitwertkontoVerzinsung)); } }
        }

        /// <summary>Art des prozentualen AG-Zuschusses</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eAGZuschussProzent AGZuschussProzentAuswahl
        {
            get { return _AGZuschussProzentAuswahl; }
            // Enum values are compared with !=, so any differing value is stored and announced,
            // including a cast integer outside the declared members.
            set { if (value != _AGZuschussProzentAuswahl) { _AGZuschussProzentAuswahl = value; OnPropertyChanged(nameof(AGZuschussProzentAuswahl)); } }
        }

        /// <summary>Prozentualer AG-Zuschuss</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AGZuschussProzent
        {
            get { return _AGZuschussProzent; }
            set { if (value != _AGZuschussProzent) { _AGZuschussProzent = value; OnPropertyChanged(nameof(AGZuschussProzent)); } }
        }

        /// <summary>Art des prozentualen AG-Zuschusses, zweite bAV</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eAGZuschussProzent AGZuschussProzentAuswahl2
        {
            get { return _AGZuschussProzentAuswahl2; }
            set { if (value != _AGZuschussProzentAuswahl2) { _AGZuschussProzentAuswahl2 = value; OnPropertyChanged(nameof(AGZuschussProzentAuswahl2)); } }
        }

        /// <summary>Prozentualer AG-Zuschuss, zweite bAV</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AGZuschussProzent2
        {
            get { return _AGZuschussProzent2; }
            set { if (value != _AGZuschussProzent2) { _AGZuschussProzent2 = value; OnPropertyChanged(nameof(AGZuschussProzent2)); } }
        }

        /// <summary>Vergleich mit einem Wechsel der Krankenkasse</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool Krankenkassenwechsel
        {
            get { return _Krankenkassenwechsel; }
            set { if (value != _Krankenkassenwechsel) { _Krankenkassenwechsel = value; OnPropertyChanged(nameof(Krankenkassenwechsel)); } }
        }

        /// <summary>Krankenversicherung nach dem Wechsel</summary>
        [XMLParser(0, 1, "")]
        public KV Krankenversicherung
        {
            get { return _Krankenversicherung; }
            // The same equality rule as the projection members applies. The KV instance is shared
            // with every holder of this bAVAngaben until DeepCopy gives a copy its own.
            set { if (!Equals(value, _Krankenversicherung)) { _Krankenversicherung = value; OnPropertyChanged(nameof(Krankenversicherung)); } }
        }

        /// <summary>Vergleich mit einem Kirchenaustritt</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool Kirchenaustritt
        {
            get { return _Kirchenaustritt; }
            set { if (value != _Kirchenaustritt) { _Kirchenaustritt = value; OnPropertyChanged(nameof(Kirchenaustritt)); } }
        }

        /// <summary>Gehaltserhöhung (mtl.)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Gehaltserhoehung
        {
            get { return _Gehaltserhoehung; }
            set { if (value != _Gehaltserhoehung) { _Gehaltserhoehung = value; OnPropertyChanged(nameof(Gehaltserhoehung)); } }
        }

        /// <summary>Sonderzahlung</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Sonderzahlung
        {
            get { return _Sonderzahlung; }
            set { if (value != _Sonderzahlung) { _Sonderzahlung = value; OnPropertyChanged(nameof(Sonderzahlung)); } }
        }

        /// <summary>Vergleichsansicht zur ersten neuen bAV</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eGehaltsansicht VergleichVorNeuerBav
        {
            get { return _VergleichVorNeuerBav; }
            set { if (value != _VergleichVorNeuerBav) { _VergleichVorNeuerBav = value; OnPropertyChanged(nameof(VergleichVorNeuerBav)); } }
        }

        /// <summary>Vergleichsansicht zur zweiten neuen bAV</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eGehaltsansicht VergleichVorNeuerBav2
        {
            get { return _VergleichVorNeuerBav2; }
            set { if (value != _VergleichVorNeuerBav2) { _VergleichVorNeuerBav2 = value; OnPropertyChanged(nameof(VergleichVorNeuerBav2)); } }
        }

        /// <summary>Erste neue bAV</summary>
        [XMLParser(0, 1, "")]
        public baVVorgaben neuebAV1
        {
            get { return _neuebAV1; }
            // Assigning the instance that is already stored does nothing. Assigning a different
            // one raises neuebAV1 only, not the variant properties, even though they hold the same
            // type.
            set { if (!Equals(value, _neuebAV1)) { _neuebAV1 = value; OnPropertyChanged(nameof(neuebAV1)); } }
        }

        /// <summary>Variante A der ersten neuen bAV</summary>
        [XMLParser(0, 1, "")]
        public baVVorgaben neuebAV1A
        {
            get { return _neuebAV1A; }
            set { if (!Equals(value, _neuebAV1A)) { _neuebAV1A = value; OnPropertyChanged(nameof(neuebAV1A)); } }
        }

        /// <summary>Variante B der ersten neuen bAV</summary>
        [XMLParser(0, 1, "")]
        public baVVorgaben neuebAV1B
        {
            get { return _neuebAV1B; }
            set { if (!Equals(value, _neuebAV1B)) { _neuebAV1B = value; OnPropertyChanged(nameof(neuebAV1B)); } }
        }

        /// <summary>Variante C der ersten neuen bAV</summary>
        [XMLParser(0, 1, "")]
        public baVVorgaben neuebAV1C
        {
            get { return _neuebAV1C; }
            set { if (!Equals(value, _neuebAV1C)) { _neuebAV1C = value; OnPropertyChanged(nameof(neuebAV1C)); } }
        }

        /// <summary>Zweite neue bAV</summary>
        [XMLParser(0, 1, "")]
        public baVVorgaben neuebAV2
        {
            get { return _neuebAV2; }
            set { if (!Equals(value, _neuebAV2)) { _neuebAV2 = value; OnPropertyChanged(nameof(neuebAV2)); } }
        }

        /// <summary>Durchführungsweg (ältere Dateien; gilt sonst neuebAV1)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eDurchfuehrungsweg_bAV Durchfuehrungsweg
        {
            get { return _Durchfuehrungsweg; }
            // Nothing in this class copies this value into neuebAV1 or reads it back from there.
            // The two stay independent here.
            set { if (value != _Durchfuehrungsweg) { _Durchfuehrungsweg = value; OnPropertyChanged(nameof(Durchfuehrungsweg)); } }
        }

        /// <summary>Durchführungsweg (ältere Dateien; gilt sonst neuebAV2)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eDurchfuehrungsweg_bAV Durchfuehrungsweg2
        {
            get { return _Durchfuehrungsweg2; }
            set { if (value != _Durchfuehrungsweg2) { _Durchfuehrungsweg2 = value; OnPropertyChanged(nameof(Durchfuehrungsweg2)); } }
        }

        /// <summary>Die bestehenden VWL entfallen</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool bestehendeVWLEntfaellt
        {
            get { return _bestehendeVWLEntfaellt; }
            set { if (value != _bestehendeVWLEntfaellt) { _bestehendeVWLEntfaellt = value; OnPropertyChanged(nameof(bestehendeVWLEntfaellt)); } }
        }

        /// <summary>Neue VWL, Arbeitgeberanteil</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Neue_VWL_AG
        {
            get { return _Neue_VWL_AG; }
            set { if (value != _Neue_VWL_AG) { _Neue_VWL_AG = value; OnPropertyChanged(nameof(Neue_VWL_AG)); } }
        }

        /// <summary>Neue VWL, Arbeitnehmeranteil</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Neue_VWL_AN
        {
            get { return _Neue_VWL_AN; }
            set { if (value != _Neue_VWL_AN) { _Neue_VWL_AN = value; OnPropertyChanged(nameof(Neue_VWL_AN)); } }
        }

        /// <summary>Der bestehende AG-Zuschuss zur bAV entfällt</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool bAVZuschussAGEntfaellt
        {
            get { return _bAVZuschussAGEntfaellt; }
            set { if (value != _bAVZuschussAGEntfaellt) { _bAVZuschussAGEntfaellt = value; OnPropertyChanged(nameof(bAVZuschussAGEntfaellt)); } }
        }

        /// <summary>VWL in die bAV umschichten (ältere Dateien)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool bAV_VWL_Umschichten
        {
            get { return _bAV_VWL_Umschichten; }
            // The two restructuring flags are independent, so either can be set without the other.
            // Neither setter touches the VWL amounts or the employee and employer shares below.
            set { if (value != _bAV_VWL_Umschichten) { _bAV_VWL_Umschichten = value; OnPropertyChanged(nameof(bAV_VWL_Umschichten)); } }
        }

        /// <summary>AG-Anteil der VWL als Zuschuss umschichten (ältere Dateien)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool bAV_VWL_Umschichten_AGZuschuss
        {
            get { return _bAV_VWL_Umschichten_AGZuschuss; }
            set { if (value != _bAV_VWL_Umschichten_AGZuschuss) { _bAV_VWL_Umschichten_AGZuschuss = value; OnPropertyChanged(nameof(bAV_VWL_Umschichten_AGZuschuss)); } }
        }

        /// <summary>Arbeitnehmeranteil (ältere Dateien)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double bAV_ANAnteil
        {
            get { return _bAV_ANAnteil; }
            // The legacy employee and employer shares for both plans are four separate fields.
            // None of them is derived from neuebAV1 or neuebAV2.
            set { if (value != _bAV_ANAnteil) { _bAV_ANAnteil = value; OnPropertyChanged(nameof(bAV_ANAnteil)); } }
        }

        /// <summary>Arbeitnehmeranteil zweite bAV (ältere Dateien)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double bAV_ANAnteil2
        {
            get { return _bAV_ANAnteil2; }
            set { if (value != _bAV_ANAnteil2) { _bAV_ANAnteil2 = value; OnPropertyChanged(nameof(bAV_ANAnteil2)); } }
        }

        /// <summary>Arbeitgeberanteil (ältere Dateien)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double bAV_AGAnteil
        {
            get { return _bAV_AGAnteil; }
            set { if (value != _bAV_AGAnteil) { _bAV_AGAnteil = value; OnPropertyChanged(nameof(bAV_AGAnteil)); } }
        }

        /// <summary>Arbeitgeberanteil zweite bAV (ältere Dateien)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double bAV_AGAnteil2
        {
            get { return _bAV_AGAnteil2; }
            set { if (value != _bAV_AGAnteil2) { _bAV_AGAnteil2 = value; OnPropertyChanged(nameof(bAV_AGAnteil2)); } }
        }

        /// <summary>Listenpreis des Dienstwagens</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double DienstwagenNeupreis
        {
            get { return _DienstwagenNeupreis; }
            set { if (value != _DienstwagenNeupreis) { _DienstwagenNeupreis = value; OnPropertyChanged(nameof(DienstwagenNeupreis)); } }
        }

        /// <summary>Entfernung zur Arbeitsstätte (km)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public int DienstwagenEntfernungZurArbeitsstaette
        {
            get { return _DienstwagenEntfernungZurArbeitsstaette; }
            // This is a whole-number comparison, so unlike the double members there is no NaN or
            // signed-zero case.
            set { if (value != _DienstwagenEntfernungZurArbeitsstaette) { _DienstwagenEntfernungZurArbeitsstaette = value; OnPropertyChanged(nameof(DienstwagenEntfernungZurArbeitsstaette)); } }
        }

        /// <summary>Private Kostenbeteiligung am Dienstwagen (mtl.)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double DienstwagenPrivateKostenbeteidigung
        {
            get { return _DienstwagenPrivateKostenbeteidigung; }
            set { if (value != _DienstwagenPrivateKostenbeteidigung) { _DienstwagenPrivateKostenbeteidigung = value; OnPropertyChanged(nameof(DienstwagenPrivateKostenbeteidigung)); } }
        }

        /// <summary>
        /// Returns a copy whose nested objects are its own, so editing the copy or any of its eight
        /// nested members leaves the source as it was.
        /// </summary>
        public bAVAngaben DeepCopy()
        {
            // MemberwiseClone copies every rate, flag, enum and amount in one step. It also copies
            // the eight object references as they are, which the lines below then replace.
            bAVAngaben tmp = (bAVAngaben)this.MemberwiseClone();
            // This is called straight after cloning, so the copy does not keep the event handlers
            // MemberwiseClone carried over from the source.
            tmp.ClearEventHandlers();
            // Fields are written directly rather than through the setters, so no PropertyChanged
            // fires while the copy is built. The ?. operator keeps a null member null instead of
            // throwing. For example, a source whose HochrechnungRente1 was set to null yields a
            // copy with null there as well.
            tmp._HochrechnungRente1 = _HochrechnungRente1?.DeepCopy();
            tmp._HochrechnungRente2 = _HochrechnungRente2?.DeepCopy();
            tmp._Krankenversicherung = _Krankenversicherung?.DeepCopy();
            // Each of the five baVVorgaben is copied separately. If two of the source's members
            // pointed at one instance, the copy holds two distinct copies of it.
            tmp._neuebAV1 = _neuebAV1?.DeepCopy();
            tmp._neuebAV1A = _neuebAV1A?.DeepCopy();
            tmp._neuebAV1B = _neuebAV1B?.DeepCopy();
            tmp._neuebAV1C = _neuebAV1C?.DeepCopy();
            tmp._neuebAV2 = _neuebAV2?.DeepCopy();
            // Any reference-typed field added to this class must also be copied above, or the copy
            // and the source will share that object.
            return tmp;
        }
    }
}
