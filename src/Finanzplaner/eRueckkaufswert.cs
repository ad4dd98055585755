/*
 * Names five sources for a surrender value, from the insurer's figure (0) through calculated,
 * Zeitwert and market value to KeinWert (4) when none exists.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eRueckkaufswert
    {
        [StringValue("Rückkaufswert  laut Versicherung")]
        RueckkaufswertGesellschaft,
        [StringValue("Rückkaufswert laut Berechnung")]
        RueckkaufswertBerechnet,
        [StringValue("Zeitwert")]
        Zeitwert,
        [StringValue("aktueller Marktwert")]
        aktuellerMArktwert,
        [StringValue("Kein Wert verfügbar")]
        KeinWert

    }

}
