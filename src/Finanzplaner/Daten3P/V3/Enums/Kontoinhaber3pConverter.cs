/*
 * Translates account-owner values between the V3 third-party enum and the internal eKontoinhaber
 * enum by pairing five same-named members. ToKontoinhaber reads an incoming nullable value, and
 * FromKontoinhaber produces the outgoing one; for those five members each call undoes the other.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public class Kontoinhaber3pConverter : EnumConverter3PBase<eKontoinhaber3P_V3>
    {
        #region public Methods

        public static eKontoinhaber ToKontoinhaber(eKontoinhaber3P_V3? Kontoinhaber3p, eKontoinhaber istWert)
        {
            switch (Kontoinhaber3p)
            {
                // A missing third-party value means no change, so the caller's current value
                // istWert is returned as is.
                case null:
                    return istWert;
                case eKontoinhaber3P_V3.undefiniert:
                    return eKontoinhaber.undefiniert;
                case eKontoinhaber3P_V3.Kunde:
                    return eKontoinhaber.Kunde;
                case eKontoinhaber3P_V3.Partner:
                    return eKontoinhaber.Partner;
                case eKontoinhaber3P_V3.Beide:
                    return eKontoinhaber.Beide;
                case eKontoinhaber3P_V3.Firma:
                    return eKontoinhaber.Firma;
                // Reached only for a numeric value outside the five named members, such as one
                // cast from an int.
                default:
                    throw new Exception($"failed to convert Nullable<eKontoinhaber3P_V3>: {Kontoinhaber3p}");
            }
        }

        public static eKontoinhaber3P_V3? FromKontoinhaber(eKontoinhaber Kontoinhaber)
        {
            switch (Kontoinhaber)
            {
                case eKontoinhaber.undefiniert:
                    return eKontoinhaber3P_V3.undefiniert;
                case eKontoinhaber.Kunde:
                    return eKontoinhaber3P_V3.Kunde;
                case eKontoinhaber.Partner:
                    return eKontoinhaber3P_V3.Partner;
                case eKontoinhaber.Beide:
                    return eKontoinhaber3P_V3.Beide;
                case eKontoinhaber.Firma:
                    return eKontoinhaber3P_V3.Firma;
                // An internal value with no V3 counterpart becomes null, and passing that null
                // back through ToKontoinhaber returns the caller's istWert.
                default:
                    return null;
            }
        }

        #endregion
    }
}
