/*
 * Assets an entry can hold, such as vehicles, valuables and animals, in one list numbered 0 to 9.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Any use brings a warning with this message, which names three other enums to use instead.
    /// This list mixes vehicles (0, 4, 5, 9), valuables (1, 2, 8), animals (6, 7) and Sonstiges
    /// (3).
    /// </summary>
    [Obsolete("Bitte verwenden Sie stattdessen einen der Enums eArtVermoegenswert3P, eArtFahrzeug3P oder eArtTier3P.")]
    public enum eVermoegenswert3P
    {
        [StringValue("KFZ")]
        KFZ = 0,
        [StringValue("Kunst")]
        Kunst = 1,
        [StringValue("Schmuck")]
        Schmuck = 2,
        [StringValue("Sonstiges")]
        Sonstiges = 3,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug = 4,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug = 5,
        [StringValue("Pferd")]
        Pferd = 6,
        [StringValue("Hund")]
        Hund = 7,
        [StringValue("Sammlung(en)")]
        Sammlungen = 8,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug = 9
    }
}
