/*
 * Six levers named in the texts for reaching a savings goal: longer saving, shorter payout, rising
 * contributions, lower starting payout, lower target or higher return. No neutral member exists,
 * so the default is Anspardauer.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eWunschsparrateAlternative3P_V3
    {
        [StringValue("höhere Anspardauer (später in Rente gehen)")]
        Anspardauer,
        [StringValue("Rentendauer (kürzere Entnahmezeit)")]
        Rentendauer,
        [StringValue("Sparratenerhöhung (jedes Jahr mehr Beitrag leisten)")]
        Sparratenerhoehung,
        [StringValue("Rente/Entnahme mit geringerem Betrag beginnen")]
        RenteEntnahme,
        [StringValue("Versorgungsziel (mit weniger Geld auskommen)")]
        Versorgungsziel,
        [StringValue("Altersvorsorgerendite (höhere Rendite)")]
        Altersvorsorgerendite
    }
}
