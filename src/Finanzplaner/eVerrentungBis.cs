/*
 * Sets how far Verrentung runs: to retirement start (0), life expectancy (1), an own specification
 * (2) or Prognosedatum (3).
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVerrentungBis
    {
        [StringValue("Rentenbeginn")]
        Rentenbeginn,
        [StringValue("Lebenserwartung")]
        Lebenserwartung,
        [StringValue("eigene Vorgabe")]
        eigeneVorgabe,
        [StringValue("Prognosedatum")]
        Prognosedatum
    }
}
