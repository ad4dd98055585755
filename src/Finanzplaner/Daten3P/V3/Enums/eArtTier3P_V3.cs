/*
 * Animal kinds. Pferd is 0, so an unset value reads as Pferd.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eArtTier3P_V3
    {
        [StringValue("Pferd")]
        Pferd = 0,
        [StringValue("Hund")]
        Hund = 1
    }
}
