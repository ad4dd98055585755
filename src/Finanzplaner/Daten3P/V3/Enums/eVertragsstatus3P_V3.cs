/*
 * Contract status; Aktiv is 0, so a default-initialised status reads as active.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eVertragsstatus3P_V3
    {
        [StringValue("Aktiv")]
        Aktiv,
        [StringValue("Inaktiv")]
        Inaktiv,
        [StringValue("Storniert")]
        Storniert
    }
}
