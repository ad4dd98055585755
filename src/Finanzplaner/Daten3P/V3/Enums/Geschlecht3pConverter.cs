using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eGeschlecht3P_V3 in eGeschlecht und zurück. Die Werte tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class Geschlecht3pConverter : EnumConverter3PBase<eGeschlecht3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eGeschlecht ToGeschlecht(eGeschlecht3P_V3? wert3p, eGeschlecht istWert)
        {
            switch (wert3p)
            {
                case null:
                    return istWert;
                case eGeschlecht3P_V3.Maennlich:
                    return eGeschlecht.Maennlich;
                case eGeschlecht3P_V3.Weiblich:
                    return eGeschlecht.Weiblich;
                case eGeschlecht3P_V3.Divers:
                    return eGeschlecht.Divers;
                default:
                    throw new Exception($"failed to convert Nullable<eGeschlecht3P_V3>: {wert3p}");
            }
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eGeschlecht3P_V3? FromGeschlecht(eGeschlecht wert)
        {
            switch (wert)
            {
                case eGeschlecht.Maennlich:
                    return eGeschlecht3P_V3.Maennlich;
                case eGeschlecht.Weiblich:
                    return eGeschlecht3P_V3.Weiblich;
                case eGeschlecht.Divers:
                    return eGeschlecht3P_V3.Divers;
                default:
                    return null;
            }
        }
    }
}
