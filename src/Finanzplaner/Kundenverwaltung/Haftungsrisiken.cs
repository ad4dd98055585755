using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Angaben eines Erwachsenen zu seinen Risiken, die die Finanzanalyse nach DIN 77230 abfragt:
    /// ob ein Aufenthalt im Ausland ausgeschlossen ist (Kostenrisiko Krankheit Ausland). Kinder
    /// tragen die Angabe direkt (Kind.AuslandsaufenthaltAusgeschlossen).
    /// </summary>
    public sealed class Haftungsrisiken : ViewModelBase, IDeepCopy<Haftungsrisiken>
    {
        private eJaNeinUnbekannt _auslandsaufenthaltAusgeschlossen = eJaNeinUnbekannt.keineAngabe;

        public Haftungsrisiken()
        {
        }

        /// <summary>
        /// Ja schließt einen Auslandsaufenthalt aus; keine Angabe gilt in der Prüfung der
        /// Eingaben als fehlend.
        /// </summary>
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
