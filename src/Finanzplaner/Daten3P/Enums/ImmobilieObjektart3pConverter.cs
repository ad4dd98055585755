using System;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Konvertiert eImmobilieObjektart3P in eImmobilieObjektart; die Objektarten tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class ImmobilieObjektart3pConverter : EnumConverter3PBase<eImmobilieObjektart3P>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eImmobilieObjektart ToImmobilieObjektart(eImmobilieObjektart3P? wert3p, eImmobilieObjektart istWert)
        {
            if (wert3p == null)
                return istWert;
            if (Enum.TryParse(wert3p.Value.ToString(), out eImmobilieObjektart wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eImmobilieObjektart3P>: {wert3p}");
        }
    }
}
