/*
 * Translates month values between the V3 third-party enum and the internal eMonat enum. Twelve
 * months map by name, and the "no entry" member is renamed on the way, KeineAngabe on the V3 side
 * and Keine internally. ToMonat handles incoming nullable values with a fallback to the current
 * value, and FromMonat builds the outgoing nullable value; for the thirteen mapped members each
 * undoes the other.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public class Monat3pConverter : EnumConverter3PBase<eMonat3P_V3>
    {
        #region public Methods

        /// <summary>
        /// istWert is the month already held; it is returned only when monat3p is null, so an
        /// absent field leaves the stored month unchanged.
        /// </summary>
        public static eMonat ToMonat(eMonat3P_V3? monat3p, eMonat istWert)
        {
            switch (monat3p)
            {
                case null:
                    return istWert;
                // A V3 "no entry" becomes an explicit Keine rather than being treated like null,
                // so it does overwrite istWert.
                case eMonat3P_V3.KeineAngabe:
                    return eMonat.Keine;
                case eMonat3P_V3.Januar:
                    return eMonat.Januar;
                case eMonat3P_V3.Februar:
                    return eMonat.Februar;
                case eMonat3P_V3.Maerz:
                    return eMonat.Maerz;
                case eMonat3P_V3.April:
                    return eMonat.April;
                case eMonat3P_V3.Mai:
                    return eMonat.Mai;
                case eMonat3P_V3.Juni:
                    return eMonat.Juni;
                case eMonat3P_V3.Juli:
                    return eMonat.Juli;
                case eMonat3P_V3.August:
                    return eMonat.August;
                case eMonat3P_V3.September:
                    return eMonat.September;
                case eMonat3P_V3.Oktober:
                    return eMonat.Oktober;
                case eMonat3P_V3.November:
                    return eMonat.November;
                case eMonat3P_V3.Dezember:
                    return eMonat.Dezember;
                // Only a numeric V3 value that matches no member gets here, and it raises
                // ArgumentException instead of falling back to istWert.
                default:
                    throw new ArgumentException($"failed to convert Nullable<eMonat3P_V3>: {monat3p}", "monat3p_V3");
            }
        }

        public static eMonat3P_V3? FromMonat(eMonat monat)
        {
            switch (monat)
            {
                case eMonat.Keine:
                    return eMonat3P_V3.KeineAngabe;
                case eMonat.Januar:
                    return eMonat3P_V3.Januar;
                case eMonat.Februar:
                    return eMonat3P_V3.Februar;
                case eMonat.Maerz:
                    return eMonat3P_V3.Maerz;
                case eMonat.April:
                    return eMonat3P_V3.April;
                case eMonat.Mai:
                    return eMonat3P_V3.Mai;
                case eMonat.Juni:
                    return eMonat3P_V3.Juni;
                case eMonat.Juli:
                    return eMonat3P_V3.Juli;
                case eMonat.August:
                    return eMonat3P_V3.August;
                case eMonat.September:
                    return eMonat3P_V3.September;
                case eMonat.Oktober:
                    return eMonat3P_V3.Oktober;
                case eMonat.November:
                    return eMonat3P_V3.November;
                case eMonat.Dezember:
                    return eMonat3P_V3.Dezember;
                // Any eMonat value outside these thirteen yields null, which a later ToMonat call
                // turns back into its istWert rather than an error.
                default:
                    return null;
            }
        }

        #endregion
    }
}
