/*
 * Holds a priority, three yes/no goals for building and structuring wealth and free-text notes as
 * bindable properties that raise PropertyChanged only on change. DeepCopy returns a separate
 * instance with all five values duplicated.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class ZieleVermoegen : ViewModelBase
    {
        #region Variablen

        /// <summary>
        /// Keeps the default value of eZieleWuenschePrio until Prioritaet is assigned.
        /// </summary>
        private eZieleWuenschePrio _prioritaet;
        /// <summary>
        /// Starts as an empty string, so a fresh instance never returns null from Notizen.
        /// </summary>
        private string notizen = "";
        private bool _vermoegenAufbauen;
        private bool _vermoegenStrukturieren;
        private bool _anlagezielVerfolgen;

        #endregion Variablen

        #region Konstruktoren

        public ZieleVermoegen()
        {

        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Copies all five backing fields straight into the new object, so no change events fire;
        /// afterwards each object's setters replace only its own fields.
        /// </summary>
        public ZieleVermoegen DeepCopy()
        {
            ZieleVermoegen other = new ZieleVermoegen();
            other._prioritaet = this._prioritaet;

            other._vermoegenAufbauen = _vermoegenAufbauen;
            other._vermoegenStrukturieren = _vermoegenStrukturieren;
            other._anlagezielVerfolgen = _anlagezielVerfolgen;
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
                // Reassigning the current priority does nothing and raises no event.
                if (value != _prioritaet)
                {
                    _prioritaet = value;
                    OnPropertyChanged("Prioritaet");
                }
            }
        }
        #endregion Priorität

        #region VermoegenAufbauen

        [XMLParser(0, 1)]
        public bool VermoegenAufbauen
        {
            get { return _vermoegenAufbauen; }
            set
            {
                // The flags notify only on a real toggle, so repeated writes of the same value
                // stay silent.
                if (value != _vermoegenAufbauen)
                {
                    this._vermoegenAufbauen = value;
                    OnPropertyChanged("VermoegenAufbauen");
                }
            }
        }
        #endregion VermoegenAufbauen


        #region VermoegenStrukturieren

        [XMLParser(0, 1)]
        public bool VermoegenStrukturieren
        {
            get { return _vermoegenStrukturieren; }
            set
            {
                if (value != _vermoegenStrukturieren)
                {
                    this._vermoegenStrukturieren = value;
                    OnPropertyChanged("VermoegenStrukturieren");
                }
            }
        }

        #endregion VermoegenStrukturieren

        #region AnlagezielVerfolgen

        [XMLParser(0, 1)]
        public bool AnlagezielVerfolgen
        {
            get { return _anlagezielVerfolgen; }
            set
            {
                if (value != _anlagezielVerfolgen)
                {
                    this._anlagezielVerfolgen = value;
                    OnPropertyChanged("AnlagezielVerfolgen");
                }
            }
        }

        #endregion AnlagezielVerfolgen

        #region Notizen
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get { return notizen; }
            set
            {
                // Compared by value, so equal text raises nothing; a null assignment is stored as
                // given.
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
