/*
 * Nein is 0, and five Ja variants (1 to 5) differ in their texts by how the AG and AN shares are
 * handled.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVWLUmschichtung
    {
        [StringValue("Nein")]
        Nein,
        [StringValue("Ja")]
        JA_Komplett,
        [StringValue("Ja (nur AG-Anteil)")]
        JA_ANAnteilBesteht,
        [StringValue("Ja (nur AG, AN stockt auf)")]
        JA_ANStockAuf,
        [StringValue("Ja (AG übernimmt AN-Anteil)")]
        JA_AG_Uebernimmt_Alles,
        [StringValue("Ja (nur AG, AN fällt weg)")]
        JA_ANfaelltWeg
    }
}
