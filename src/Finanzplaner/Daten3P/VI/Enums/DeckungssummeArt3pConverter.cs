using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Konvertiert eDeckungssummeArt3P_VI in eDeckungssummeArt und zurück. Die Werte tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class DeckungssummeArt3pConverter : EnumConverter3PBase<eDeckungssummeArt3P_VI>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eDeckungssummeArt ToDeckungssummeArt(eDeckungssummeArt3P_VI? wert3p, eDeckungssummeArt istWert)
        {
            switch (wert3p)
            {
                case null:
                    return istWert;
                case eDeckungssummeArt3P_VI.pauschal:
                    return eDeckungssummeArt.pauschal;
                case eDeckungssummeArt3P_VI.unbegrenzt:
                    return eDeckungssummeArt.unbegrenzt;
                case eDeckungssummeArt3P_VI.detailliert:
                    return eDeckungssummeArt.detailliert;
                default:
                    throw new Exception($"failed to convert Nullable<eDeckungssummeArt3P_VI>: {wert3p}");
            }
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eDeckungssummeArt3P_VI? FromDeckungssummeArt(eDeckungssummeArt wert)
        {
            switch (wert)
            {
                case eDeckungssummeArt.pauschal:
                    return eDeckungssummeArt3P_VI.pauschal;
                case eDeckungssummeArt.unbegrenzt:
                    return eDeckungssummeArt3P_VI.unbegrenzt;
                case eDeckungssummeArt.detailliert:
                    return eDeckungssummeArt3P_VI.detailliert;
                default:
                    return null;
            }
        }
    }
}
