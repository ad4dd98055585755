using Finanzplaner.Allgemein;

namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// Felder in der Erfassungsstplecke im Anrede-Drop_DownListe
    /// </summary>
    public enum eErfassungsstreckenAnrede
    {
        /// <summary>
        /// Anrede zurücksetzen
        /// </summary>
        [StringValue("Keine")]
        None = 0,
        /// <summary>
        /// Wir reden uns per Sie an
        /// </summary>
        [StringValue("per Sie")]
        Formal = 1,
        /// <summary>
        /// Wir reden uns per Du an
        /// </summary>
        [StringValue("per Du")]
        Personal = 2
        
    }
}
