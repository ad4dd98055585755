/*
 * Vehicle kinds with labels; KFZ (0) comes first and is the default, and its label is "KFZ /
 * Kraftrad".
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner.Daten3P.Enums
{
    public enum eArtFahrzeug3P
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
