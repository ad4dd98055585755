using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eAltersvorsorge3P_V3 in eVorsorgeart und zurück. Die Arten tragen auf beiden Seiten dieselben Namen; nur die arbeitgeberfinanzierte Firmenrente heißt im Kern FirmenrenteAbeitgeberfinanziert.
    /// </summary>
    public class Altersvorsorge3pConverter : EnumConverter3PBase<eAltersvorsorge3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eVorsorgeart ToVorsorgeart(eAltersvorsorge3P_V3? wert3p, eVorsorgeart istWert)
        {
            if (wert3p == null)
                return istWert;
            string name = wert3p.Value.ToString();
            if (name == "FirmenrenteArbeitgeberfinanziert")
                name = nameof(eVorsorgeart.FirmenrenteAbeitgeberfinanziert);
            if (Enum.TryParse(name, out eVorsorgeart wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eAltersvorsorge3P_V3>: {wert3p}");
        }

        /// <summary>
        /// Eine Vorsorgeart ohne Gegenstück in eAltersvorsorge3P_V3 ergibt null.
        /// </summary>
        public static eAltersvorsorge3P_V3? FromVorsorgeart(eVorsorgeart vorsorgeart)
        {
            string name = vorsorgeart.ToString();
            if (name == nameof(eVorsorgeart.FirmenrenteAbeitgeberfinanziert))
                name = "FirmenrenteArbeitgeberfinanziert";
            if (Enum.TryParse(name, out eAltersvorsorge3P_V3 wert3p))
                return wert3p;
            return null;
        }
    }
}
