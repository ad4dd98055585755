using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of one calculation of the cost calculator: its name, the tax inputs, the cost entries
    /// (KostenStruktur) and the bonus entries (BonusZahlungen).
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

        /// <summary>
        /// Resets the tax inputs and empties the entry lists and the extra payments in place. The
        /// name stays.
        /// </summary>
        public void Clear()
        {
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
