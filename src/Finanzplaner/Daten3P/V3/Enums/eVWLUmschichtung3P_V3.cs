using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Only Nein means no switch; each of the five Ja variants splits the employer and employee
    /// shares differently, so code that tests for any switch has to treat every value except Nein
    /// as yes.
    /// </summary>
    public enum eVWLUmschichtung3P_V3
    {
        /// <summary>
        /// Nein
        /// </summary>
        [StringValue("Nein")]
        Nein,
        /// <summary>
        /// Ja, vollständige Umschichtung
        /// </summary>
        [StringValue("Ja")]
        JA_Komplett, 

        /// <summary>
        /// Ja, der Arbeitgeber stockt nur den AG-Anteil auf solange ein AN-Anteil besteht
        /// </summary>
        [StringValue("Ja (nur AG-Anteil)")]
        JA_ANAnteilBesteht,

        /// <summary>
        /// Ja, der Arbeitgeber stockt nur den AG-Anteil auf und der AN stockt den AN-Anteil über seinen Arbeitslohn auf (vollständige Umschichtung))
        /// </summary>
        [StringValue("Ja (nur AG, AN stockt auf)")]
        JA_ANStockAuf,

        /// <summary>
        /// Ja, der Arbeitgeber Stockt neben seinem Anteil auch den AN-Anteil auf.
        /// </summary>
        [StringValue("Ja (AG übernimmt AN-Anteil)")]
        JA_AG_Uebernimmt_Alles,

        /// <summary>
        /// Ja, der Arbeitgeber stockt nur den Ag-Anteil auf. der AN-Anteil fällt weg.
        /// </summary>
        [StringValue("Ja (nur AG, AN fällt weg)")]
        JA_ANfaelltWeg
        
    }
}
