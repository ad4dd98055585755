/*
 * Animal kinds: Pferd is 0 and the default, Hund is 1.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public enum eArtTier3P_VI
    {
        [StringValue("Pferd")]
        Pferd,
        [StringValue("Hund")]
        Hund
    }
}
