/*
 * Ways to set loan repayment: initial rate, annuity, fixed or bullet repayment, a desired term, or
 * determining the loan; AnfaenglicheTilgung (0) is the default.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eVorgabeRueckzahlung3P_V3
    {
        [StringValue("anfängliche Tilgung in %")]
        AnfaenglicheTilgung,
        [StringValue("annuitätische Tilgung")]
        AnnuitaetischeTilgung,
        [StringValue("feste Tilgung")]
        FesteTilgung,
        [StringValue("endfällige Tilgung")]
        EndfaelligeTilgung,
        [StringValue("gewünschte Laufzeit")]
        GewuenschteLaufzeit,
        [StringValue("Darlehen ermitteln")]
        Darlehen,
    }
}
