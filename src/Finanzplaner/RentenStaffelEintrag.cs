using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// One step of a pension scale (Rentenstaffel): from the degree of invalidity or disability
    /// InvaliditaetsgradAb (in percent) on, the contract pays LeistungProzent percent of the
    /// agreed pension.
    /// </summary>
    public sealed class RentenStaffelEintrag : ViewModelBase, IDeepCopy<RentenStaffelEintrag>
    {
        private double _invaliditaetsgradAb;
        private double _leistungProzent = 100;

        [XMLParser(0, 1, "")]
        public double InvaliditaetsgradAb
        {
            get => _invaliditaetsgradAb;
            set
            {
                if (Equals(value, _invaliditaetsgradAb))
                    return;
                _invaliditaetsgradAb = value;
                OnPropertyChanged(nameof(InvaliditaetsgradAb));
            }
        }

        [XMLParser(0, 1, "")]
        public double LeistungProzent
        {
            get => _leistungProzent;
            set
            {
                if (Equals(value, _leistungProzent))
                    return;
                _leistungProzent = value;
                OnPropertyChanged(nameof(LeistungProzent));
            }
        }

        public RentenStaffelEintrag DeepCopy()
        {
            return (RentenStaffelEintrag)this.MemberwiseClone();
        }
    }
}
