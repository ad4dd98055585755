using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    /// <summary>
    /// The StringValue text is what users see. The identifier does not always match it, for example
    /// Sparleistung shows "vorgegebene Sparleistung".
    /// </summary>
    public enum eRiesterEigenbeitragsErmittlung
    {
        [StringValue("Mindesteigenbeitrag für volle Zulage")]
        Mindesteigenbeitrag_fuer_volle_zulage,
        [StringValue("Maximale Sparleistung")]
        Maximale_Sparleistung,
        [StringValue("vorgegebener Eigenbeitrag")]
        vorgegebener_Eigenbeitrag,
        [StringValue("vorgegebene Sparleistung")]
        Sparleistung,
        /// <summary>
        /// Der Rechner führt den Mindesteigenbeitrag für die volle Zulage (4 % des Vorjahreseinkommens)
        /// auch unter diesem Namen.
        /// </summary>
        [StringValue("Mindesteigenbeitrag für volle Zulage")]
        Nichts_wurde_vorgegeben = Mindesteigenbeitrag_fuer_volle_zulage
    }
}
