/*
 * Holds a priority, three yes/no goals around home ownership and free-text notes as bindable
 * properties, each raising PropertyChanged only when its value changes. DeepCopy produces a
 * separate instance carrying the same five values.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class ZieleEigentum : ViewModelBase
    {
        #region Variablen

        /// <summary>
        /// Keeps the default value of eZieleWuenschePrio until Prioritaet is assigned.
        /// </summary>
        private eZieleWuenschePrio _prioritaet;
        /// <summary>
        /// Initialised to an empty string so Notizen is not null on a new instance.
        /// </summary>
        private string notizen = "";
        private bool _eigeneWohnungHaus;
        private bool _staatlicheFoerderung;
        private bool _absicherung;

        #endregion Variablen

        #region Konstruktoren

        public ZieleEigentum()
        {

        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Writes the fields of the new object directly, so no PropertyChanged fires during
        /// copying; each later setter call on either object replaces only that object's field.
        /// </summary>
        public ZieleEigentum DeepCopy()
        {
            ZieleEigentum other = new ZieleEigentum();
            other._prioritaet = this._prioritaet;

            other._eigeneWohnungHaus = _eigeneWohnungHaus;
            other._staatlicheFoerderung = _staatlicheFoerderung;
            other._absicherung = _absicherung;
            other.notizen = notizen;
            return other;
        }
        #endregion Methoden

        #region Properties

        #region Priorität
        [XMLParser(0, 1)]
        public eZieleWuenschePrio Prioritaet
        {
            get { return _prioritaet; }
            set
            {
                // An unchanged priority is ignored without notification.
                if (value != _prioritaet)
                {
                    _prioritaet = value;
                    OnPropertyChanged("Prioritaet");
                }
            }
        }
        #endregion Priorität

        #region EigeneWohnungHaus

        [XMLParser(0, 1)]
        public bool EigeneWohnungHaus
        {
            get { return _eigeneWohnungHaus; }
            set
            {
                // Each of the three flags notifies only when it actually flips.
                if (value != _eigeneWohnungHaus)
                {
                    this._eigeneWohnungHaus = value;
                    OnPropertyChanged("EigeneWohnungHaus");
                }
            }
        }
        #endregion EigeneWohnungHaus


        #region StaatlicheFoerderung

        [XMLParser(0, 1)]
        public bool StaatlicheFoerderung
        {
            get { return _staatlicheFoerderung; }
            set
            {
                if (value != _staatlicheFoerderung)
                {
                    this._staatlicheFoerderung = value;
                    OnPropertyChanged("StaatlicheFoerderung");
                }
            }
        }

        #endregion StaatlicheFoerderung

        #region Absicherung

        [XMLParser(0, 1)]
        public bool Absicherung
        {
            get { return _absicherung; }
            set
            {
                if (value != _absicherung)
                {
                    this._absicherung = value;
                    OnPropertyChanged("Absicherung");
                }
            }
        }

        #endregion Absicherung

        #region Notizen
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get { return notizen; }
            set
            {
                // Compared by value, so equal text raises nothing; null is stored if assigned.
                if (value != notizen)
                {
                    notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }
        #endregion Notizen

        #endregion Properties

    }
}
