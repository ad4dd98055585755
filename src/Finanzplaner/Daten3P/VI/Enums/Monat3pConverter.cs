/*
 * Translates month values between the eMonat3P_VI enum and the program's eMonat enum, one member
 * at a time in each direction. ToMonat reads a nullable value and falls back to the caller's
 * current value when it is null. FromMonat writes back and yields null for any eMonat member it
 * has no case for. KeineAngabe and Keine correspond to each other, so a round trip of any of the
 * thirteen listed values returns the value it started with.
 */
using Finanzplaner.Daten3P.VI.Enums;
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class Monat3pConverter : EnumConverter3PBase<eMonat3P_VI>
    {
        /// <summary>
        /// Wandelt einen MNM-MonatArt in einen eMonat um
        /// </summary>
        /// <param name="monat3p"></param>
        public static eMonat ToMonat(eMonat3P_VI? monat3p, eMonat istWert)
        {
            // A null input returns the caller's istWert unchanged, so passing the currently stored
            // month keeps it instead of resetting it.
            if (monat3p != null)
            {
                switch (monat3p)
                {
                    // KeineAngabe is translated to Keine rather than to istWert, so an explicit
                    // "no statement" replaces a stored month, unlike a null input.
                    case eMonat3P_VI.KeineAngabe:
                        return eMonat.Keine;
                    case eMonat3P_VI.Januar:
                        return eMonat.Januar;
                    case eMonat3P_VI.Februar:
                        return eMonat.Februar;
                    case eMonat3P_VI.Maerz:
                        return eMonat.Maerz;
                    case eMonat3P_VI.April:
                        return eMonat.April;
                    case eMonat3P_VI.Mai:
                        return eMonat.Mai;
                    case eMonat3P_VI.Juni:
                        return eMonat.Juni;
                    case eMonat3P_VI.Juli:
                        return eMonat.Juli;
                    case eMonat3P_VI.August:
                        return eMonat.August;
                    case eMonat3P_VI.September:
                        return eMonat.September;
                    case eMonat3P_VI.Oktober:
                        return eMonat.Oktober;
                    case eMonat3P_VI.November:
                        return eMonat.November;
                    case eMonat3P_VI.Dezember:
                        return eMonat.Dezember;
                };
            }
            else
            {
                return istWert;
            }
            // Reached only when a non-null value matches none of the cases above, such as an
            // integer cast into eMonat3P_VI that is not a named member; the message carries that
            // value.
            throw new ArgumentException(string.Format("failed to convert Nullable<eMonat3P_VI>: {0}", monat3p), "monat3p_VI");
        }
        
        /// <summary>
        /// Wandelt einen eMonat in einen MNM-MonatArt um
        /// </summary>
        /// <param name="monat"></param>
        public static eMonat3P_VI? FromMonat(eMonat monat)
        {
            // Keine becomes KeineAngabe, so the nullable result is null only for eMonat values
            // outside these thirteen cases, and callers must handle that null.
            switch (monat)
            {
                case eMonat.Keine:
                    return eMonat3P_VI.KeineAngabe;
                case eMonat.Januar:
                    return eMonat3P_VI.Januar;
                case eMonat.Februar:
                    return eMonat3P_VI.Februar;
                case eMonat.Maerz:
                    return eMonat3P_VI.Maerz;
                case eMonat.April:
                    return eMonat3P_VI.April;
                case eMonat.Mai:
                    return eMonat3P_VI.Mai;
                case eMonat.Juni:
                    return eMonat3P_VI.Juni;
                case eMonat.Juli:
                    return eMonat3P_VI.Juli;
                case eMonat.August:
                    return eMonat3P_VI.August;
                case eMonat.September:
                    return eMonat3P_VI.September;
                case eMonat.Oktober:
                    return eMonat3P_VI.Oktober;
                case eMonat.November:
                    return eMonat3P_VI.November;
                case eMonat.Dezember:
                    return eMonat3P_VI.Dezember;

                default:
                    return null;
            }
        }
    }
}
