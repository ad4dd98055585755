using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eFinanzAnalyseRenditeKlasse3P_V3 in eFinanzAnalyseRenditeKlasse und zurück. Die Werte tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class FinanzAnalyseRenditeKlasse3pConverter : EnumConverter3PBase<eFinanzAnalyseRenditeKlasse3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eFinanzAnalyseRenditeKlasse ToFinanzAnalyseRenditeKlasse(eFinanzAnalyseRenditeKlasse3P_V3? wert3p, eFinanzAnalyseRenditeKlasse istWert)
        {
            switch (wert3p)
            {
                case null:
                    return istWert;
                case eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1:
                    return eFinanzAnalyseRenditeKlasse.RenditeKlasse1;
                case eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse2:
                    return eFinanzAnalyseRenditeKlasse.RenditeKlasse2;
                default:
                    throw new Exception($"failed to convert Nullable<eFinanzAnalyseRenditeKlasse3P_V3>: {wert3p}");
            }
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eFinanzAnalyseRenditeKlasse3P_V3? FromFinanzAnalyseRenditeKlasse(eFinanzAnalyseRenditeKlasse wert)
        {
            switch (wert)
            {
                case eFinanzAnalyseRenditeKlasse.RenditeKlasse1:
                    return eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1;
                case eFinanzAnalyseRenditeKlasse.RenditeKlasse2:
                    return eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse2;
                default:
                    return null;
            }
        }
    }
}
