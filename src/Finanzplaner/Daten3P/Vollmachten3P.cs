/*
 * Keeps four independent three-state flags, each backed by a private nullable field and exposed
 * through a property that reads and writes it directly, with no validation, events or side
 * effects. A new instance leaves all four at null, so null reads as not yet set, distinct from an
 * explicit true or false.
 */
namespace Finanzplaner.Daten3P
{
    public sealed class Vollmachten3P
    {
        /// <summary>
        /// Backing field for Vorsorgevollmacht; stays null until the setter is used.
        /// </summary>
        private bool? _vorsorgevollmacht;
        private bool? _patientenverfuegung;
        private bool? _betreuungsverfuegung;
        private bool? _testament;

        #region Construction/Destruction
        //-------------------------------------------------------
        //  Construction/Destruction
        //-------------------------------------------------------

        #region Vollmachten3P
        public Vollmachten3P()
        {
        }
        #endregion //Vollmachten3P
        #endregion //Construction/Destruction


        #region public Properties - und Indexers
        //-------------------------------------------------------
        //  public Properties - und Indexers
        //-------------------------------------------------------

        #region Vorsorgevollmacht
        public bool? Vorsorgevollmacht
        {
            get
            {
                return _vorsorgevollmacht;
            }
            set
            {
                // Stores the value as given, so assigning null returns the flag to its unset
                // state.
                _vorsorgevollmacht = value;
            }
        }
        #endregion // Vorsorgevollmacht

        #region Patientenverfuegung
        /// <summary>
        /// Same pattern as Vorsorgevollmacht; setting one flag never changes another.
        /// </summary>
        public bool? Patientenverfuegung
        {
            get
            {
                return _patientenverfuegung;
            }
            set
            {
                _patientenverfuegung = value;
            }
        }
        #endregion // Patientenverfuegung

        #region Betreuungsverfuegung
        public bool? Betreuungsverfuegung
        {
            get
            {
                return _betreuungsverfuegung;
            }
            set
            {
                _betreuungsverfuegung = value;
            }
        }
        #endregion // Betreuungsverfuegung

        #region Testament
        public bool? Testament
        {
            get
            {
                return _testament;
            }
            set
            {
                // Readers should check HasValue before using Value, which throws
                // InvalidOperationException while the flag is null.
                _testament = value;
            }
        }
        #endregion // Testament
    }
    #endregion //public Properties - und Indexers
}
