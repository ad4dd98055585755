using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One of the three calculations of the cost calculator. It holds the calculation's inputs and results;
    /// the Anonymous flag is handed on to them.
    /// </summary>
    public sealed class KostenRechnerBerechnung : ViewModelBase, IDeepCopy<KostenRechnerBerechnung>
    {
        public KostenRechnerBerechnung()
        {
            _eingaben = new KostenRechnerEingaben();
            Ergebnisse = new KostenRechnerBerechnungErgebnisse();
        }

        private bool _anonymous = false;

        public bool Anonymous
        {
            get { return _anonymous; }
            set
            {
                if (_anonymous != value)
                {
                    _anonymous = value;
                    _eingaben.Anonymous = value;
                }
            }
        }

        private KostenRechnerEingaben _eingaben;

        [XMLParser(0, 1, "")]
        public KostenRechnerEingaben Eingaben
        {
            get { return _eingaben; }
            set
            {
                if (!ReferenceEquals(value, _eingaben))
                {
                    _eingaben = value;
                    OnPropertyChanged("Eingaben");
                }
            }
        }

        /// <summary>
        /// The results of the last calculation; not saved with the case.
        /// </summary>
        public KostenRechnerBerechnungErgebnisse Ergebnisse { get; set; }

        public void Clear()
        {
            _eingaben.Clear();
        }

        /// <summary>
        /// The payment rows of the results as capital-account inputs: deposits (contribution and
        /// fee, and the tax on the advance lump sum when it is not offset) and the final capital
        /// as the payout, in the same form as the capital-gains-tax calculator hands them over.
        /// </summary>
        public KapitalKontoRechnerEingaben CopyToKapitalkonto()
        {
            AGStErgebnis zahlungen = new AGStErgebnis { Zahlungen = Ergebnisse.Zahlungen };
            return zahlungen.CopyToKapitalkonto(_eingaben.SteuerEingaben.VorabpauschaleVerrechnen);
        }

        public KostenRechnerBerechnung DeepCopy()
        {
            KostenRechnerBerechnung copy = (KostenRechnerBerechnung)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._eingaben = _eingaben.DeepCopy();
            copy.Ergebnisse = new KostenRechnerBerechnungErgebnisse();
            return copy;
        }
    }
}
