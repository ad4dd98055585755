/*
 * Older single list that mixes vehicles, animals and valuables.
 */
using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Every use raises an obsolete warning. The same names sit in separate enums with other
    /// numbers, for example Sammlungen is 8 here but 3 in eArtVermoegenswert3P_VI, so values must
    /// be mapped by name, not by cast.
    /// </summary>
    [Obsolete("Bitte verwenden Sie stattdessen einen der Enums eArtVermoegenswert3P, eArtFahrzeug3P oder eArtTier3P_V3.")]
    public enum eVermoegenswert3P_V3
    {
        [StringValue("KFZ")]
        KFZ,
        [StringValue("Kunst")]
        Kunst,
        [StringValue("Schmuck")]
        Schmuck,
        [StringValue("Sonstiges")]
        Sonstiges,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug,
        [StringValue("Pferd")]
        Pferd,
        [StringValue("Hund")]
        Hund,
        [StringValue("Sammlung(en)")]
        Sammlungen,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug

    };
}
