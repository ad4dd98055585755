/*
 * Holds the descriptive details of one product in the calculator as plain text: nine string
 * fields, each wrapped by a read/write property that stores and returns its value unchanged, with
 * no validation or conversion.
 */
namespace Finanzplaner.Rechner.Produktuebersicht
{
    /// <summary>
    /// Hilfsklasse für die Produktdetails im Rechner
    /// </summary>
    public sealed class Produktdetails
    {
        #region Globale Variabeln

        private string _Name;
        private string _Geschaetzte_Rendite;
        private string _Laufzeit;
        /// <summary>
        /// Backing field of Kosten_auf_Einzahlung, not of a property named Kosten.
        /// </summary>
        private string _Kosten;
        private string _Steuerpflichtiger_Anteil;
        private string _Sicherheit;
        private string _Verfuegbarkeit;
        private string _Vorteile;
        private string _Nachteile;

        #endregion Globale Variabeln

        #region Konstruktoren

        /// <summary>
        /// Assigns nothing, so all nine values stay null until their properties are set, and
        /// readers must handle null for any unassigned property.
        /// </summary>
        public Produktdetails()
        {

        }

        #endregion Konstruktoren

        #region Properties

        public string Name
        {
            get
            { return _Name; }

            set
            { _Name = value; }

        }

        /// <summary>
        /// Yields a string, not a number, so any arithmetic on the value requires parsing by the
        /// caller.
        /// </summary>
        public string Geschaetzte_Rendite
        {
            get
            { return _Geschaetzte_Rendite; }

            set
            { _Geschaetzte_Rendite = value; }

        }

        public string Laufzeit
        {
            get
            { return _Laufzeit; }

            set
            { _Laufzeit = value; }

        }

        /// <summary>
        /// Reads and writes _Kosten, so renaming either side must keep this pairing.
        /// </summary>
        public string Kosten_auf_Einzahlung
        {
            get
            { return _Kosten; }

            set
            { _Kosten = value; }

        }

        public string Steuerpflichtiger_Anteil
        {
            get
            { return _Steuerpflichtiger_Anteil; }

            set
            { _Steuerpflichtiger_Anteil = value; }

        }

        public string Sicherheit
        {
            get
            { return _Sicherheit; }

            set
            { _Sicherheit = value; }

        }

        public string Verfuegbarkeit
        {
            get
            { return _Verfuegbarkeit; }

            set
            { _Verfuegbarkeit = value; }

        }

        public string Vorteile
        {
            get
            { return _Vorteile; }

            set
            { _Vorteile = value; }

        }

        /// <summary>
        /// Like every property here, the setter stores null and empty strings as given.
        /// </summary>
        public string Nachteile
        {
            get
            { return _Nachteile; }

            set
            { _Nachteile = value; }

        }

        #endregion Properties
    }
}
