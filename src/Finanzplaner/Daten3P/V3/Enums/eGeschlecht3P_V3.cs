/*
 * The labels match eAnrede3P_V3, but numbering starts at 0 here, so Frau is 1 here and 2 there.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eGeschlecht3P_V3
    {
        [StringValue("Herr")] Maennlich = 0,
        [StringValue("Frau")] Weiblich = 1,
        [StringValue("Divers")] Divers = 2
    }
}
