/*
 * Repayment choices for a loan: an initial repayment rate, annuity, fixed or bullet repayment, a
 * desired term, or working out the loan amount itself. The German labels sit in StringValue
 * attributes.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVorgabeRückzahlung
    {
        [Finanzplaner.Allgemein.StringValue("anfängliche Tilgung in %")]
        AnfaenglicheTilgung,
        [Finanzplaner.Allgemein.StringValue("annuitätische Tilgung")]
        AnnuitaetischeTilgung,
        [Finanzplaner.Allgemein.StringValue("feste Tilgung")]
        FesteTilgung,
        [Finanzplaner.Allgemein.StringValue("endfällige Tilgung")]
        EndfaelligeTilgung,
        [Finanzplaner.Allgemein.StringValue("gewünschte Laufzeit")]
        GewuenschteLaufzeit,
        [Finanzplaner.Allgemein.StringValue("Darlehen ermitteln")]
        Darlehen
    }
}
