/*
 * Six alternatives tied to a desired savings rate, numbered 0 to 5: saving period, payout period,
 * rate increase, pension or withdrawal, provision target and retirement-provision return.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eWunschsparrateAlternative
    {
        [Finanzplaner.Allgemein.StringValue("Anpardauer")]
        Anspardauer,
        [Finanzplaner.Allgemein.StringValue("Rentendauer")]
        Rentendauer,
        [Finanzplaner.Allgemein.StringValue("Sparratenerhöhung")]
        Sparratenerhoehung,
        [Finanzplaner.Allgemein.StringValue("Rente/Entnahme")]
        RenteEntnahme,
        [Finanzplaner.Allgemein.StringValue("Versorgungsziel")]
        Versorgungsziel,
        [Finanzplaner.Allgemein.StringValue("Altersvorsorgerendite")]
        Altersvorsorgerendite
    }
}
