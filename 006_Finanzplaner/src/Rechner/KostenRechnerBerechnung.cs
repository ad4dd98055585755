using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One of the three calculations of the cost calculator. It holds the calculation's inputs;
    /// the Anonymous flag is handed on to them.
    /// </summary>
    public sealed class KostenRechnerBerechnung : ViewModelBase, IDeepCopy<KostenRechnerBerechnung>
    {
        public KostenRechnerBerechnung()
        {
            _eingaben = new KostenRechnerEingaben();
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

        public void Clear()
        {
            _eingaben.Clear();
        }

        public KostenRechnerBerechnung DeepCopy()
        {
            KostenRechnerBerechnung copy = (KostenRechnerBerechnung)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._eingaben = _eingaben.DeepCopy();
            return copy;
        }
    }
}
