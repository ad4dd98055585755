
/*
 * Translates risk values between the nullable eVersichertesRisiko3P_V3 enum and the
 * eVersichertesRisiko enum through two static switch methods, ToKern and FromKern. Both cover the
 * same thirteen members, matched by name, so a value passed through FromKern and then ToKern comes
 * back unchanged. The two directions handle gaps differently: ToKern keeps the caller's value on
 * null and throws on an unlisted value, while FromKern returns null for anything it does not list.
 */
namespace Finanzplaner.Daten3P.V3.Enums
{
    public class VersichertesRisiko3pConverter : EnumConverter3PBase<eVersichertesRisiko3P_V3>
    {
        /// <summary>
        /// Null leaves the caller's value in place: ToKern(null, eVersichertesRisiko.Hund) returns
        /// Hund, while ToKern(eVersichertesRisiko3P_V3.Pferd, eVersichertesRisiko.Hund) returns
        /// Pferd, because a given value always overrides istWert.
        /// </summary>
        public static eVersichertesRisiko ToKern(eVersichertesRisiko3P_V3? vr3p, eVersichertesRisiko istWert)
        {
            if (vr3p == null)
            {
                return istWert;
            }
            // Each case maps to the member of the same name; a member added to the V3 enum needs a
            // case here, or converting it will throw below.
            switch (vr3p)
            {
                case eVersichertesRisiko3P_V3.KFZ:
                    return eVersichertesRisiko.KFZ;
                case eVersichertesRisiko3P_V3.Wasserfahrzeug:
                    return eVersichertesRisiko.Wasserfahrzeug;
                case eVersichertesRisiko3P_V3.Luftfahrzeug:
                    return eVersichertesRisiko.Luftfahrzeug;
                case eVersichertesRisiko3P_V3.SonstigesLandfahrzeug:
                    return eVersichertesRisiko.SonstigesLandfahrzeug;
                case eVersichertesRisiko3P_V3.Hund:
                    return eVersichertesRisiko.Hund;
                case eVersichertesRisiko3P_V3.Pferd:
                    return eVersichertesRisiko.Pferd;
                case eVersichertesRisiko3P_V3.Immobilie:
                    return eVersichertesRisiko.Immobilie;
                case eVersichertesRisiko3P_V3.Wohnung:
                    return eVersichertesRisiko.Wohnung;
                case eVersichertesRisiko3P_V3.Oeltank:
                    return eVersichertesRisiko.Oeltank;
                case eVersichertesRisiko3P_V3.Photovoltaikanlage:
                    return eVersichertesRisiko.Photovoltaikanlage;
                case eVersichertesRisiko3P_V3.BesondereTaetigkeit:
                    return eVersichertesRisiko.BesondereTaetigkeit;
                case eVersichertesRisiko3P_V3.BauSanierung:
                    return eVersichertesRisiko.BauSanierung;
                case eVersichertesRisiko3P_V3.HausUndGrund:
                    return eVersichertesRisiko.HausUndGrund;
            }

            // Only a non-null value outside the thirteen cases gets here; the exception message
            // includes that value.
            throw new System.Exception($@"failed to convert Nullable<eVersichertesRisiko3P_V3>: {vr3p}");
        }

        /// <summary>
        /// The cases are listed alphabetically here rather than in ToKern's order; the order does
        /// not affect the result.
        /// </summary>
        public static eVersichertesRisiko3P_V3? FromKern(eVersichertesRisiko vr)
        {
            switch (vr)
            {
                case eVersichertesRisiko.BauSanierung:
                    return eVersichertesRisiko3P_V3.BauSanierung;
                case eVersichertesRisiko.BesondereTaetigkeit:
                    return eVersichertesRisiko3P_V3.BesondereTaetigkeit;
                case eVersichertesRisiko.HausUndGrund:
                    return eVersichertesRisiko3P_V3.HausUndGrund;
                case eVersichertesRisiko.Hund:
                    return eVersichertesRisiko3P_V3.Hund;
                case eVersichertesRisiko.Immobilie:
                    return eVersichertesRisiko3P_V3.Immobilie;
                case eVersichertesRisiko.KFZ:
                    return eVersichertesRisiko3P_V3.KFZ;
                case eVersichertesRisiko.Luftfahrzeug:
                    return eVersichertesRisiko3P_V3.Luftfahrzeug;
                case eVersichertesRisiko.Oeltank:
                    return eVersichertesRisiko3P_V3.Oeltank;
                case eVersichertesRisiko.Pferd:
                    return eVersichertesRisiko3P_V3.Pferd;
                case eVersichertesRisiko.Photovoltaikanlage:
                    return eVersichertesRisiko3P_V3.Photovoltaikanlage;
                case eVersichertesRisiko.SonstigesLandfahrzeug:
                    return eVersichertesRisiko3P_V3.SonstigesLandfahrzeug;
                case eVersichertesRisiko.Wasserfahrzeug:
                    return eVersichertesRisiko3P_V3.Wasserfahrzeug;
                case eVersichertesRisiko.Wohnung:
                    return eVersichertesRisiko3P_V3.Wohnung;
            }

            // An eVersichertesRisiko value with no V3 counterpart becomes null, which ToKern would
            // then turn back into whatever istWert it is given.
            return null;
        }
    }
}
