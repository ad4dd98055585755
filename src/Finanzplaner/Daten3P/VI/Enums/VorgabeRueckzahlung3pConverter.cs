using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Konvertiert eVorgabeRueckzahlung3P_VI in eVorgabeRückzahlung und zurück. Die Vorgaben tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class VorgabeRueckzahlung3pConverter : EnumConverter3PBase<eVorgabeRueckzahlung3P_VI>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eVorgabeRückzahlung ToVorgabeRueckzahlung(eVorgabeRueckzahlung3P_VI? wert3p, eVorgabeRückzahlung istWert)
        {
            if (wert3p == null)
                return istWert;
            if (Enum.TryParse(wert3p.Value.ToString(), out eVorgabeRückzahlung wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eVorgabeRueckzahlung3P_VI>: {wert3p}");
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eVorgabeRueckzahlung3P_VI? FromVorgabeRueckzahlung(eVorgabeRückzahlung wert)
        {
            if (Enum.TryParse(wert.ToString(), out eVorgabeRueckzahlung3P_VI wert3p))
                return wert3p;
            return null;
        }
    }
}
