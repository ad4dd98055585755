namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Stellt die Datenhaltung für den Unterauftragsnehmer dar.
    /// </summary>
    public class AVVUnterauftragsnehmer
    {
        /// <summary>
        /// Every field starts as an empty string and fills one cell of the subcontractor table.
        /// </summary>
        public string Unterauftragsnehmer            
            = "";
        public string Anschrift = 
            "";

        public string Leistung =
            "";
    }
}
