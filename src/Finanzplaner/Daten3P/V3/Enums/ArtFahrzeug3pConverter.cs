using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eArtFahrzeug3P_V3 in eArtVermoegenswert und zurück. Die Fahrzeugarten tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class ArtFahrzeug3pConverter : EnumConverter3PBase<eArtFahrzeug3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eArtVermoegenswert ToArtVermoegenswert(eArtFahrzeug3P_V3? wert3p, eArtVermoegenswert istWert)
        {
            if (wert3p == null)
                return istWert;
            if (Enum.TryParse(wert3p.Value.ToString(), out eArtVermoegenswert wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eArtFahrzeug3P_V3>: {wert3p}");
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eArtFahrzeug3P_V3? FromArtVermoegenswert(eArtVermoegenswert wert)
        {
            if (Enum.TryParse(wert.ToString(), out eArtFahrzeug3P_V3 wert3p))
                return wert3p;
            return null;
        }
    }
}
