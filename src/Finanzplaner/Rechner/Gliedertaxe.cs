/*
 * Holds the assumed losses for the accident-pension limb table as two side objects, for left and
 * right, plus three flags for senses that belong to neither side. Every property is tagged for XML
 * reading and writing and raises a change notification through the base class when it changes.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Gliedertaxe des Unfallrenten-Rechners: die angenommenen Verluste der linken und rechten
    /// Körperseite und der Sinne, die keiner Seite angehören.
    /// </summary>
    public sealed class Gliedertaxe : ViewModelBase
    {
        private GliedertaxeSeite _Links = new GliedertaxeSeite();
        [XMLParser(0, 1, "")]
        public GliedertaxeSeite Links
        {
            get { return _Links; }
            // Compares by reference, so a different object with equal contents still raises the
            // notification, while changes made inside a side never raise Links.
            set { if (!ReferenceEquals(value, _Links)) { _Links = value; OnPropertyChanged("Links"); } }
        }

        private GliedertaxeSeite _Rechts = new GliedertaxeSeite();
        [XMLParser(0, 1, "")]
        public GliedertaxeSeite Rechts
        {
            get { return _Rechts; }
            set { if (!ReferenceEquals(value, _Rechts)) { _Rechts = value; OnPropertyChanged("Rechts"); } }
        }

        private bool _Geruchssinn;
        [XMLParser(0, 1, "")]
        public bool Geruchssinn
        {
            get { return _Geruchssinn; }
            // Raises the notification only when the value actually changes; the name passed is a
            // literal and must match the property name.
            set { if (value != _Geruchssinn) { _Geruchssinn = value; OnPropertyChanged("Geruchssinn"); } }
        }

        private bool _Stimme;
        [XMLParser(0, 1, "")]
        public bool Stimme
        {
            get { return _Stimme; }
            set { if (value != _Stimme) { _Stimme = value; OnPropertyChanged("Stimme"); } }
        }

        private bool _Geschmackssinn;
        [XMLParser(0, 1, "")]
        public bool Geschmackssinn
        {
            get { return _Geschmackssinn; }
            set { if (value != _Geschmackssinn) { _Geschmackssinn = value; OnPropertyChanged("Geschmackssinn"); } }
        }
    }
}
