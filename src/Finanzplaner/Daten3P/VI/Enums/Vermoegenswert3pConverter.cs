/*
 * Maps asset kinds between the 3P enum eVermoegenswert3P_VI and ten matching members of
 * eVorsorgeart, such as KFZ, Kunst, Schmuck, Pferd and Sammlungen. ToVorsorgeart returns istWert
 * on null and throws for an unlisted 3P value. FromVorsorgeart returns null for every other
 * eVorsorgeart member.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Marked Obsolete, so each use of the class raises an obsolete warning.
    /// VersichertesRisiko3pConverter maps several of the same names (KFZ, Hund, Pferd,
    /// Wasserfahrzeug and others) onto eVersichertesRisiko instead.
    /// </summary>
    [Obsolete]
    public class Vermoegenswert3pConverter : EnumConverter3PBase<eVermoegenswert3P_VI>
    {
        static public eVorsorgeart ToVorsorgeart
        (eVermoegenswert3P_VI? vw3p,
         eVorsorgeart           istWert)
        {
            if (!vw3p.HasValue) return istWert;
            switch (vw3p.Value)
            {
                case eVermoegenswert3P_VI.KFZ: return eVorsorgeart.KFZ;
                case eVermoegenswert3P_VI.Kunst: return eVorsorgeart.Kunst;
                case eVermoegenswert3P_VI.Schmuck: return eVorsorgeart.Schmuck;
                // Sonstiges and SonstigesLandfahrzeug are distinct members on both sides and map
                // to separate values.
                case eVermoegenswert3P_VI.Sonstiges: return eVorsorgeart.Sonstiges;
                case eVermoegenswert3P_VI.Wasserfahrzeug: return eVorsorgeart.Wasserfahrzeug;
                case eVermoegenswert3P_VI.Luftfahrzeug: return eVorsorgeart.Luftfahrzeug;
                case eVermoegenswert3P_VI.Pferd: return eVorsorgeart.Pferd;
                case eVermoegenswert3P_VI.Hund: return eVorsorgeart.Hund;
                case eVermoegenswert3P_VI.Sammlungen: return eVorsorgeart.Sammlungen;
                case eVermoegenswert3P_VI.SonstigesLandfahrzeug: return eVorsorgeart.SonstigesLandfahrzeug;
                default:
                    throw new Exception($"failed to convert Nullable<eVermoegenswert3P_VI>: {vw3p}");
            }
        }

        static public eVermoegenswert3P_VI? FromVorsorgeart(eVorsorgeart vw)
        {
            switch (vw)
            {
                case eVorsorgeart.KFZ: return eVermoegenswert3P_VI.KFZ;
                case eVorsorgeart.Kunst: return eVermoegenswert3P_VI.Kunst;
                case eVorsorgeart.Schmuck: return eVermoegenswert3P_VI.Schmuck;
                case eVorsorgeart.Sonstiges: return eVermoegenswert3P_VI.Sonstiges;
                case eVorsorgeart.Wasserfahrzeug: return eVermoegenswert3P_VI.Wasserfahrzeug;
                case eVorsorgeart.Luftfahrzeug: return eVermoegenswert3P_VI.Luftfahrzeug;
                case eVorsorgeart.Pferd: return eVermoegenswert3P_VI.Pferd;
                case eVorsorgeart.Hund: return eVermoegenswert3P_VI.Hund;
                case eVorsorgeart.SonstigesLandfahrzeug: return eVermoegenswert3P_VI.SonstigesLandfahrzeug;
                case eVorsorgeart.Sammlungen: return eVermoegenswert3P_VI.Sammlungen;
                // Any eVorsorgeart member other than these ten yields null.
                default: return null;
            }
        }
    }
}
