using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// One depreciation line: a yearly amount written off in every year from vonJahr to bisJahr,
    /// both included. Ergebnisse is brought up to date whenever one of the three changes.
    /// </summary>
    public sealed class Abschreibung : ViewModelBase
    {
        private string _beschreibung = string.Empty;
        private int _vonJahr;
        private int _bisJahr;
        private double _abschreibungProJahr;

        public Abschreibung()
        {
            Ergebnisse = new AbschreibungErgebnisse();
        }

        /// <summary>
        /// A line that starts and, until changed, ends in the given year.
        /// </summary>
        public Abschreibung(int jahr) : this()
        {
            _vonJahr = jahr;
            _bisJahr = jahr;
            Berechnen();
        }

        public AbschreibungErgebnisse Ergebnisse { get; private set; }

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get => _beschreibung;
            set
            {
                if (value == _beschreibung)
                    return;
                _beschreibung = value;
                OnPropertyChanged(nameof(Beschreibung));
            }
        }

        [XMLParser(0, 1, "")]
        public int vonJahr
        {
            get => _vonJahr;
            set
            {
                if (value == _vonJahr)
                    return;
                _vonJahr = value;
                Berechnen();
                OnPropertyChanged(nameof(vonJahr));
            }
        }

        [XMLParser(0, 1, "")]
        public int bisJahr
        {
            get => _bisJahr;
            set
            {
                if (value == _bisJahr)
                    return;
                _bisJahr = value;
                Berechnen();
                OnPropertyChanged(nameof(bisJahr));
            }
        }

        [XMLParser(0, 1, "")]
        public double AbschreibungProJahr
        {
            get => _abschreibungProJahr;
            set
            {
                if (value == _abschreibungProJahr)
                    return;
                _abschreibungProJahr = value;
                Berechnen();
                OnPropertyChanged(nameof(AbschreibungProJahr));
            }
        }

        /// <summary>
        /// A range whose end lies before its start has no year and writes off nothing.
        /// </summary>
        private void Berechnen()
        {
            Ergebnisse.Dauer = _bisJahr >= _vonJahr ? _bisJahr - _vonJahr + 1 : 0;
            Ergebnisse.Summe = Ergebnisse.Dauer * _abschreibungProJahr;
        }

        public Abschreibung DeepCopy()
        {
            var kopie = new Abschreibung
            {
                _beschreibung = _beschreibung,
                _vonJahr = _vonJahr,
                _bisJahr = _bisJahr,
                _abschreibungProJahr = _abschreibungProJahr
            };
            kopie.Berechnen();
            return kopie;
        }
    }
}
