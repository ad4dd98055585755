/*
 * Two animal kinds, Pferd (0) and Hund (1); there is no unset entry, so the default is Pferd.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eArtTier3P
    {
        [StringValue("Pferd")]
        Pferd,

        [StringValue("Hund")]
        Hund
    }
}
