/*
 * Hospital room options for inpatient supplementary health cover, from kein (0) to Mehrbettzimmer
 * (4); EinOderZweiBettZimmer (2) is a value of its own and not a combination of 1 and 3.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eKVStationaerZusatz3P
    {
        [StringValue("Kein")]
        kein = 0,
        [StringValue("1-Bettzimmer")]
        EinBettZimmer = 1,
        [StringValue("1- oder 2-Bettzimmer")]
        EinOderZweiBettZimmer = 2,
        [StringValue("2-Bettzimmer")]
        ZweiBettZimmer = 3,
        [StringValue("Mehrbettzimmer")]
        Mehrbettzimmer = 4
        

    }
}
