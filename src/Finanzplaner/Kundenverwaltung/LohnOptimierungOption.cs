/*
 * Holds two default cost values for one salary-optimisation item; each is a double that notifies
 * bindings when it changes.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Stored default costs of one salary-optimisation item (percent and euro). Daten.SetzeOptionen
    /// copies KostenProzent into LohnOptimierung.Kosten and KostenEuro into LohnOptimierung.KostenEuro.
    /// </summary>
    public sealed class LohnOptimierungOption : ViewModelBase
    {
        private double _kostenProzent;

        private double _kostenEuro;

        [XMLParser(WriteIfDefaultValue = false)]
        public double KostenProzent
        {
            get
            {
                return _kostenProzent;
            }
            set
            {
                // Compared with !=, under which NaN never equals NaN, so assigning NaN raises
                // PropertyChanged every time, unlike the Equals checks in LeistungenTodesfall.
                if (value != _kostenProzent)
                {
                    _kostenProzent = value;
                    OnPropertyChanged(nameof(KostenProzent));
                }
            }
        }

        [XMLParser(WriteIfDefaultValue = false)]
        public double KostenEuro
        {
            get
            {
                return _kostenEuro;
            }
            set
            {
                if (value != _kostenEuro)
                {
                    _kostenEuro = value;
                    OnPropertyChanged(nameof(KostenEuro));
                }
            }
        }
    }
}
