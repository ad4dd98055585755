using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Case-wide switches of the Riester calculator: whether the figures come from a real offer
    /// (RealDaten; the report then labels capital and pension "gem. Angebot" instead of
    /// "geschätzt") and whether the yearly account table is printed in its compact form.
    /// </summary>
    public sealed class RiesterRechnerEingaben : ViewModelBase, IDeepCopy<RiesterRechnerEingaben>
    {
        #region Variablen

        private bool _realDaten;

        private bool _kompaktAnsicht;

        #endregion

        #region Eigenschaften

        [XMLParser()]
        public bool RealDaten
        {
            get => _realDaten;
            set
            {
                if (_realDaten == value)
                    return;
                _realDaten = value;
                OnPropertyChanged(nameof(this.RealDaten));
            }
        }

        [XMLParser()]
        public bool KompaktAnsicht
        {
            get => _kompaktAnsicht;
            set
            {
                if (_kompaktAnsicht == value)
                    return;
                _kompaktAnsicht = value;
                OnPropertyChanged(nameof(this.KompaktAnsicht));
            }
        }

        #endregion

        public RiesterRechnerEingaben DeepCopy()
        {
            return (RiesterRechnerEingaben)this.MemberwiseClone();
        }
    }
}
