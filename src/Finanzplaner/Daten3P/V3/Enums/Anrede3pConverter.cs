/*
 * Maps salutations between the 3P enum and the core eAnrede in both directions by member name,
 * using static methods only.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eAnrede3P_V3 in eAnrede und zurück.
    /// </summary>
    public class Anrede3pConverter : EnumConverter3PBase<eAnrede3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eAnrede ToAnrede(eAnrede3P_V3? anrede3p, eAnrede istWert)
        {
            switch (anrede3p)
            {
                // A missing 3P value keeps the core value istWert, so an absent field never
                // overwrites existing data.
                case null:
                    return istWert;
                case eAnrede3P_V3.undefiniert:
                    return eAnrede.keine;
                case eAnrede3P_V3.Herr:
                    return eAnrede.Herr;
                case eAnrede3P_V3.Frau:
                    return eAnrede.Frau;
                case eAnrede3P_V3.Divers:
                    return eAnrede.Divers;
                default:
                    // Reached only by a value outside the named members, such as a cast integer.
                    throw new Exception($"failed to convert Nullable<eAnrede3P_V3>: {anrede3p}");
            }
        }

        /// <summary>
        /// keine, keinGeschlecht und Firma werden zu undefiniert.
        /// </summary>
        public static eAnrede3P_V3? FromAnrede(eAnrede anrede)
        {
            switch (anrede)
            {
                case eAnrede.Herr:
                    return eAnrede3P_V3.Herr;
                case eAnrede.Frau:
                    return eAnrede3P_V3.Frau;
                case eAnrede.Divers:
                    return eAnrede3P_V3.Divers;
                case eAnrede.keine:
                // Three core values collapse into undefiniert, so the mapping loses information:
                // Firma becomes undefiniert, which ToAnrede turns into keine.
                case eAnrede.keinGeschlecht:
                case eAnrede.Firma:
                    return eAnrede3P_V3.undefiniert;
                default:
                    // Any other core value yields null, and ToAnrede answers null by keeping
                    // istWert.
                    return null;
            }
        }
    }
}
