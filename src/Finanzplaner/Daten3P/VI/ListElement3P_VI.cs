namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// <para>Liefert vereinfachtes Modell des Elements einer Ergebnisliste.</para>
    /// </summary>
    public class ListElement3P_VI
    {
        #region Fields
        /// <summary>
        /// Gets / sets Property FP24ID, see attribute.
        /// </summary>
        private string fp24Id;

        #endregion Fields

        #region Properties
        /// <inheritdoc cref="ListElement3P_VI" />
        [Fall3PProp(
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            DatenTyp = "String",
            UseForComparisonMIRINIA = false)]
        public string FP24ID
        {
            // The getter and setter are a plain pass-through, so a null or empty identifier is
            // stored as given. The attribute marks the field as internal and sets
            // UseForComparisonMIRINIA to false.
            get { return fp24Id; }
            set { fp24Id = value; }
        }
        #endregion Properties
    }
}
