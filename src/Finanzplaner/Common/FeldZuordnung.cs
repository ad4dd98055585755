namespace Finanzplaner.Common
{
    /// <summary>
    /// Ergebnis einer Feldzuordnung: ob das Feld bekannt ist und welcher Wert eingesetzt wird.
    /// </summary>
    internal sealed class FeldZuordnung
    {
        public FeldZuordnung(string wert)
        {
            FeldVorhanden = true;
            Wert = wert;
        }

        /// <summary>
        /// With false, Wert stays null. Callers must check FeldVorhanden before using Wert.
        /// </summary>
        public FeldZuordnung(bool vorhanden)
        {
            FeldVorhanden = vorhanden;
        }

        public bool FeldVorhanden
        {
            get;
            set;
        }

        public string Wert
        {
            get;
            set;
        }
    }
}
