using System;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Konvertiert eArtTier3P in die Art des Vermögenswerts (Pferd, Hund).
    /// </summary>
    public class ArtTier3pConverter : EnumConverter3PBase<eArtTier3P>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eArtVermoegenswert ToArtVermoegenswert(eArtTier3P? art3p, eArtVermoegenswert istWert)
        {
            switch (art3p)
            {
                case null:
                    return istWert;
                case eArtTier3P.Pferd:
                    return eArtVermoegenswert.Pferd;
                case eArtTier3P.Hund:
                    return eArtVermoegenswert.Hund;
                default:
                    throw new Exception($"failed to convert Nullable<eArtTier3P>: {art3p}");
            }
        }
    }
}
