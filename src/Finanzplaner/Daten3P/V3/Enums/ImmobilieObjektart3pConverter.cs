/*
 * Translates property types between the 3P enum and the core eImmobilieObjektart. The two switches
 * pair all fifteen members by name, one to one, so a round trip loses nothing: Reihenendhaus goes
 * to the 3P Reihenendhaus and back to the core Reihenendhaus. Because matching is by name and not
 * by numeric value, the members may have different numbers or order in the two enums. Both methods
 * are static and keep no state.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Konvertiert eImmobilieObjektart3P_V3 in eImmobilieObjektart und zurück.
    /// </summary>
    public class ImmobilieObjektart3pConverter : EnumConverter3PBase<eImmobilieObjektart3P_V3>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eImmobilieObjektart ToImmobilieObjektart(eImmobilieObjektart3P_V3? wert3p, eImmobilieObjektart istWert)
        {
            // Every listed 3P member has exactly one core counterpart. A member of
            // eImmobilieObjektart3P_V3 without a case here falls through to the exception below.
            switch (wert3p)
            {
                // null means the 3P side sent no value, so the caller's current core value istWert
                // is returned and stays in place.
                case null:
                    return istWert;
                case eImmobilieObjektart3P_V3.keineAngabe:
                    return eImmobilieObjektart.keineAngabe;
                case eImmobilieObjektart3P_V3.Doppelhaus:
                    return eImmobilieObjektart.Doppelhaus;
                case eImmobilieObjektart3P_V3.Doppelhaushälfte:
                    return eImmobilieObjektart.Doppelhaushälfte;
                case eImmobilieObjektart3P_V3.Eigentumswohnung:
                    return eImmobilieObjektart.Eigentumswohnung;
                case eImmobilieObjektart3P_V3.Einfamilienhaus:
                    return eImmobilieObjektart.Einfamilienhaus;
                case eImmobilieObjektart3P_V3.EFH_mit_Einliegerwohnung:
                    return eImmobilieObjektart.EFH_mit_Einliegerwohnung;
                case eImmobilieObjektart3P_V3.Gewerbeeinheit:
                    return eImmobilieObjektart.Gewerbeeinheit;
                case eImmobilieObjektart3P_V3.Grundstueck:
                    return eImmobilieObjektart.Grundstueck;
                case eImmobilieObjektart3P_V3.Mehrfamilienhaus:
                    return eImmobilieObjektart.Mehrfamilienhaus;
                case eImmobilieObjektart3P_V3.Mietwohnung:
                    return eImmobilieObjektart.Mietwohnung;
                case eImmobilieObjektart3P_V3.Reihenmittelhaus:
                    return eImmobilieObjektart.Reihenmittelhaus;
                case eImmobilieObjektart3P_V3.Reihenendhaus:
                    return eImmobilieObjektart.Reihenendhaus;
                case eImmobilieObjektart3P_V3.Sonstiges:
                    return eImmobilieObjektart.Sonstiges;
                case eImmobilieObjektart3P_V3.Zweifamilienhaus:
                    return eImmobilieObjektart.Zweifamilienhaus;
                case eImmobilieObjektart3P_V3.Wohn_und_Geschaeftshaus:
                    return eImmobilieObjektart.Wohn_und_Geschaeftshaus;
                default:
                    // Thrown for any 3P value without a case, including an integer cast outside
                    // the enum's members; the message shows that value.
                    throw new Exception($"failed to convert Nullable<eImmobilieObjektart3P_V3>: {wert3p}");
            }
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eImmobilieObjektart3P_V3? FromImmobilieObjektart(eImmobilieObjektart wert)
        {
            // Mirrors the switch above; a core member without a case here converts to null instead
            // of to a 3P value.
            switch (wert)
            {
                // keineAngabe is an ordinary member here and maps to its 3P namesake; it is not
                // treated like null.
                case eImmobilieObjektart.keineAngabe:
                    return eImmobilieObjektart3P_V3.keineAngabe;
                case eImmobilieObjektart.Doppelhaus:
                    return eImmobilieObjektart3P_V3.Doppelhaus;
                case eImmobilieObjektart.Doppelhaushälfte:
                    return eImmobilieObjektart3P_V3.Doppelhaushälfte;
                case eImmobilieObjektart.Eigentumswohnung:
                    return eImmobilieObjektart3P_V3.Eigentumswohnung;
                case eImmobilieObjektart.Einfamilienhaus:
                    return eImmobilieObjektart3P_V3.Einfamilienhaus;
                case eImmobilieObjektart.EFH_mit_Einliegerwohnung:
                    return eImmobilieObjektart3P_V3.EFH_mit_Einliegerwohnung;
                case eImmobilieObjektart.Gewerbeeinheit:
                    return eImmobilieObjektart3P_V3.Gewerbeeinheit;
                case eImmobilieObjektart.Grundstueck:
                    return eImmobilieObjektart3P_V3.Grundstueck;
                case eImmobilieObjektart.Mehrfamilienhaus:
                    return eImmobilieObjektart3P_V3.Mehrfamilienhaus;
                case eImmobilieObjektart.Mietwohnung:
                    return eImmobilieObjektart3P_V3.Mietwohnung;
                case eImmobilieObjektart.Reihenmittelhaus:
                    return eImmobilieObjektart3P_V3.Reihenmittelhaus;
                case eImmobilieObjektart.Reihenendhaus:
                    return eImmobilieObjektart3P_V3.Reihenendhaus;
                case eImmobilieObjektart.Sonstiges:
                    return eImmobilieObjektart3P_V3.Sonstiges;
                case eImmobilieObjektart.Zweifamilienhaus:
                    return eImmobilieObjektart3P_V3.Zweifamilienhaus;
                case eImmobilieObjektart.Wohn_und_Geschaeftshaus:
                    return eImmobilieObjektart3P_V3.Wohn_und_Geschaeftshaus;
                default:
                    // Returns null for an unlisted core value. If that null comes back into
                    // ToImmobilieObjektart, the null case returns istWert, so the core value is
                    // kept rather than replaced.
                    return null;
            }
        }
    }
}
