using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// A row of the death benefit table: the sum insured from the given insurance year on, until
    /// the year of the next row.
    /// </summary>
    public sealed class TodesfallLeistungEintrag : ViewModelBase, IDeepCopy<TodesfallLeistungEintrag>
    {
        private int _versicherungsJahr = 1;
        private double _versicherungsSumme;

        /// <summary>
        /// First insurance year (from 1) in which the sum applies.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int VersicherungsJahr
        {
            get => this._versicherungsJahr;
            set
            {
                if (value < 1)
                    value = 1;
                if (value == this._versicherungsJahr)
                    return;
                this._versicherungsJahr = value;
                OnPropertyChanged(nameof(VersicherungsJahr));
            }
        }

        [XMLParser(0, 1, "")]
        public double VersicherungsSumme
        {
            get => this._versicherungsSumme;
            set
            {
                if (value.Equals(this._versicherungsSumme))
                    return;
                this._versicherungsSumme = value;
                OnPropertyChanged(nameof(VersicherungsSumme));
            }
        }

        public TodesfallLeistungEintrag DeepCopy()
        {
            TodesfallLeistungEintrag output = (TodesfallLeistungEintrag)this.MemberwiseClone();
            output.ClearEventHandlers();
            return output;
        }
    }
}
