using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eFamilienstand3P_V3 in eFamilienstand und zurück. Die Werte tragen auf beiden
    /// Seiten dieselben Namen.
    /// </summary>
    public class Familienstand3pConverter : EnumConverter3PBase<eFamilienstand3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eFamilienstand ToFamilienstand(eFamilienstand3P_V3? wert3p, eFamilienstand istWert)
        {
            if (wert3p == null)
                return istWert;
            if (Enum.TryParse(wert3p.Value.ToString(), out eFamilienstand wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eFamilienstand3P_V3>: {wert3p}");
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eFamilienstand3P_V3? FromFamilienstand(eFamilienstand wert)
        {
            if (Enum.TryParse(wert.ToString(), out eFamilienstand3P_V3 wert3p))
                return wert3p;
            return null;
        }
    }
}
