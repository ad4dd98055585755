using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// A named list of cost entries of the cost calculator: the costs of one tariff, or its bonus
    /// payments. The order of Kosten is the order shown and saved.
    /// </summary>
    public sealed class KostenRechnerEingabenKostenstruktur : ViewModelBase, IDeepCopy<KostenRechnerEingabenKostenstruktur>
    {
        public KostenRechnerEingabenKostenstruktur()
        {
            Kosten = new FpList<KostenRechnerEingabenKosteneintrag>();
        }

        private string _beschreibung = string.Empty;

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set
            {
                if (value != _beschreibung)
                {
                    _beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        private FpList<KostenRechnerEingabenKosteneintrag> _kosten;

        [XMLParser(0, 1, "")]
        public FpList<KostenRechnerEingabenKosteneintrag> Kosten
        {
            get { return _kosten; }
            set
            {
                if (!ReferenceEquals(value, _kosten))
                {
                    _kosten = value;
                    OnPropertyChanged("Kosten");
                }
            }
        }

        /// <summary>
        /// Empties the list in place, so observers of the collection see the removal.
        /// </summary>
        public void Clear()
        {
            Beschreibung = string.Empty;
            _kosten.Clear();
        }

        /// <summary>
        /// Every entry is copied on its own; the copy shares no entry with the original.
        /// </summary>
        public KostenRechnerEingabenKostenstruktur DeepCopy()
        {
            KostenRechnerEingabenKostenstruktur copy = (KostenRechnerEingabenKostenstruktur)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._kosten = new FpList<KostenRechnerEingabenKosteneintrag>();
            foreach (KostenRechnerEingabenKosteneintrag eintrag in _kosten)
            {
                copy._kosten.Add(eintrag.DeepCopy());
            }
            return copy;
        }
    }
}
