using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The table of a death benefit that changes over the insurance years: each row gives the sum
    /// insured from its insurance year on.
    /// </summary>
    public sealed class TodesfallLeistungen : ViewModelBase, IDeepCopy<TodesfallLeistungen>
    {
        private FpList<TodesfallLeistungEintrag> _leistungen = new FpList<TodesfallLeistungEintrag>();

        [XMLParser(0, 1, "")]
        public FpList<TodesfallLeistungEintrag> Leistungen
        {
            get => this._leistungen;
            set
            {
                if (Equals(value, this._leistungen))
                    return;
                this._leistungen = value;
                OnPropertyChanged(nameof(Leistungen));
            }
        }

        /// <summary>
        /// Appends a row for the insurance year after the last row, with the last row's sum.
        /// </summary>
        public void AddEintrag()
        {
            TodesfallLeistungEintrag eintrag = new TodesfallLeistungEintrag();
            if (this._leistungen.Count > 0)
            {
                TodesfallLeistungEintrag letzter = this._leistungen[this._leistungen.Count - 1];
                eintrag.VersicherungsJahr = letzter.VersicherungsJahr + 1;
                eintrag.VersicherungsSumme = letzter.VersicherungsSumme;
            }
            this._leistungen.Add(eintrag);
        }

        public TodesfallLeistungen DeepCopy()
        {
            TodesfallLeistungen output = (TodesfallLeistungen)this.MemberwiseClone();
            output.ClearEventHandlers();
            output._leistungen = new FpList<TodesfallLeistungEintrag>();
            foreach (TodesfallLeistungEintrag eintrag in this._leistungen)
                output._leistungen.Add(eintrag.DeepCopy());
            return output;
        }
    }
}
