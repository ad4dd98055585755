/*
 * Holds the settings of one new occupational pension variant as a bindable view model. Every
 * property keeps its value in a private field and marks it for the XML parser, to be written only
 * when it differs from its default. Copy moves all settings except the description from another
 * variant through the property setters, so listeners see each value that changes. DeepCopy gives
 * an independent clone without listeners. IsEmpty decides emptiness from the route and the two
 * contribution amounts alone.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Vorgaben einer neuen betrieblichen Altersversorgung (eine Variante im Gehaltsrechner:
    /// neuebAV1, 1A, 1B, 1C und neuebAV2 in bAVAngaben).
    /// </summary>
    public sealed class baVVorgaben : ViewModelBase, IDeepCopy<baVVorgaben>
    {
        private eDurchfuehrungsweg_bAV _Durchfuehrungsweg;
        private bool _EStG100;
        /// <summary>
        /// A new variant starts with monthly payment; all other fields except the description start
        /// at their type defaults.
        /// </summary>
        private eZahlungsweise _Zahlweise = eZahlungsweise.Monat;
        private bool _BRSGAnwenden;
        private bool _BRSGZuschussFuerAGVerrechnen;
        private bool _AusSonderzahlung;
        /// <summary>
        /// The employer and employee amounts have no range check, so negative or zero values are
        /// stored as given.
        /// </summary>
        private double _bAV_AGAnteil;
        private double _bAV_ANAnteil;
        private eVWLUmschichtung _bAV_VWL_Umschichten;
        private bool _bAV_VWL_Umschichten_AGZuschuss;
        private eAGZuschussProzent _AGZuschussProzentAuswahl;
        private double _AGZuschussProzent;
        /// <summary>
        /// Starts as an empty string rather than null, so a new variant's description can be
        /// compared or concatenated at once; the setter itself does not refuse a later null.
        /// </summary>
        private string _Beschreibung = string.Empty;

        /// <summary>Durchführungsweg der neuen bAV</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eDurchfuehrungsweg_bAV Durchfuehrungsweg
        {
            get { return _Durchfuehrungsweg; }
            // The value is stored and PropertyChanged raised only when it really differs, so
            // assigning the current value again notifies no one; every setter of this class works
            // the same way.
            set { if (value != _Durchfuehrungsweg) { _Durchfuehrungsweg = value; OnPropertyChanged(nameof(Durchfuehrungsweg)); } }
        }

        /// <summary>Förderung nach § 100 EStG (Geringverdiener)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool EStG100
        {
            get { return _EStG100; }
            set { if (value != _EStG100) { _EStG100 = value; OnPropertyChanged(nameof(EStG100)); } }
        }

        /// <summary>Zahlweise des Beitrags</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eZahlungsweise Zahlweise
        {
            get { return _Zahlweise; }
            set { if (value != _Zahlweise) { _Zahlweise = value; OnPropertyChanged(nameof(Zahlweise)); } }
        }

        /// <summary>Pflichtzuschuss des Arbeitgebers nach dem Betriebsrentenstärkungsgesetz</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool BRSGAnwenden
        {
            get { return _BRSGAnwenden; }
            set { if (value != _BRSGAnwenden) { _BRSGAnwenden = value; OnPropertyChanged(nameof(BRSGAnwenden)); } }
        }

        /// <summary>Den BRSG-Zuschuss mit einem bestehenden AG-Zuschuss verrechnen</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool BRSGZuschussFuerAGVerrechnen
        {
            get { return _BRSGZuschussFuerAGVerrechnen; }
            set { if (value != _BRSGZuschussFuerAGVerrechnen) { _BRSGZuschussFuerAGVerrechnen = value; OnPropertyChanged(nameof(BRSGZuschussFuerAGVerrechnen)); } }
        }

        /// <summary>Beitrag aus einer Sonderzahlung</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool AusSonderzahlung
        {
            get { return _AusSonderzahlung; }
            set { if (value != _AusSonderzahlung) { _AusSonderzahlung = value; OnPropertyChanged(nameof(AusSonderzahlung)); } }
        }

        /// <summary>Arbeitgeberbeitrag (mtl.)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double bAV_AGAnteil
        {
            get { return _bAV_AGAnteil; }
            // Doubles are compared exactly, so 0.1 + 0.2 counts as a change against 0.3, and NaN
            // never equals itself, so assigning NaN raises the event on every assignment.
            set { if (value != _bAV_AGAnteil) { _bAV_AGAnteil = value; OnPropertyChanged(nameof(bAV_AGAnteil)); } }
        }

        /// <summary>Arbeitnehmerbeitrag / Umwandlungsbetrag (mtl.)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double bAV_ANAnteil
        {
            get { return _bAV_ANAnteil; }
            set { if (value != _bAV_ANAnteil) { _bAV_ANAnteil = value; OnPropertyChanged(nameof(bAV_ANAnteil)); } }
        }

        /// <summary>Umschichtung der VWL in die bAV</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eVWLUmschichtung bAV_VWL_Umschichten
        {
            get { return _bAV_VWL_Umschichten; }
            set { if (value != _bAV_VWL_Umschichten) { _bAV_VWL_Umschichten = value; OnPropertyChanged(nameof(bAV_VWL_Umschichten)); } }
        }

        /// <summary>Der AG-Anteil der VWL wird als Zuschuss umgeschichtet</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool bAV_VWL_Umschichten_AGZuschuss
        {
            get { return _bAV_VWL_Umschichten_AGZuschuss; }
            set { if (value != _bAV_VWL_Umschichten_AGZuschuss) { _bAV_VWL_Umschichten_AGZuschuss = value; OnPropertyChanged(nameof(bAV_VWL_Umschichten_AGZuschuss)); } }
        }

        /// <summary>Art des prozentualen AG-Zuschusses</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eAGZuschussProzent AGZuschussProzentAuswahl
        {
            get { return _AGZuschussProzentAuswahl; }
            set { if (value != _AGZuschussProzentAuswahl) { _AGZuschussProzentAuswahl = value; OnPropertyChanged(nameof(AGZuschussProzentAuswahl)); } }
        }

        /// <summary>Prozentualer AG-Zuschuss</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AGZuschussProzent
        {
            get { return _AGZuschussProzent; }
            set { if (value != _AGZuschussProzent) { _AGZuschussProzent = value; OnPropertyChanged(nameof(AGZuschussProzent)); } }
        }

        /// <summary>Bezeichnung der Variante</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            // String inequality compares contents, so assigning an equal text held in another
            // string instance raises no event.
            set { if (value != _Beschreibung) { _Beschreibung = value; OnPropertyChanged(nameof(Beschreibung)); } }
        }

        /// <summary>
        /// Übernimmt die Vorgaben einer anderen Variante (z. B. neuebAV1 nach neuebAV1A). Die
        /// Bezeichnung bleibt die der eigenen Variante.
        /// </summary>
        public void Copy(baVVorgaben quelle)
        {
            // Assigning through the properties instead of the fields raises PropertyChanged for
            // each value that differs, so a view bound to this variant refreshes; quelle must not
            // be null, as the first read would throw a NullReferenceException.
            Durchfuehrungsweg = quelle.Durchfuehrungsweg;
            EStG100 = quelle.EStG100;
            Zahlweise = quelle.Zahlweise;
            BRSGAnwenden = quelle.BRSGAnwenden;
            BRSGZuschussFuerAGVerrechnen = quelle.BRSGZuschussFuerAGVerrechnen;
            AusSonderzahlung = quelle.AusSonderzahlung;
            bAV_AGAnteil = quelle.bAV_AGAnteil;
            bAV_ANAnteil = quelle.bAV_ANAnteil;
            bAV_VWL_Umschichten = quelle.bAV_VWL_Umschichten;
            bAV_VWL_Umschichten_AGZuschuss = quelle.bAV_VWL_Umschichten_AGZuschuss;
            AGZuschussProzentAuswahl = quelle.AGZuschussProzentAuswahl;
            AGZuschussProzent = quelle.AGZuschussProzent;
        }

        public override bool IsEmpty()
        {
            // Only the route and both amounts count: a variant with route keiner and both amounts
            // exactly 0 is empty even when Zahlweise, the flags or AGZuschussProzent are set,
            // while an amount of 0.01 already makes it non-empty.
            return _Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner && _bAV_AGAnteil == 0 && _bAV_ANAnteil == 0;
        }

        public baVVorgaben DeepCopy()
        {
            // MemberwiseClone copies every field; here they are enums, bools, doubles and an
            // immutable string, so the clone shares no mutable state from this class's own fields.
            baVVorgaben tmp = (baVVorgaben)this.MemberwiseClone();
            // Called on the clone only, so it drops whatever handlers it carried over from the
            // original, and the original keeps its own subscribers.
            tmp.ClearEventHandlers();
            return tmp;
        }
    }
}
