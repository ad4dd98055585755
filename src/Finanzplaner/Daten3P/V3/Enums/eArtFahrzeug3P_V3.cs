/*
 * Vehicle kinds with German labels. KFZ is 0 and so is the default, and its label also covers
 * motorcycles ("Kraftrad").
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eArtFahrzeug3P_V3
    {
        [StringValue("KFZ / Kraftrad")]
        KFZ = 0,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug = 1,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug = 2,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug = 3
    }
}
