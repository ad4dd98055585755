using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// A person's answers on liability and travel risks that the analysis asks beside the other
    /// data: whether a stay abroad is ruled out (for children the Kind holds the same answer).
    /// </summary>
    public sealed class Haftungsrisiken : ViewModelBase, IDeepCopy<Haftungsrisiken>
    {
        private eJaNeinUnbekannt _auslandsaufenthaltAusgeschlossen = eJaNeinUnbekannt.keineAngabe;

        public Haftungsrisiken()
        {
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AuslandsaufenthaltAusgeschlossen
        {
            get => this._auslandsaufenthaltAusgeschlossen;
            set
            {
                if (value == this._auslandsaufenthaltAusgeschlossen)
                    return;
                this._auslandsaufenthaltAusgeschlossen = value;
                OnPropertyChanged(nameof(AuslandsaufenthaltAusgeschlossen));
            }
        }

        public Haftungsrisiken DeepCopy()
        {
            return (Haftungsrisiken)this.MemberwiseClone();
        }
    }
}
