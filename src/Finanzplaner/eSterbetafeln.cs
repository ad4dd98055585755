/*
 * Picks a mortality table: four named tables valued 0 to 3, or eigeneVorgabe (4) for an own
 * specification.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eSterbetafeln
    {
        [StringValue("DAV2004R")]
        DAV2004R,
        [StringValue("Unisex")]
        Unisex,
        [StringValue("Stat2010")]
        Stat2010,
        [StringValue("Stat2016/2018")]
        Stat20162018,
        [StringValue("eigene Vorgabe")]
        eigeneVorgabe
    }
}
