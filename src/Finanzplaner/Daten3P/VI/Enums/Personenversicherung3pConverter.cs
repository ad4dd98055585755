/*
 * Translates person insurance line values between ePersonenversicherung3P_VI and the program's
 * eVersicherungssparte. ToVersicherungssparte returns the caller's istWert for null and throws for
 * values it cannot map. FromVersicherungssparte returns null for lines outside the person
 * insurance set. GetString chains the first conversion with VersicherungsspartenConverter.Convert
 * to produce a text. The two mappings mirror each other except for Pflegepflichtversicherung,
 * which maps to Undefiniert and therefore cannot be produced by the reverse direction.
 */
using Finanzplaner.Daten3P.VI.Enums;
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class Personenversicherung3pConverter : EnumConverter3PBase<ePersonenversicherung3P_VI>
    {
        /// <summary>
        /// Wandelt einen MNM-Art-Wert in einen eVersicherungssparte um
        /// </summary>
        /// <param name="pv3p"></param>
        public static eVersicherungssparte ToVersicherungssparte(ePersonenversicherung3P_VI? pv3p, eVersicherungssparte istWert)
        {
            // Null keeps istWert, so a caller that passes its stored line keeps it when the source
            // gives none.
            if (pv3p != null)
            {
                switch (pv3p)
                {
                    case ePersonenversicherung3P_VI.Erwerbsunfaehigkeit:
                        return eVersicherungssparte.Erwerbsunfaehigkeit;
                    case ePersonenversicherung3P_VI.Berufsunfaehigkeit:
                        return eVersicherungssparte.Berufsunfaehigkeit;
                    case ePersonenversicherung3P_VI.RisikoLebensversicherung:
                        return eVersicherungssparte.RisikoLebensversicherung;
                    case ePersonenversicherung3P_VI.Pflege_BahrRente:
                        return eVersicherungssparte.Pflege_BahrRente;
                    case ePersonenversicherung3P_VI.Pflege_Rentenversicherung:
                        return eVersicherungssparte.Pflege_Rentenversicherung;
                    // Pflegepflichtversicherung has no own eVersicherungssparte here and becomes
                    // Undefiniert; converting that back gives null, not the original value.
                    case ePersonenversicherung3P_VI.Pflegepflichtversicherung:
                        return eVersicherungssparte.Undefiniert;
                    case ePersonenversicherung3P_VI.Pflegekostenversicherung:
                        return eVersicherungssparte.Pflegekostenversicherung;
                    case ePersonenversicherung3P_VI.KrankenversicherungPrivat:
                        return eVersicherungssparte.KrankenversicherungPrivat;
                    case ePersonenversicherung3P_VI.Krankenzusatzversicherung:
                        return eVersicherungssparte.Krankenzusatzversicherung;
                    case ePersonenversicherung3P_VI.KinderInvaliditaet:
                        return eVersicherungssparte.KinderInvaliditaet;
                    case ePersonenversicherung3P_VI.Pflegetagegeldversicherung:
                        return eVersicherungssparte.Pflegetagegeldversicherung;
                    case ePersonenversicherung3P_VI.MultiRiskPolice:
                        return eVersicherungssparte.MultiRiskPolice;
                    case ePersonenversicherung3P_VI.Grundfaehigkeit:
                        return eVersicherungssparte.Grundfaehigkeit;
                    case ePersonenversicherung3P_VI.funktionelleInvaliditaetsversicherung:
                        return eVersicherungssparte.funktionelleInvaliditaetsversicherung;
                    case ePersonenversicherung3P_VI.Auslandsreise:
                        return eVersicherungssparte.Auslandsreise;
                    case ePersonenversicherung3P_VI.DreadDisease:
                        return eVersicherungssparte.DreadDisease;
                    case ePersonenversicherung3P_VI.Insassen:
                        return eVersicherungssparte.Insassen;
                    case ePersonenversicherung3P_VI.Sterbegeld:
                        return eVersicherungssparte.Sterbegeld;
                    case ePersonenversicherung3P_VI.SonstigePersonenversicherung:
                        return eVersicherungssparte.SonstigePersonenversicherung;
                    // Non-null values outside the named members, such as a cast integer, raise a
                    // plain Exception with the value in its message instead of falling back to
                    // istWert.
                    default:
                        throw new Exception(string.Format("failed to convert Nullable<ePersonenversicherung3P_VI>: {0}", pv3p));
                }
            }
            else
            {
                return istWert;
            }
        }

        /// <summary>
        /// Wandelt eine eVersicherungssparte in einen MNM-Art-Wert um
        /// </summary>
        /// <param name="pv"></param>
        public static ePersonenversicherung3P_VI? FromVersicherungssparte(eVersicherungssparte pv)
        {
            // Only the person insurance lines listed here have a counterpart; every other
            // eVersicherungssparte, including Undefiniert, yields null.
            switch (pv)
            {
                case eVersicherungssparte.Berufsunfaehigkeit:
                    return ePersonenversicherung3P_VI.Berufsunfaehigkeit;
                case eVersicherungssparte.Erwerbsunfaehigkeit:
                    return ePersonenversicherung3P_VI.Erwerbsunfaehigkeit;
                case eVersicherungssparte.DreadDisease:
                    return ePersonenversicherung3P_VI.DreadDisease;
                case eVersicherungssparte.Grundfaehigkeit:
                    return ePersonenversicherung3P_VI.Grundfaehigkeit;
                case eVersicherungssparte.KinderInvaliditaet:
                    return ePersonenversicherung3P_VI.KinderInvaliditaet;
                case eVersicherungssparte.funktionelleInvaliditaetsversicherung:
                    return ePersonenversicherung3P_VI.funktionelleInvaliditaetsversicherung;
                case eVersicherungssparte.Insassen:
                    return ePersonenversicherung3P_VI.Insassen;
                case eVersicherungssparte.Auslandsreise:
                    return ePersonenversicherung3P_VI.Auslandsreise;
                case eVersicherungssparte.MultiRiskPolice:
                    return ePersonenversicherung3P_VI.MultiRiskPolice;
                case eVersicherungssparte.Krankenzusatzversicherung:
                    return ePersonenversicherung3P_VI.Krankenzusatzversicherung;
                case eVersicherungssparte.Pflegetagegeldversicherung:
                    return ePersonenversicherung3P_VI.Pflegetagegeldversicherung;
                case eVersicherungssparte.Pflege_Rentenversicherung:
                    return ePersonenversicherung3P_VI.Pflege_Rentenversicherung;
                case eVersicherungssparte.Pflegekostenversicherung:
                    return ePersonenversicherung3P_VI.Pflegekostenversicherung;
                case eVersicherungssparte.Pflege_BahrRente:
                    return ePersonenversicherung3P_VI.Pflege_BahrRente;
                case eVersicherungssparte.KrankenversicherungPrivat:
                    return ePersonenversicherung3P_VI.KrankenversicherungPrivat;
                case eVersicherungssparte.RisikoLebensversicherung:
                    return ePersonenversicherung3P_VI.RisikoLebensversicherung;
                case eVersicherungssparte.Sterbegeld:
                    return ePersonenversicherung3P_VI.Sterbegeld;
                case eVersicherungssparte.SonstigePersonenversicherung:
                    return ePersonenversicherung3P_VI.SonstigePersonenversicherung;

                default:
                    return null;
            }
        }
        /// <summary>
        /// Flache Version von VersicherungsspartenConverter.Convert, um aus Personenversicherung3P_VI bzw. Sachversicherung3P_VI
        /// den eigentlichen Sparten-Wert abzurufen. Im Endeeffekt wird einfach 2-stufig konvertiert.
        /// </summary>
        /// <param name="sparte">3P-Versicherungssparte, die konvertiert werden soll</param>
        /// <returns></returns>
        public static String GetString(ePersonenversicherung3P_VI? sparte)
        {
            // Null is passed on as Undefiniert, the same value Pflegepflichtversicherung produces,
            // so both reach VersicherungsspartenConverter.Convert identically; an unnamed non-null
            // value lets the exception from ToVersicherungssparte propagate out of GetString.
            return VersicherungsspartenConverter.Convert(Personenversicherung3pConverter.ToVersicherungssparte(sparte, eVersicherungssparte.Undefiniert));
        }
    }
}
