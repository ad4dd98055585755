/*
 * Converts the account-holder value between eKontoinhaber3P_VI and eKontoinhaber, in both
 * directions, using two static switch tables over the same five members. A null 3P value on
 * reading keeps the caller's current value. An unlisted value throws when reading but becomes null
 * when writing.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class Kontoinhaber3pConverter : EnumConverter3PBase<eKontoinhaber3P_VI>
    {
        public Kontoinhaber3pConverter() : base()
        {
        }

        /// <summary>
        /// Null returns istWert, so null with istWert Firma gives Firma. A non-null undefiniert is
        /// still converted to undefiniert rather than falling back to istWert.
        /// </summary>
        public static eKontoinhaber ToKontoinhaber(eKontoinhaber3P_VI? Kontoinhaber3p, eKontoinhaber istWert)
        {
            if (Kontoinhaber3p != null)
            {
                switch (Kontoinhaber3p.Value)
                {
                    case eKontoinhaber3P_VI.undefiniert:
                        return eKontoinhaber.undefiniert;
                    case eKontoinhaber3P_VI.Kunde:
                        return eKontoinhaber.Kunde;
                    case eKontoinhaber3P_VI.Partner:
                        return eKontoinhaber.Partner;
                    case eKontoinhaber3P_VI.Beide:
                        return eKontoinhaber.Beide;
                    case eKontoinhaber3P_VI.Firma:
                        return eKontoinhaber.Firma;
                    default:
                        // Only values outside the five named members, such as a cast integer,
                        // reach this branch.
                        throw new Exception(string.Format("failed to convert Nullable<eKontoinhaber3P_VI>: {0}", Kontoinhaber3p));
                }
            }

            return istWert;
        }

        public static eKontoinhaber3P_VI? FromKontoinhaber(eKontoinhaber Kontoinhaber)
        {
            switch (Kontoinhaber)
            {
                case eKontoinhaber.undefiniert:
                    return eKontoinhaber3P_VI.undefiniert;
                case eKontoinhaber.Kunde:
                    return eKontoinhaber3P_VI.Kunde;
                case eKontoinhaber.Partner:
                    return eKontoinhaber3P_VI.Partner;
                case eKontoinhaber.Beide:
                    return eKontoinhaber3P_VI.Beide;
                case eKontoinhaber.Firma:
                    return eKontoinhaber3P_VI.Firma;
                default:
                    // Unlike reading, an unlisted internal value yields null instead of an
                    // exception.
                    return null;
            }
        }
    }
}
