/*
 * Holds a priority, three yes/no goals and free-text notes for retirement provision as bindable
 * properties that raise PropertyChanged only on a real change. DeepCopy yields a separate instance
 * with the same five values.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class ZieleAltersvorsorge : ViewModelBase
    {
        #region Variablen

        /// <summary>
        /// Holds the default value of eZieleWuenschePrio until Prioritaet is set.
        /// </summary>
        private eZieleWuenschePrio _prioritaet;
        /// <summary>
        /// Starts as an empty string, so Notizen reads as empty rather than null until something is
        /// assigned.
        /// </summary>
        private string notizen = "";
        private bool _versorgungslueckeSchliessen;
        private bool _immobilieAlsAltersvorsorge;
        private bool _betrieblicheAltersvorsorge;

        #endregion Variablen

        #region Konstruktoren

        public ZieleAltersvorsorge()
        {

        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Assigns all five fields directly, so the copy raises no PropertyChanged; since every
        /// setter replaces its field, later writes through either object do not show up in the
        /// other.
        /// </summary>
        public ZieleAltersvorsorge DeepCopy()
        {
            ZieleAltersvorsorge other = new ZieleAltersvorsorge();
            other._prioritaet = this._prioritaet;

            other._versorgungslueckeSchliessen = _versorgungslueckeSchliessen;
            other._immobilieAlsAltersvorsorge = _immobilieAlsAltersvorsorge;
            other._betrieblicheAltersvorsorge = _betrieblicheAltersvorsorge;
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
                // Setting the same priority again is skipped and raises nothing.
                if (value != _prioritaet)
                {
                    _prioritaet = value;
                    OnPropertyChanged("Prioritaet");
                }
            }
        }
        #endregion Priorität

        #region VersorgungslueckeSchliessen

        [XMLParser(0, 1)]
        public bool VersorgungslueckeSchliessen
        {
            get { return _versorgungslueckeSchliessen; }
            set
            {
                // Like the other flags, notifies only when the value actually toggles.
                if (value != _versorgungslueckeSchliessen)
                {
                    this._versorgungslueckeSchliessen = value;
                    OnPropertyChanged("VersorgungslueckeSchliessen");
                }
            }
        }
        #endregion VersorgungslueckeSchliessen


        #region ImmobilieAlsAltersvorsorge

        [XMLParser(0, 1)]
        public bool ImmobilieAlsAltersvorsorge
        {
            get { return _immobilieAlsAltersvorsorge; }
            set
            {
                if (value != _immobilieAlsAltersvorsorge)
                {
                    this._immobilieAlsAltersvorsorge = value;
                    OnPropertyChanged("ImmobilieAlsAltersvorsorge");
                }
            }
        }

        #endregion ImmobilieAlsAltersvorsorge

        #region BetrieblicheAltersvorsorge

        [XMLParser(0, 1)]
        public bool BetrieblicheAltersvorsorge
        {
            get { return _betrieblicheAltersvorsorge; }
            set
            {
                if (value != _betrieblicheAltersvorsorge)
                {
                    this._betrieblicheAltersvorsorge = value;
                    OnPropertyChanged("BetrieblicheAltersvorsorge");
                }
            }
        }

        #endregion BetrieblicheAltersvorsorge

        #region Notizen
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get { return notizen; }
            set
            {
                // String comparison is by value, so assigning equal text raises nothing; a null
                // assignment is stored as given.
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
