using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eGesetzlicheAltersvorsorge3P_V3 in eVorsorgeart und zurück. Die Arten tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class GesetzlicheAltersvorsorge3pConverter : EnumConverter3PBase<eGesetzlicheAltersvorsorge3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eVorsorgeart ToVorsorgeart(eGesetzlicheAltersvorsorge3P_V3? wert3p, eVorsorgeart istWert)
        {
            if (wert3p == null)
                return istWert;
            string name = wert3p.Value.ToString();

            if (Enum.TryParse(name, out eVorsorgeart wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eGesetzlicheAltersvorsorge3P_V3>: {wert3p}");
        }

        /// <summary>
        /// Eine Vorsorgeart ohne Gegenstück in eGesetzlicheAltersvorsorge3P_V3 ergibt null.
        /// </summary>
        public static eGesetzlicheAltersvorsorge3P_V3? FromVorsorgeart(eVorsorgeart vorsorgeart)
        {
            string name = vorsorgeart.ToString();

            if (Enum.TryParse(name, out eGesetzlicheAltersvorsorge3P_V3 wert3p))
                return wert3p;
            return null;
        }
    }
}
