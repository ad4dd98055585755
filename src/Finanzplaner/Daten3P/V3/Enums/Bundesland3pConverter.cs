using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eBundesland3P_V3 in eBundesland und zurück. Die Länder tragen auf beiden Seiten
    /// dieselben Namen; der Kern kennt zusätzlich keineAngabe, Ost und West.
    /// </summary>
    public class Bundesland3pConverter : EnumConverter3PBase<eBundesland3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen.
        /// </summary>
        public static eBundesland ToBundesland(eBundesland3P_V3? wert3p, eBundesland istWert)
        {
            if (wert3p == null)
                return istWert;
            if (Enum.TryParse(wert3p.Value.ToString(), out eBundesland wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eBundesland3P_V3>: {wert3p}");
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück (keineAngabe, Ost, West) ergibt null.
        /// </summary>
        public static eBundesland3P_V3? FromBundesland(eBundesland wert)
        {
            if (Enum.TryParse(wert.ToString(), out eBundesland3P_V3 wert3p))
                return wert3p;
            return null;
        }
    }
}
