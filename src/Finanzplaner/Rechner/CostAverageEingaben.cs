/*
 * Holds the inputs of the cost-average comparison as change-notifying properties that the XML
 * parser reads and writes. Every setter stores a value and raises PropertyChanged only when it
 * really changes, so bindings and Reset cause one event per altered input. The field initialisers
 * and Reset carry the same start figures for the amount, guarantee share, purchase flags, prices
 * and sale price, so keep both in step when changing one. DeepCopy relies on every field being a
 * number, enum, flag or string, so a shallow clone already gives an independent copy.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of the cost-average calculator: the amount invested per purchase month, the prices of
    /// February to May (January is the start price of 100), the sale price and the guarantee option.
    /// </summary>
    public sealed class CostAverageEingaben : ViewModelBase, IDeepCopy<CostAverageEingaben>
    {
        /// <summary>
        /// 500 is invested per purchase month by default, and Reset restores it.
        /// </summary>
        private double _Investition = 500.0;
        /// <summary>
        /// 100 means the guarantee secures the full highest value.
        /// </summary>
        private double _HGProzent = 100.0;
        /// <summary>
        /// Both choices start at their enums' default values; Reset sets them to kauftMonatlich and
        /// ohneGarantie explicitly.
        /// </summary>
        private eCostAverageAuswahl _SelectedAuswahl;
        private eCABeitragsoptionen _Beitragsoption;
        /// <summary>
        /// All four purchase flags are on by default, so every month from February to May counts as
        /// a purchase month.
        /// </summary>
        private bool _KaufFebruar = true;
        private bool _KaufMaerz = true;
        private bool _KaufApril = true;
        private bool _KaufMai = true;
        /// <summary>
        /// With the January start of 100, the default prices read 100, 80, 50, 80, 100, so the
        /// price dips and recovers to its starting level.
        /// </summary>
        private double _KursFebruar = 80.0;
        private double _KursMaerz = 50.0;
        private double _KursApril = 80.0;
        private double _KursMai = 100.0;
        /// <summary>
        /// With a sale price of 100, the default run ends where it began.
        /// </summary>
        private double _Verkauf = 100.0;
        private string _Notizen = "";
        /// <summary>
        /// Not parsed and not notified; Reset leaves this flag and Notizen untouched.
        /// </summary>
        private bool _Anonymous;

        public CostAverageEingaben()
        {
        }

        /// <summary>
        /// Amount invested in each purchase month (Anleger B) or once (Anleger A, one-off choice).
        /// </summary>
        [XMLParser]
        public double Investition
        {
            get { return _Investition; }
            set
            {
                // Exact double comparison: writing the same amount again raises no event.
                if (_Investition != value)
                {
                    _Investition = value;
                    OnPropertyChanged("Investition");
                }
            }
        }

        /// <summary>
        /// Share of the highest portfolio value that the high-water-mark guarantee secures, in percent.
        /// </summary>
        [XMLParser]
        public double HGProzent
        {
            get { return _HGProzent; }
            set
            {
                if (_HGProzent != value)
                {
                    _HGProzent = value;
                    OnPropertyChanged("HGProzent");
                }
            }
        }

        /// <summary>
        /// How Anleger A buys: one unit per purchase month, or the amount once in January.
        /// </summary>
        [XMLParser]
        public eCostAverageAuswahl SelectedAuswahl
        {
            get { return _SelectedAuswahl; }
            set
            {
                if (_SelectedAuswahl != value)
                {
                    _SelectedAuswahl = value;
                    OnPropertyChanged("SelectedAuswahl");
                }
            }
        }

        /// <summary>
        /// Guarantee applied to the sale value.
        /// </summary>
        [XMLParser]
        public eCABeitragsoptionen Beitragsoption
        {
            get { return _Beitragsoption; }
            set
            {
                if (_Beitragsoption != value)
                {
                    _Beitragsoption = value;
                    OnPropertyChanged("Beitragsoption");
                }
            }
        }

        [XMLParser]
        public bool KaufFebruar
        {
            get { return _KaufFebruar; }
            set
            {
                if (_KaufFebruar != value)
                {
                    _KaufFebruar = value;
                    OnPropertyChanged("KaufFebruar");
                }
            }
        }

        [XMLParser]
        public bool KaufMaerz
        {
            get { return _KaufMaerz; }
            set
            {
                if (_KaufMaerz != value)
                {
                    _KaufMaerz = value;
                    OnPropertyChanged("KaufMaerz");
                }
            }
        }

        [XMLParser]
        public bool KaufApril
        {
            get { return _KaufApril; }
            set
            {
                if (_KaufApril != value)
                {
                    _KaufApril = value;
                    OnPropertyChanged("KaufApril");
                }
            }
        }

        [XMLParser]
        public bool KaufMai
        {
            get { return _KaufMai; }
            set
            {
                if (_KaufMai != value)
                {
                    _KaufMai = value;
                    OnPropertyChanged("KaufMai");
                }
            }
        }

        [XMLParser]
        public double KursFebruar
        {
            get { return _KursFebruar; }
            set
            {
                if (_KursFebruar != value)
                {
                    _KursFebruar = value;
                    OnPropertyChanged("KursFebruar");
                }
            }
        }

        [XMLParser]
        public double KursMaerz
        {
            get { return _KursMaerz; }
            set
            {
                if (_KursMaerz != value)
                {
                    _KursMaerz = value;
                    OnPropertyChanged("KursMaerz");
                }
            }
        }

        [XMLParser]
        public double KursApril
        {
            get { return _KursApril; }
            set
            {
                if (_KursApril != value)
                {
                    _KursApril = value;
                    OnPropertyChanged("KursApril");
                }
            }
        }

        [XMLParser]
        public double KursMai
        {
            get { return _KursMai; }
            set
            {
                if (_KursMai != value)
                {
                    _KursMai = value;
                    OnPropertyChanged("KursMai");
                }
            }
        }

        /// <summary>
        /// Price at which both investors sell in June.
        /// </summary>
        [XMLParser]
        public double Verkauf
        {
            get { return _Verkauf; }
            set
            {
                if (_Verkauf != value)
                {
                    _Verkauf = value;
                    OnPropertyChanged("Verkauf");
                }
            }
        }

        [XMLParser]
        public string Notizen
        {
            get { return _Notizen; }
            set
            {
                if (_Notizen != value)
                {
                    _Notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }

        public bool Anonymous
        {
            get { return _Anonymous; }
            set { _Anonymous = value; }
        }

        public CostAverageEingaben DeepCopy()
        {
            // Every field is a number, enum, flag or string, so the memberwise clone shares
            // nothing mutable with the original.
            var copy = (CostAverageEingaben)MemberwiseClone();
            // ClearEventHandlers runs on the copy before it is handed out, leaving the original's
            // subscribers in place.
            copy.ClearEventHandlers();
            return copy;
        }

        /// <summary>
        /// Puts every input back to its start value.
        /// </summary>
        public void Reset()
        {
            // Goes through the setters, so each input that differs from its start value raises its
            // own PropertyChanged, and inputs already at their start value stay silent.
            Investition = 500.0;
            HGProzent = 100.0;
            SelectedAuswahl = eCostAverageAuswahl.kauftMonatlich;
            Beitragsoption = eCABeitragsoptionen.ohneGarantie;
            // The chained assignment sets May first and passes true on to April, March and
            // February, each through its own setter.
            KaufFebruar = KaufMaerz = KaufApril = KaufMai = true;
            KursFebruar = 80.0;
            KursMaerz = 50.0;
            KursApril = 80.0;
            KursMai = 100.0;
            Verkauf = 100.0;
        }
    }
}
