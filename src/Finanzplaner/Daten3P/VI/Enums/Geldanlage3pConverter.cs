using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Konvertiert eGeldanlage3P_VI in eVorsorgeart und zurück. Die Arten tragen auf beiden Seiten dieselben Namen; ein sonstiges Konto ist im Kern eine sonstige Geldanlage.
    /// </summary>
    public class Geldanlage3pConverter : EnumConverter3PBase<eGeldanlage3P_VI>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eVorsorgeart ToVorsorgeart(eGeldanlage3P_VI? wert3p, eVorsorgeart istWert)
        {
            if (wert3p == null)
                return istWert;
            string name = wert3p.Value.ToString();
            if (name == "SonstigesKonto")
                name = nameof(eVorsorgeart.SonstigeGeldanlage);
            if (Enum.TryParse(name, out eVorsorgeart wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eGeldanlage3P_VI>: {wert3p}");
        }

        /// <summary>
        /// Eine Vorsorgeart ohne Gegenstück in eGeldanlage3P_VI ergibt null.
        /// </summary>
        public static eGeldanlage3P_VI? FromVorsorgeart(eVorsorgeart vorsorgeart)
        {
            string name = vorsorgeart.ToString();

            if (Enum.TryParse(name, out eGeldanlage3P_VI wert3p))
                return wert3p;
            return null;
        }
    }
}
