/*
 * Maps ownership status between the 3P enum and the core eEigentumsverhaeltnis by member name. The
 * four members pair one to one, so a value survives a round trip: for example, Miete goes to the
 * 3P Miete and back to the core Miete.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eEigentumsverhaeltnis3P_V3 in eEigentumsverhaeltnis und zurück.
    /// </summary>
    public class Eigentumsverhaeltnis3pConverter : EnumConverter3PBase<eEigentumsverhaeltnis3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eEigentumsverhaeltnis ToEigentumsverhaeltnis(eEigentumsverhaeltnis3P_V3? wert3p, eEigentumsverhaeltnis istWert)
        {
            switch (wert3p)
            {
                // null stands for a field the 3P side didn't supply, and it returns istWert
                // unchanged.
                case null:
                    return istWert;
                case eEigentumsverhaeltnis3P_V3.keineAngabe:
                    return eEigentumsverhaeltnis.keineAngabe;
                case eEigentumsverhaeltnis3P_V3.Miete:
                    return eEigentumsverhaeltnis.Miete;
                case eEigentumsverhaeltnis3P_V3.Eigentum:
                    return eEigentumsverhaeltnis.Eigentum;
                case eEigentumsverhaeltnis3P_V3.Nutzung:
                    return eEigentumsverhaeltnis.Nutzung;
                default:
                    // Only values outside the four named members land here, such as an undefined
                    // integer cast to the enum; the message includes that value.
                    throw new Exception($"failed to convert Nullable<eEigentumsverhaeltnis3P_V3>: {wert3p}");
            }
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eEigentumsverhaeltnis3P_V3? FromEigentumsverhaeltnis(eEigentumsverhaeltnis wert)
        {
            switch (wert)
            {
                case eEigentumsverhaeltnis.keineAngabe:
                    return eEigentumsverhaeltnis3P_V3.keineAngabe;
                case eEigentumsverhaeltnis.Miete:
                    return eEigentumsverhaeltnis3P_V3.Miete;
                case eEigentumsverhaeltnis.Eigentum:
                    return eEigentumsverhaeltnis3P_V3.Eigentum;
                case eEigentumsverhaeltnis.Nutzung:
                    return eEigentumsverhaeltnis3P_V3.Nutzung;
                default:
                    // A core value without a listed counterpart gives null. Passed back into
                    // ToEigentumsverhaeltnis, that null keeps istWert rather than throwing.
                    return null;
            }
        }
    }
}
