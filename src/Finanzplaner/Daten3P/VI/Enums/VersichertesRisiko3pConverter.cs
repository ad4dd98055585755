/*
 * Converts the insured object or risk between eVersichertesRisiko3P_VI and the kern enum
 * eVersichertesRisiko: ToKern goes from 3P to kern, and FromKern from kern to 3P. ToKern returns
 * istWert when the 3P value is null and throws for a 3P value without a case. FromKern returns
 * null for a kern value without a case. The two switches list the same thirteen members in
 * different orders, so ToKern(FromKern(x), ...) gives x back for each of them.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class VersichertesRisiko3pConverter : EnumConverter3PBase<eVersichertesRisiko3P_VI>
    {
        /// <summary>
        /// istWert is only a fallback for a missing 3P value. It does not cover an unknown one,
        /// which still throws.
        /// </summary>
        static public eVersichertesRisiko ToKern
        (eVersichertesRisiko3P_VI? vr3p,
         eVersichertesRisiko       istWert)
        {
            if (!vr3p.HasValue) return istWert;
            switch (vr3p.Value)
            {
                case eVersichertesRisiko3P_VI.KFZ:                  return eVersichertesRisiko.KFZ;
                case eVersichertesRisiko3P_VI.Wasserfahrzeug:       return eVersichertesRisiko.Wasserfahrzeug;
                case eVersichertesRisiko3P_VI.Luftfahrzeug:         return eVersichertesRisiko.Luftfahrzeug;
                case eVersichertesRisiko3P_VI.SonstigesLandfahrzeug:return eVersichertesRisiko.SonstigesLandfahrzeug;
                case eVersichertesRisiko3P_VI.Hund:                 return eVersichertesRisiko.Hund;
                case eVersichertesRisiko3P_VI.Pferd:                return eVersichertesRisiko.Pferd;
                case eVersichertesRisiko3P_VI.Immobilie:            return eVersichertesRisiko.Immobilie;
                case eVersichertesRisiko3P_VI.Wohnung:              return eVersichertesRisiko.Wohnung;
                case eVersichertesRisiko3P_VI.Oeltank:              return eVersichertesRisiko.Oeltank;
                case eVersichertesRisiko3P_VI.Photovoltaikanlage:   return eVersichertesRisiko.Photovoltaikanlage;
                case eVersichertesRisiko3P_VI.BesondereTaetigkeit:  return eVersichertesRisiko.BesondereTaetigkeit;
                case eVersichertesRisiko3P_VI.BauSanierung:         return eVersichertesRisiko.BauSanierung;
                case eVersichertesRisiko3P_VI.HausUndGrund:         return eVersichertesRisiko.HausUndGrund;
                // Also reached for any member of eVersichertesRisiko3P_VI that this switch does
                // not list, so a new 3P member needs a case here and in FromKern.
                default:
                    throw new Exception($"failed to convert Nullable<eVersichertesRisiko3P_VI>: {vr3p}");
            }
        }
        static public eVersichertesRisiko3P_VI? FromKern(eVersichertesRisiko vr)
        {
            // The cases here are sorted alphabetically, while ToKern uses a different order. When
            // adding a member, check both switches by name rather than by position.
            switch (vr)
            {
                case eVersichertesRisiko.BauSanierung: return eVersichertesRisiko3P_VI.BauSanierung;
                case eVersichertesRisiko.BesondereTaetigkeit: return eVersichertesRisiko3P_VI.BesondereTaetigkeit;
                case eVersichertesRisiko.HausUndGrund: return eVersichertesRisiko3P_VI.HausUndGrund;
                case eVersichertesRisiko.Hund: return eVersichertesRisiko3P_VI.Hund;
                case eVersichertesRisiko.Immobilie: return eVersichertesRisiko3P_VI.Immobilie;
                case eVersichertesRisiko.KFZ: return eVersichertesRisiko3P_VI.KFZ;
                case eVersichertesRisiko.Luftfahrzeug: return eVersichertesRisiko3P_VI.Luftfahrzeug;
                case eVersichertesRisiko.Oeltank: return eVersichertesRisiko3P_VI.Oeltank;
                case eVersichertesRisiko.Pferd: return eVersichertesRisiko3P_VI.Pferd;
                case eVersichertesRisiko.Photovoltaikanlage: return eVersichertesRisiko3P_VI.Photovoltaikanlage;
                case eVersichertesRisiko.SonstigesLandfahrzeug: return eVersichertesRisiko3P_VI.SonstigesLandfahrzeug;
                case eVersichertesRisiko.Wasserfahrzeug: return eVersichertesRisiko3P_VI.Wasserfahrzeug;
                case eVersichertesRisiko.Wohnung: return eVersichertesRisiko3P_VI.Wohnung;
                // Null marks a kern risk with no 3P code and leaves the choice of what to write to
                // the caller.
                default: return null;
            }
        }
    }
}
