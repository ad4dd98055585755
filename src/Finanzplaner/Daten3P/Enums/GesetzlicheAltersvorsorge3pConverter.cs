using System;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Konvertiert eGesetzlicheAltersvorsorge3P in eVorsorgeart; die Arten tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class GesetzlicheAltersvorsorge3pConverter : EnumConverter3PBase<eGesetzlicheAltersvorsorge3P>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eVorsorgeart ToVorsorgeart(eGesetzlicheAltersvorsorge3P? wert3p, eVorsorgeart istWert)
        {
            if (wert3p == null)
                return istWert;
            if (Enum.TryParse(wert3p.Value.ToString(), out eVorsorgeart wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eGesetzlicheAltersvorsorge3P>: {wert3p}");
        }
    }
}
