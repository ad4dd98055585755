/*
 * Translates between ePersonenversicherung3P and eVersicherungssparte in both directions, mostly
 * name for name. One value has no name-for-name partner. Pflegepflichtversicherung maps to
 * eVersicherungssparte.Undefiniert. Because the reverse switch has no Undefiniert case, that value
 * cannot be recovered. The forward direction returns the caller's istWert for null and throws for
 * unknown values. The reverse direction returns null for any sparte outside personal insurance.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Daten3P.Enums
{
    public class Personenversicherung3pConverter : EnumConverter3PBase<ePersonenversicherung3P>
    {
        /// <summary>
        /// Holds no state; both conversions are static.
        /// </summary>
        public Personenversicherung3pConverter()
        {
        }

        /// <summary>
        /// Null keeps istWert. Each listed value maps to the sparte of the same name, except
        /// Pflegepflichtversicherung.
        /// </summary>
        public static eVersicherungssparte ToVersicherungssparte(ePersonenversicherung3P? pv3p, eVersicherungssparte istWert)
        {
            if (pv3p == null)
                return istWert;

            switch (pv3p)
            {
                case ePersonenversicherung3P.Erwerbsunfaehigkeit:
                    return eVersicherungssparte.Erwerbsunfaehigkeit;
                case ePersonenversicherung3P.Berufsunfaehigkeit:
                    return eVersicherungssparte.Berufsunfaehigkeit;
                case ePersonenversicherung3P.Unfallversicherung:
                    return eVersicherungssparte.Unfallversicherung;
                case ePersonenversicherung3P.RisikoLebensversicherung:
                    return eVersicherungssparte.RisikoLebensversicherung;
                case ePersonenversicherung3P.Pflege_BahrRente:
                    return eVersicherungssparte.Pflege_BahrRente;
                case ePersonenversicherung3P.Pflege_Rentenversicherung:
                    return eVersicherungssparte.Pflege_Rentenversicherung;
                // Pflegepflichtversicherung gets no sparte of its own and becomes Undefiniert.
                // FromVersicherungssparte(Undefiniert) then gives null, not
                // Pflegepflichtversicherung.
                case ePersonenversicherung3P.Pflegepflichtversicherung:
                    return eVersicherungssparte.Undefiniert;
                case ePersonenversicherung3P.Pflegekostenversicherung:
                    return eVersicherungssparte.Pflegekostenversicherung;
                case ePersonenversicherung3P.KrankenversicherungPrivat:
                    return eVersicherungssparte.KrankenversicherungPrivat;
                case ePersonenversicherung3P.Krankenzusatzversicherung:
                    return eVersicherungssparte.Krankenzusatzversicherung;
                case ePersonenversicherung3P.KinderInvaliditaet:
                    return eVersicherungssparte.KinderInvaliditaet;
                case ePersonenversicherung3P.Pflegetagegeldversicherung:
                    return eVersicherungssparte.Pflegetagegeldversicherung;
                case ePersonenversicherung3P.MultiRiskPolice:
                    return eVersicherungssparte.MultiRiskPolice;
                case ePersonenversicherung3P.Grundfaehigkeit:
                    return eVersicherungssparte.Grundfaehigkeit;
                case ePersonenversicherung3P.funktionelleInvaliditaetsversicherung:
                    return eVersicherungssparte.funktionelleInvaliditaetsversicherung;
                case ePersonenversicherung3P.Auslandsreise:
                    return eVersicherungssparte.Auslandsreise;
                case ePersonenversicherung3P.DreadDisease:
                    return eVersicherungssparte.DreadDisease;
                case ePersonenversicherung3P.Insassen:
                    return eVersicherungssparte.Insassen;
                case ePersonenversicherung3P.Sterbegeld:
                    return eVersicherungssparte.Sterbegeld;
                case ePersonenversicherung3P.SonstigePersonenversicherung:
                    return eVersicherungssparte.SonstigePersonenversicherung;

                // An unlisted value throws a plain Exception whose message carries the value,
                // instead of falling back to istWert.
                default:
                    throw new Exception(string.Format("failed to convert Nullable<ePersonenversicherung3P>: {0}", pv3p));
            }
        }

        /// <summary>
        /// Reverse mapping. It covers the same sparten as the forward switch except Undefiniert, so
        /// a round trip returns the original value for those.
        /// </summary>
        public static ePersonenversicherung3P? FromVersicherungssparte(eVersicherungssparte pv)
        {
            switch (pv)
            {
                case eVersicherungssparte.Berufsunfaehigkeit: return ePersonenversicherung3P.Berufsunfaehigkeit;
                case eVersicherungssparte.Erwerbsunfaehigkeit: return ePersonenversicherung3P.Erwerbsunfaehigkeit;
                case eVersicherungssparte.DreadDisease: return ePersonenversicherung3P.DreadDisease;
                case eVersicherungssparte.Grundfaehigkeit: return ePersonenversicherung3P.Grundfaehigkeit;
                case eVersicherungssparte.KinderInvaliditaet: return ePersonenversicherung3P.KinderInvaliditaet;
                case eVersicherungssparte.funktionelleInvaliditaetsversicherung: return ePersonenversicherung3P.funktionelleInvaliditaetsversicherung;
                case eVersicherungssparte.Unfallversicherung: return ePersonenversicherung3P.Unfallversicherung;
                case eVersicherungssparte.Insassen: return ePersonenversicherung3P.Insassen;
                case eVersicherungssparte.Auslandsreise: return ePersonenversicherung3P.Auslandsreise;
                case eVersicherungssparte.MultiRiskPolice: return ePersonenversicherung3P.MultiRiskPolice;
                case eVersicherungssparte.Krankenzusatzversicherung: return ePersonenversicherung3P.Krankenzusatzversicherung;
                case eVersicherungssparte.Pflegetagegeldversicherung: return ePersonenversicherung3P.Pflegetagegeldversicherung;
                case eVersicherungssparte.Pflege_Rentenversicherung: return ePersonenversicherung3P.Pflege_Rentenversicherung;
                case eVersicherungssparte.Pflegekostenversicherung: return ePersonenversicherung3P.Pflegekostenversicherung;
                case eVersicherungssparte.Pflege_BahrRente: return ePersonenversicherung3P.Pflege_BahrRente;
                case eVersicherungssparte.KrankenversicherungPrivat: return ePersonenversicherung3P.KrankenversicherungPrivat;
                case eVersicherungssparte.RisikoLebensversicherung: return ePersonenversicherung3P.RisikoLebensversicherung;
                case eVersicherungssparte.Sterbegeld: return ePersonenversicherung3P.Sterbegeld;
                case eVersicherungssparte.SonstigePersonenversicherung: return ePersonenversicherung3P.SonstigePersonenversicherung;

                // Every other sparte, including Undefiniert, has no 3P equivalent and gives null.
                default: return null;
            }
        }
    }
}
