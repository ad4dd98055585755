/*
 * Holds the inputs of one analysis variant as a bindable model whose setters notify only on a real
 * change. CopyValues assigns every value from another variant through these setters, so the target
 * raises a notification for each property that differs. It also gives the target its own copies of
 * the two tax inputs. DeepCopy builds a fresh variant and fills it this way, so a variant and its
 * copy can be edited independently.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Variante der LV-/RV-Analyse eines Vertrags: Ablaufleistung bei Fortführung und bei
    /// Beitragsfreistellung, die Art der Verrentung und die Steuern auf Kapital und Rente.
    /// </summary>
    public sealed class LVRVAnalyseVorgabenVariante : ViewModelBase, IDeepCopy<LVRVAnalyseVorgabenVariante>
    {
        private string _Beschreibung = string.Empty;
        private double _Ablaufleistung;
        private double _AblaufleistungBeitragsfreistellung;
        private bool _BeitragWeiterhinDynamisch;
        private int _RenteLaufzeit;
        /// <summary>
        /// Defaults to a life annuity based on life expectancy. RenteLaufzeit starts at zero.
        /// </summary>
        private eLVAnalyseRentenTyp _RentenTyp = eLVAnalyseRentenTyp.LeibrenteLebenserwartung;
        /// <summary>
        /// Both tax inputs start as separate instances, so a new variant does not share them with
        /// another variant.
        /// </summary>
        private SteuerEingaben _Steuern = new SteuerEingaben();
        private SteuerEingaben _SteuernVerrentung = new SteuerEingaben();

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            // A null value is stored as an empty string, so the getter does not return null.
            set { if (value != _Beschreibung) { _Beschreibung = value ?? string.Empty; OnPropertyChanged("Beschreibung"); } }
        }

        [XMLParser(0, 1, "")]
        public double Ablaufleistung
        {
            get { return _Ablaufleistung; }
            set { if (value != _Ablaufleistung) { _Ablaufleistung = value; OnPropertyChanged("Ablaufleistung"); } }
        }

        [XMLParser(0, 1, "")]
        public double AblaufleistungBeitragsfreistellung
        {
            get { return _AblaufleistungBeitragsfreistellung; }
            set { if (value != _AblaufleistungBeitragsfreistellung) { _AblaufleistungBeitragsfreistellung = value; OnPropertyChanged("AblaufleistungBeitragsfreistellung"); } }
        }

        [XMLParser(0, 1, "")]
        public bool BeitragWeiterhinDynamisch
        {
            get { return _BeitragWeiterhinDynamisch; }
            set { if (value != _BeitragWeiterhinDynamisch) { _BeitragWeiterhinDynamisch = value; OnPropertyChanged("BeitragWeiterhinDynamisch"); } }
        }

        /// <summary>Laufzeit der Rente in Jahren (bei Zeitrente oder vorgegebener Dauer).</summary>
        [XMLParser(0, 1, "")]
        public int RenteLaufzeit
        {
            get { return _RenteLaufzeit; }
            set { if (value != _RenteLaufzeit) { _RenteLaufzeit = value; OnPropertyChanged("RenteLaufzeit"); } }
        }

        [XMLParser(0, 1, "")]
        public eLVAnalyseRentenTyp RentenTyp
        {
            get { return _RentenTyp; }
            set { if (value != _RentenTyp) { _RentenTyp = value; OnPropertyChanged("RentenTyp"); } }
        }

        /// <summary>Steuern auf die Kapitalleistung.</summary>
        [XMLParser(0, 1, "")]
        public SteuerEingaben Steuern
        {
            get { return _Steuern; }
            set { if (value != _Steuern) { _Steuern = value; OnPropertyChanged("Steuern"); } }
        }

        /// <summary>Steuern auf die Rente bei Verrentung.</summary>
        [XMLParser(0, 1, "")]
        public SteuerEingaben SteuernVerrentung
        {
            get { return _SteuernVerrentung; }
            set { if (value != _SteuernVerrentung) { _SteuernVerrentung = value; OnPropertyChanged("SteuernVerrentung"); } }
        }

        /// <summary>Übernimmt alle Werte der Variante quelle (die Steuern als Kopie).</summary>
        public void CopyValues(LVRVAnalyseVorgabenVariante quelle)
        {
            // quelle must not be null. Every value passes through the setters, so only properties
            // that differ from the current ones raise a notification.
            Beschreibung = quelle.Beschreibung;
            Ablaufleistung = quelle.Ablaufleistung;
            AblaufleistungBeitragsfreistellung = quelle.AblaufleistungBeitragsfreistellung;
            BeitragWeiterhinDynamisch = quelle.BeitragWeiterhinDynamisch;
            RenteLaufzeit = quelle.RenteLaufzeit;
            RentenTyp = quelle.RentenTyp;
            // The tax inputs are copied, not shared, so later edits on this variant leave quelle
            // unchanged. Each assignment replaces the held object.
            Steuern = quelle.Steuern.DeepCopy();
            SteuernVerrentung = quelle.SteuernVerrentung.DeepCopy();
        }

        public LVRVAnalyseVorgabenVariante DeepCopy()
        {
            // The fresh variant starts from the defaults, and no listener is attached to it yet.
            // CopyValues therefore fills it without anyone observing the notifications.
            var kopie = new LVRVAnalyseVorgabenVariante();
            kopie.CopyValues(this);
            return kopie;
        }
    }
}
