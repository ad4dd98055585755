using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of one calculation of the cost calculator: its name, the contract (one-off payment,
    /// monthly contribution with its yearly increase, term and return before costs), the tax
    /// inputs, the cost entries (KostenStruktur) and the bonus entries (BonusZahlungen).
    /// </summary>
    public sealed class KostenRechnerEingaben : ViewModelBase, IDeepCopy<KostenRechnerEingaben>
    {
        public KostenRechnerEingaben()
        {
            _steuerEingaben = new TabellenRechner.SteuerEingaben();
            _kostenStruktur = new KostenRechnerEingabenKostenstruktur();
            _bonusZahlungen = new KostenRechnerEingabenKostenstruktur();
            _weitereZahlungen = new FpList<KostenRechnerEingabenWeitereZahlung>();
        }

        private bool _anonymous = false;

        /// <summary>
        /// While set, Bezeichnung reads masked and ignores writes. No change notification is raised
        /// for the flag itself.
        /// </summary>
        public bool Anonymous
        {
            get { return _anonymous; }
            set { _anonymous = value; }
        }

        private string _bezeichnung = string.Empty;

        [XMLParser(0, 1, "")]
        public string Bezeichnung
        {
            get
            {
                if (_anonymous)
                {
                    return StringHelper.GetAnonymousString(_bezeichnung);
                }
                return _bezeichnung;
            }
            set
            {
                if (!_anonymous && value != _bezeichnung)
                {
                    _bezeichnung = value;
                    OnPropertyChanged("Bezeichnung");
                }
            }
        }

        private TabellenRechner.SteuerEingaben _steuerEingaben;

        [XMLParser(0, 1, "")]
        public TabellenRechner.SteuerEingaben SteuerEingaben
        {
            get { return _steuerEingaben; }
            set
            {
                if (!ReferenceEquals(value, _steuerEingaben))
                {
                    _steuerEingaben = value;
                    OnPropertyChanged("SteuerEingaben");
                }
            }
        }

        private KostenRechnerEingabenKostenstruktur _kostenStruktur;

        [XMLParser(0, 1, "")]
        public KostenRechnerEingabenKostenstruktur KostenStruktur
        {
            get { return _kostenStruktur; }
            set
            {
                if (!ReferenceEquals(value, _kostenStruktur))
                {
                    _kostenStruktur = value;
                    OnPropertyChanged("KostenStruktur");
                }
            }
        }

        private KostenRechnerEingabenKostenstruktur _bonusZahlungen;

        [XMLParser(0, 1, "")]
        public KostenRechnerEingabenKostenstruktur BonusZahlungen
        {
            get { return _bonusZahlungen; }
            set
            {
                if (!ReferenceEquals(value, _bonusZahlungen))
                {
                    _bonusZahlungen = value;
                    OnPropertyChanged("BonusZahlungen");
                }
            }
        }

        private FpList<KostenRechnerEingabenWeitereZahlung> _weitereZahlungen;

        /// <summary>
        /// The extra payments (Zuzahlungen) of the calculation. The view model observes this list
        /// itself, so the list object is kept and only its entries change.
        /// </summary>
        [XMLParser(0, 1, "")]
        public FpList<KostenRechnerEingabenWeitereZahlung> WeitereZahlungen
        {
            get { return _weitereZahlungen; }
            set
            {
                if (!ReferenceEquals(value, _weitereZahlungen))
                {
                    _weitereZahlungen = value;
                    OnPropertyChanged("WeitereZahlungen");
                }
            }
        }

        private double _einmalanlage;

        /// <summary>
        /// One-off payment at the start of the contract, in euro.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Einmalanlage
        {
            get { return _einmalanlage; }
            set
            {
                if (value != _einmalanlage)
                {
                    _einmalanlage = value;
                    OnPropertyChanged("Einmalanlage");
                }
            }
        }

        private double _sparrate;

        /// <summary>
        /// Monthly contribution in euro, paid at the start of each month of the term.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Sparrate
        {
            get { return _sparrate; }
            set
            {
                if (value != _sparrate)
                {
                    _sparrate = value;
                    OnPropertyChanged("Sparrate");
                }
            }
        }

        private double _dynamik;

        /// <summary>
        /// Yearly increase of the monthly contribution in percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Dynamik
        {
            get { return _dynamik; }
            set
            {
                if (value != _dynamik)
                {
                    _dynamik = value;
                    OnPropertyChanged("Dynamik");
                }
            }
        }

        private int _laufzeit;

        /// <summary>
        /// Term of the contract in whole years; without a term nothing is calculated.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int Laufzeit
        {
            get { return _laufzeit; }
            set
            {
                if (value != _laufzeit)
                {
                    _laufzeit = value;
                    OnPropertyChanged("Laufzeit");
                }
            }
        }

        private double _rendite;

        /// <summary>
        /// Return of the investment before costs and taxes, in percent a year.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Rendite
        {
            get { return _rendite; }
            set
            {
                if (value != _rendite)
                {
                    _rendite = value;
                    OnPropertyChanged("Rendite");
                }
            }
        }

        /// <summary>
        /// Resets the contract figures and the tax inputs and empties the entry lists and the extra
        /// payments in place. The name stays.
        /// </summary>
        public void Clear()
        {
            Einmalanlage = 0;
            Sparrate = 0;
            Dynamik = 0;
            Laufzeit = 0;
            Rendite = 0;
            _steuerEingaben.Clear();
            _kostenStruktur.Clear();
            _bonusZahlungen.Clear();
            _weitereZahlungen.Clear();
        }

        public KostenRechnerEingaben DeepCopy()
        {
            KostenRechnerEingaben copy = (KostenRechnerEingaben)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._steuerEingaben = _steuerEingaben.DeepCopy();
            copy._kostenStruktur = _kostenStruktur.DeepCopy();
            copy._bonusZahlungen = _bonusZahlungen.DeepCopy();
            copy._weitereZahlungen = new FpList<KostenRechnerEingabenWeitereZahlung>();
            foreach (KostenRechnerEingabenWeitereZahlung zahlung in _weitereZahlungen)
            {
                copy._weitereZahlungen.Add(zahlung.DeepCopy());
            }
            return copy;
        }
    }
}
