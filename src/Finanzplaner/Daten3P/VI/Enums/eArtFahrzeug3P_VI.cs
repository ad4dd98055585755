/*
 * Vehicle kinds; KFZ is 0, and its text "KFZ / Kraftrad" also covers motorcycles.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public enum eArtFahrzeug3P_VI
    {
        [StringValue("KFZ / Kraftrad")]
        KFZ,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug
    }
}
