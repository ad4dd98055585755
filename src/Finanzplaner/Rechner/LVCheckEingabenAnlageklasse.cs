/*
 * Holds one asset class of an allocation, a name and a share in percent, as a bindable item that
 * raises a change notification on each actual change. Both properties carry XMLParser attributes,
 * and DeepCopy makes a detached copy for separate editing.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Anlageklasse einer Anlageverteilung: Bezeichnung und Anteil in Prozent.
    /// </summary>
    public sealed class LVCheckEingabenAnlageklasse : ViewModelBase
    {
        private string _Beschreibung;
        private double _Anlageverteilung;

        public LVCheckEingabenAnlageklasse(string beschreibung)
        {
            _Beschreibung = beschreibung;
        }

        public LVCheckEingabenAnlageklasse() : this(string.Empty)
        {
        }

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            // A null value is stored as an empty string, so Beschreibung is never null after a
            // set.
            set { if (value != _Beschreibung) { _Beschreibung = value ?? string.Empty; OnPropertyChanged("Beschreibung"); } }
        }

        /// <summary>Anteil der Anlageklasse in Prozent (0 bis 100).</summary>
        [XMLParser(0, 1, "")]
        public double Anlageverteilung
        {
            get { return _Anlageverteilung; }
            set
            {
                // The value is passed through CheckMinMax with 100 before the comparison, so the
                // notification reflects the adjusted value.
                MinMaxHelper.CheckMinMax(ref value, 100.0);
                if (value != _Anlageverteilung) { _Anlageverteilung = value; OnPropertyChanged("Anlageverteilung"); }
            }
        }

        public LVCheckEingabenAnlageklasse DeepCopy()
        {
            // Both fields are a string and a double, so a memberwise copy suffices.
            var kopie = (LVCheckEingabenAnlageklasse)MemberwiseClone();
            // Handlers are cleared so the copy does not notify the original's subscribers.
            kopie.ClearEventHandlers();
            return kopie;
        }
    }
}
