/*
 * Holds the output of the subsidy comparison as a flat set of values that a calculator fills and a
 * view reads: visibility flags, label texts, stored sums, year rows, per-product results, charts,
 * ranking and validation errors. The constructor creates the lists, the row and product objects
 * and two of the three charts, so most reference members can be used at once without null checks.
 * Every settable property only stores its value and raises no PropertyChanged, even though the
 * class derives from ViewModelBase. Sums and summary rows are never recomputed here, and
 * ZeigeBeitraggekappt is the only value computed on read. For Newtonsoft JSON, Jahre,
 * JahreRuhestand and Fazit1 are excluded, and the fixed notices are written but not read back.
 */
#region

using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Ressourcen;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
using Newtonsoft.Json;

#endregion

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Result holder for the subsidy comparison: display flags, labels, yearly comparison and
    /// pension rows with their sum and DS rows, per-product results, charts, ranking and validation
    /// errors.
    /// </summary>
    public sealed class FoerderAnalyseRechnerErgebnisse : ViewModelBase
    {
        #region variables

        /// <summary>
        /// The eVisibility fields start at the enum's zero value, because the constructor assigns
        /// none of them; a view shows that default until the calculator sets each flag.
        /// </summary>
        private eVisibility _zeigeEingabeWegfallSoli;

        private eVisibility _zeigeSteuerersparnisse;

        private eVisibility _zeigeEingabeBEG;

        private string _beschriftungEingabeAEG;

        private string _beschriftungEingabeAEGKomplett;

        /// <summary>
        /// Backs FehlerListe; the constructor starts it as an empty list, so errors can be added
        /// without a null check.
        /// </summary>
        private List<SidebarItemFehler> _fehlerListe;

        private double _summeZusaetzlicherZusatzbeitrag;

        private eVisibility _zeigeFrageRealDatenVorgeben;

        /// <summary>
        /// A double that starts at 0 and has no range check, so a width of 0 stays in place until
        /// something assigns a value.
        /// </summary>
        private double _spaltenbreite;

        private string _beschriftungSteuervorteile;

        private string _beschriftungRentenvorgabe;

        private eVisibility _zeigeBruttoNettoRenteEingabe;

        private eVisibility _zeigeNettoBeitragingabe;

        private eVisibility _zeigeBasisRente;

        private eVisibility _zeigeDV;

        private eVisibility _zeigeRiester;

        private eVisibility _zeigeLV;

        private eVisibility _zeigeIA;

        private eVisibility _zeigeEhepartnerEingaben;

        private eVisibility _zeigeBerechnung;

        private List<FoerderAnalyseErgebnisRanking> _ranking;

        private string _beschriftungTab1;

        private string _beschriftungTab1A;

        private string _beschriftungTab1B;

        private string _beschriftungTab1C;

        private string _beschriftungTab2;

        private string _beschriftungTab2HTML;

        private string _beschriftungTab2A;

        private string _beschriftungHochrechnung;

        private eVisibility _zeigeDetails;

        private eVisibility _zeigeRealDatenEingaben;

        private eVisibility _zeigeRealDatenErgebnisse;

        /// <summary>
        /// The four sum fields start at 0 and change only through their setters, since no code here
        /// adds them up.
        /// </summary>
        private double _summeAeg;

        private double _summeBeg;

        private double _summeSoli;

        private double _summeHochrechnung;

        /// <summary>
        /// Backs Jahre, which is marked JsonIgnore, so the contents of this field never reach the
        /// JSON.
        /// </summary>
        private List<GuenstigerpruefungErgebnisse> _jahre;

        private List<GuenstigerpruefungErgebnisse> _jahreRuhestand;

        private List<FoerderAnalyseRechnerErgebnisJahr> _jahreVergleich;

        /// <summary>
        /// The sum row and the DS row for the comparison are separate objects, not list entries, so
        /// clearing JahreVergleich leaves both unchanged.
        /// </summary>
        private FoerderAnalyseRechnerErgebnisJahr _jahreVergleichSumme;

        private FoerderAnalyseRechnerErgebnisJahr _jahreVergleichDS;

        private List<FoerderAnalyseRechnerErgebnisJahr> _jahreRenten;

        private FoerderAnalyseRechnerErgebnisJahr _jahreRentenSumme;

        private FoerderAnalyseRechnerErgebnisJahr _jahreRentenDS;

        /// <summary>
        /// Like the other label and Fazit strings, this stays null until it is assigned, because
        /// the constructor gives it no value.
        /// </summary>
        private string _fazit1;

        private string _fazit1DS;

        private double _durchschnittsBeitragMtl;

        private string _fazit1HTML;

        /// <summary>
        /// Each of the five product results is created in the constructor; only the first three are
        /// read by ZeigeBeitraggekappt.
        /// </summary>
        private FoerderAnalyseRechnerErgebnisDW _basisRente;

        private FoerderAnalyseRechnerErgebnisDW _direktversicherung;

        private FoerderAnalyseRechnerErgebnisDW _riesterRente;

        private FoerderAnalyseRechnerErgebnisDW _lebensversicherung;

        private FoerderAnalyseRechnerErgebnisDW _auszahlplan;

        private BarChartDescription _diagrammSteuervorteile;

        private BarChartDescription _diagrammVergleich;

        /// <summary>
        /// The constructor does not create this chart, unlike the other two, so it is null on a new
        /// instance until something assigns it.
        /// </summary>
        private BarChartDescription _diagrammVergleichRenten;

        private string _beschriftungTabelle;

        /// <summary>
        /// Unlike the fixed notice texts, this notice has a backing field and a setter, and it
        /// starts as null.
        /// </summary>
        private string _grvHinweisTTT;
        #endregion

        #region konstruktor

        /// <summary>
        /// Lists start empty, and the row, product and chart members assigned here start as fresh
        /// instances. ZeigeBeitraggekappt relies on this for BasisRente, Direktversicherung and
        /// RiesterRente. Labels and Fazit texts stay null and sums start at 0.
        /// </summary>
        public FoerderAnalyseRechnerErgebnisse()
        {
            // Because Jahre is excluded from JSON, this empty list is what a deserialized instance
            // keeps in place of the saved years.
            this.Jahre = new List<GuenstigerpruefungErgebnisse>();
            this.JahreRuhestand = new List<GuenstigerpruefungErgebnisse>();
            this.JahreVergleich = new List<FoerderAnalyseRechnerErgebnisJahr>();
            // A ready row object here lets the calculator write the sum values into its members
            // without creating the row first.
            this.JahreVergleichSumme = new FoerderAnalyseRechnerErgebnisJahr();
            this.JahreVergleichDS = new FoerderAnalyseRechnerErgebnisJahr();
            this.BasisRente = new FoerderAnalyseRechnerErgebnisDW();
            this.Direktversicherung = new FoerderAnalyseRechnerErgebnisDW();
            this.RiesterRente = new FoerderAnalyseRechnerErgebnisDW();
            // Lebensversicherung and Auszahlplan are created like the other products, so callers
            // can fill them without null checks, although the computed flag never reads them.
            this.Lebensversicherung = new FoerderAnalyseRechnerErgebnisDW();
            this.Auszahlplan = new FoerderAnalyseRechnerErgebnisDW();
            // Each assignment in the constructor stands alone, so their order has no effect; the
            // pension rows only follow the same list-then-Summe-then-DS pattern as the comparison
            // rows.
            this.JahreRenten = new List<FoerderAnalyseRechnerErgebnisJahr>();
            this.JahreRentenSumme = new FoerderAnalyseRechnerErgebnisJahr();
            this.JahreRentenDS = new FoerderAnalyseRechnerErgebnisJahr();
            // Only these two charts are created; DiagrammVergleichRenten is left null.
            this.DiagrammSteuervorteile = new BarChartDescription();
            this.DiagrammVergleich = new BarChartDescription();
            // The ranking starts empty and nothing here sorts it, so its order is exactly the
            // order in which entries are added.
            this.Ranking = new List<FoerderAnalyseErgebnisRanking>();
            // An empty error list here means "no validation errors" on a new instance, not null.
            this.FehlerListe = new List<SidebarItemFehler>();
        }

        #endregion

        #region properties

        /// <summary>
        /// A plain stored flag; like every setter in this class it raises no PropertyChanged, so a
        /// change made after binding does not notify the view by itself.
        /// </summary>
        public eVisibility ZeigeEingabeWegfallSoli { get => _zeigeEingabeWegfallSoli; set => _zeigeEingabeWegfallSoli = value; }

        public eVisibility ZeigeSteuerersparnisse { get => _zeigeSteuerersparnisse; set => _zeigeSteuerersparnisse = value; }

        public eVisibility ZeigeEingabeBEG { get => _zeigeEingabeBEG; set => _zeigeEingabeBEG = value; }

        public string BeschriftungEingabeAEG { get => _beschriftungEingabeAEG; set => _beschriftungEingabeAEG = value; }

        public string BeschriftungEingabeAEGKomplett { get => _beschriftungEingabeAEGKomplett; set => _beschriftungEingabeAEGKomplett = value; }

        /// <summary>
        /// The setter accepts any list, including null, and then the list created in the
        /// constructor is no longer referenced by this object.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe { get => _fehlerListe; set => _fehlerListe = value; }

        /// <summary>
        /// Stored as assigned, with no rounding and no link to the year rows.
        /// </summary>
        public double SummeZusaetzlicherZusatzbeitrag { get => _summeZusaetzlicherZusatzbeitrag; set => _summeZusaetzlicherZusatzbeitrag = value; }

        /// <summary>
        /// An independent flag; no code here ties it to ZeigeRealDatenEingaben or
        /// ZeigeRealDatenErgebnisse.
        /// </summary>
        public eVisibility ZeigeFrageRealDatenVorgeben { get => _zeigeFrageRealDatenVorgeben; set => _zeigeFrageRealDatenVorgeben = value; }

        /// <summary>
        /// Fixed notice text. Newtonsoft writes get-only properties when serializing but cannot set
        /// them on read, so they always come back as the literal here.
        /// </summary>
        public string HinweisAnalyseBruttobeitraege => "(Bei gemeinsam veranlagten Ehegatten gelten die gezeigten Summen/Monatsrenten gemeinsam und nicht pro Person)";

        /// <summary>
        /// Contains HTML paragraph tags, unlike the other notices, which are plain text with
        /// \r\n\r\n paragraph breaks.
        /// </summary>
        public string HinweisRealDaten => "<p>Bitte tragen Sie in der unteren Tabelle die Bruttorenten und Tarifbeiträge aus realen Versicherungsangeboten ein.</p>";

        /// <summary>
        /// Spaltenbreite is stored exactly as assigned, with no minimum; on a new instance it is 0.
        /// </summary>
        public double Spaltenbreite { get => _spaltenbreite; set => _spaltenbreite = value; }

        public string BeschriftungSteuervorteile { get => _beschriftungSteuervorteile; set => _beschriftungSteuervorteile = value; }

        public string BeschriftungRentenvorgabe { get => _beschriftungRentenvorgabe; set => _beschriftungRentenvorgabe = value; }

        public eVisibility ZeigeBruttoNettoRenteEingabe { get => _zeigeBruttoNettoRenteEingabe; set => _zeigeBruttoNettoRenteEingabe = value; }

        public eVisibility ZeigeNettoBeitragingabe { get => _zeigeNettoBeitragingabe; set => _zeigeNettoBeitragingabe = value; }

        public eVisibility ZeigeBasisRente { get => _zeigeBasisRente; set => _zeigeBasisRente = value; }

        public eVisibility ZeigeDV { get => _zeigeDV; set => _zeigeDV = value; }

        public eVisibility ZeigeRiester { get => _zeigeRiester; set => _zeigeRiester = value; }

        public eVisibility ZeigeLV { get => _zeigeLV; set => _zeigeLV = value; }

        public eVisibility ZeigeIA { get => _zeigeIA; set => _zeigeIA = value; }

        public eVisibility ZeigeEhepartnerEingaben { get => _zeigeEhepartnerEingaben; set => _zeigeEhepartnerEingaben = value; }

        public eVisibility ZeigeBerechnung { get => _zeigeBerechnung; set => _zeigeBerechnung = value; }

        /// <summary>
        /// Setting this replaces the constructor's list; nothing here keeps the ranking in line
        /// with the product results.
        /// </summary>
        public List<FoerderAnalyseErgebnisRanking> Ranking { get => _ranking; set => _ranking = value; }

        public string BeschriftungTab1 { get => _beschriftungTab1; set => _beschriftungTab1 = value; }

        /// <summary>
        /// The property names end in a lowercase a, b or c while their fields end in uppercase A, B
        /// or C; the property names are the public ones.
        /// </summary>
        public string BeschriftungTab1a { get => _beschriftungTab1A; set => _beschriftungTab1A = value; }

        public string BeschriftungTab1b { get => _beschriftungTab1B; set => _beschriftungTab1B = value; }

        public string BeschriftungTab1c { get => _beschriftungTab1C; set => _beschriftungTab1C = value; }

        public string BeschriftungTab2 { get => _beschriftungTab2; set => _beschriftungTab2 = value; }

        /// <summary>
        /// An HTML variant kept beside BeschriftungTab2; the two strings are set separately and
        /// nothing here keeps them in step.
        /// </summary>
        public string BeschriftungTab2HTML { get => _beschriftungTab2HTML; set => _beschriftungTab2HTML = value; }

        public string BeschriftungTab2a { get => _beschriftungTab2A; set => _beschriftungTab2A = value; }

        public string BeschriftungHochrechnung { get => _beschriftungHochrechnung; set => _beschriftungHochrechnung = value; }

        public eVisibility ZeigeDetails { get => _zeigeDetails; set => _zeigeDetails = value; }

        public eVisibility ZeigeRealDatenEingaben { get => _zeigeRealDatenEingaben; set => _zeigeRealDatenEingaben = value; }

        public eVisibility ZeigeRealDatenErgebnisse { get => _zeigeRealDatenErgebnisse; set => _zeigeRealDatenErgebnisse = value; }

        /// <summary>
        /// SummeAEG, SummeBEG, SummeSoli and SummeHochrechnung are not derived from Jahre or
        /// JahreVergleich here. They keep the last assigned value, which is 0 on a new object.
        /// </summary>
        public double SummeAEG { get => _summeAeg; set => _summeAeg = value; }

        public double SummeBEG { get => _summeBeg; set => _summeBeg = value; }

        public double SummeSoli { get => _summeSoli; set => _summeSoli = value; }

        public double SummeHochrechnung { get => _summeHochrechnung; set => _summeHochrechnung = value; }

        /// <summary>
        /// Excluded from JSON, so after deserialization this holds the empty list created by the
        /// constructor, not the saved years.
        /// </summary>
        [JsonIgnore]
        public List<GuenstigerpruefungErgebnisse> Jahre { get => _jahre; set => _jahre = value; }

        /// <summary>
        /// Same JSON exclusion as Jahre, so the retirement-phase rows are not round-tripped either.
        /// </summary>
        [JsonIgnore]
        public List<GuenstigerpruefungErgebnisse> JahreRuhestand { get => _jahreRuhestand; set => _jahreRuhestand = value; }

        /// <summary>
        /// Serialized, unlike Jahre and JahreRuhestand. JahreVergleichSumme and JahreVergleichDS
        /// are stored as separate rows and are not derived from this list here.
        /// </summary>
        public List<FoerderAnalyseRechnerErgebnisJahr> JahreVergleich { get => _jahreVergleich; set => _jahreVergleich = value; }

        /// <summary>
        /// Assigning a new row replaces the constructor's instance; null is accepted and later
        /// readers would then get null.
        /// </summary>
        public FoerderAnalyseRechnerErgebnisJahr JahreVergleichSumme { get => _jahreVergleichSumme; set => _jahreVergleichSumme = value; }

        public FoerderAnalyseRechnerErgebnisJahr JahreVergleichDS { get => _jahreVergleichDS; set => _jahreVergleichDS = value; }

        /// <summary>
        /// The pension rows are serialized and have their own Summe and DS rows, the same as the
        /// comparison rows.
        /// </summary>
        public List<FoerderAnalyseRechnerErgebnisJahr> JahreRenten { get => _jahreRenten; set => _jahreRenten = value; }

        public FoerderAnalyseRechnerErgebnisJahr JahreRentenSumme { get => _jahreRentenSumme; set => _jahreRentenSumme = value; }

        public FoerderAnalyseRechnerErgebnisJahr JahreRentenDS { get => _jahreRentenDS; set => _jahreRentenDS = value; }

        /// <summary>
        /// Not serialized, while Fazit1DS and Fazit1HTML are. After deserialization Fazit1 is null
        /// because the constructor never sets it.
        /// </summary>
        [JsonIgnore]
        public string Fazit1 { get => _fazit1; set => _fazit1 = value; }

        /// <summary>
        /// Fazit1DS and Fazit1HTML are included in JSON while Fazit1 is not, so after a reload only
        /// these two summary texts are available.
        /// </summary>
        public string Fazit1DS { get => _fazit1DS; set => _fazit1DS = value; }

        /// <summary>
        /// A stored value; nothing here computes it from JahreVergleich or JahreVergleichDS.
        /// </summary>
        public double DurchschnittsBeitragMtl { get => _durchschnittsBeitragMtl; set => _durchschnittsBeitragMtl = value; }

        public string Fazit1HTML { get => _fazit1HTML; set => _fazit1HTML = value; }

        /// <summary>
        /// ZeigeBeitraggekappt reads whichever instance is current on each read, so assigning a new
        /// BasisRente takes effect at once, with no notification.
        /// </summary>
        public FoerderAnalyseRechnerErgebnisDW BasisRente { get => _basisRente; set => _basisRente = value; }

        public FoerderAnalyseRechnerErgebnisDW Direktversicherung { get => _direktversicherung; set => _direktversicherung = value; }

        public FoerderAnalyseRechnerErgebnisDW RiesterRente { get => _riesterRente; set => _riesterRente = value; }

        /// <summary>
        /// No computed property here reads Lebensversicherung, so its flags affect nothing in this
        /// class.
        /// </summary>
        public FoerderAnalyseRechnerErgebnisDW Lebensversicherung { get => _lebensversicherung; set => _lebensversicherung = value; }

        public FoerderAnalyseRechnerErgebnisDW Auszahlplan { get => _auszahlplan; set => _auszahlplan = value; }

        public BarChartDescription DiagrammSteuervorteile { get => _diagrammSteuervorteile; set => _diagrammSteuervorteile = value; }

        /// <summary>
        /// Null on a new instance, unlike the other two charts, so readers must check before using
        /// it.
        /// </summary>
        public BarChartDescription DiagrammVergleichRenten { get => _diagrammVergleichRenten; set => _diagrammVergleichRenten = value; }

        public BarChartDescription DiagrammVergleich { get => _diagrammVergleich; set => _diagrammVergleich = value; }

        /// <summary>
        /// A plain label string that starts as null.
        /// </summary>
        public string BeschriftungTabelle { get => _beschriftungTabelle; set => _beschriftungTabelle = value; }

        /// <summary>
        /// A fixed plain-text notice with \r\n\r\n paragraph breaks; as a get-only property it
        /// cannot be changed and comes back as this literal after reading JSON.
        /// </summary>
        public string HinweisVorsorgen => "Bitte erfassen Sie hier die bestehenden Verträge und Anwartschaften zu Ihren gesetzlichen, betrieblichen und privaten Versorgungen.\r\n\r\nDie Erfassung der aktuellen Beiträge ermöglicht uns in der nachfolgenden Analyse die Überprüfung, ob in den Durchführungswegen der geförderten Altersvorsorge weiteres Förderpotential im Rahmen der geltenden Höchstbeträge ausgeschöpft werden kann. Die Erfassung der Auszahlbeträge und Renten hat weiterhin Einfluss auf die Berechnung der Steuern, die für die zusätzliche Bruttorente gem. Analyse anfallen können.";

        /// <summary>
        /// Settable, unlike HinweisVorsorgen and WichtigerHinweis, so this notice can change per
        /// result and is restored from JSON.
        /// </summary>
        public string GRVHinweisTTT { get => _grvHinweisTTT; set => _grvHinweisTTT = value; }

        /// <summary>
        /// Fixed disclaimer text with the same get-only serialization behaviour as the other
        /// notices.
        /// </summary>
        public string WichtigerHinweis => "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen, die auf Ihren Angaben beruhen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Bei unterjährig gezahlten LV Tarifen möglicherweise anfallende Ratenzuschläge werden nicht berücksichtigt. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage-und Verlustrisiken.Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags -, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert.\r\n\r\nAlle Berechnungen erfolgen trotz größter Sorgfalt unverbindlich und ohne Gewähr.\r\n\r\nEs erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";

        /// <summary>
        /// Computed on every read, with no backing field. Only BasisRente, Direktversicherung and
        /// RiesterRente are checked, so Lebensversicherung and Auszahlplan never affect it. The
        /// whole || chain is the condition of ?:, so one Visible among the three is enough. For
        /// example, Riester Visible with the other two Collapsed gives Visible; otherwise the
        /// result is Collapsed. Assigning null to any of the three makes this getter throw.
        /// </summary>
        public eVisibility ZeigeBeitraggekappt => this.BasisRente.ZeigeBeitraggekappt == eVisibility.Visible || this.Direktversicherung.ZeigeBeitraggekappt == eVisibility.Visible || this.RiesterRente.ZeigeBeitraggekappt == eVisibility.Visible ? eVisibility.Visible : eVisibility.Collapsed;

        #endregion
    }
}
