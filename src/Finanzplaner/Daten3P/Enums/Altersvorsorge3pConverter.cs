using System;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Konvertiert eAltersvorsorge3P in eVorsorgeart. Die Arten tragen auf beiden Seiten dieselben Namen; nur die arbeitgeberfinanzierte Firmenrente heißt im Kern FirmenrenteAbeitgeberfinanziert.
    /// </summary>
    public class Altersvorsorge3pConverter : EnumConverter3PBase<eAltersvorsorge3P>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eVorsorgeart ToVorsorgeart(eAltersvorsorge3P? wert3p, eVorsorgeart istWert)
        {
            if (wert3p == null)
                return istWert;
            string name = wert3p.Value.ToString();
            if (name == "FirmenrenteArbeitgeberfinanziert")
                name = nameof(eVorsorgeart.FirmenrenteAbeitgeberfinanziert);
            if (Enum.TryParse(name, out eVorsorgeart wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eAltersvorsorge3P>: {wert3p}");
        }
    }
}
