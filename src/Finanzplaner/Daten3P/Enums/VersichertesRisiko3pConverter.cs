/*
 * Translates insured-risk kinds between the nullable eVersichertesRisiko3P and the core
 * Kern.eVersichertesRisiko through two hand-written switches with the same 13 same-named pairs.
 * ToKern falls back to the caller's istWert when the 3P value is null and throws on a non-null
 * value without a case. FromKern instead returns null for an unlisted core value. Because both
 * directions cover the same set, ToKern(FromKern(x).Value, ...) returns x for each listed x. A
 * member added to either enum needs a case in both switches.
 */
using System;

using Kern = Finanzplaner;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Unlike the other converters here, its methods are named ToKern and FromKern rather than
    /// after the core type.
    /// </summary>
    public class VersichertesRisiko3pConverter : EnumConverter3PBase<eVersichertesRisiko3P>
    {
        public VersichertesRisiko3pConverter()
            : base()
        {

        }

        /// <summary>
        /// For example, (Wohnung, KFZ) returns Wohnung and (null, KFZ) returns KFZ.
        /// </summary>
        public static Kern.eVersichertesRisiko ToKern(eVersichertesRisiko3P? vr3p, Kern.eVersichertesRisiko istWert)
        {
            if(vr3p.HasValue )
            {
                switch(vr3p.Value)
                {
                    case eVersichertesRisiko3P.KFZ: return Kern.eVersichertesRisiko.KFZ;
                    case eVersichertesRisiko3P.Wasserfahrzeug: return Kern.eVersichertesRisiko.Wasserfahrzeug;
                    case eVersichertesRisiko3P.Luftfahrzeug: return Kern.eVersichertesRisiko.Luftfahrzeug;
                    case eVersichertesRisiko3P.SonstigesLandfahrzeug: return Kern.eVersichertesRisiko.SonstigesLandfahrzeug;
                    case eVersichertesRisiko3P.Hund: return Kern.eVersichertesRisiko.Hund;
                    case eVersichertesRisiko3P.Pferd: return Kern.eVersichertesRisiko.Pferd;
                    case eVersichertesRisiko3P.Immobilie: return Kern.eVersichertesRisiko.Immobilie;
                    case eVersichertesRisiko3P.Wohnung: return Kern.eVersichertesRisiko.Wohnung;
                    case eVersichertesRisiko3P.Oeltank: return Kern.eVersichertesRisiko.Oeltank;
                    case eVersichertesRisiko3P.Photovoltaikanlage: return Kern.eVersichertesRisiko.Photovoltaikanlage;
                    case eVersichertesRisiko3P.BesondereTaetigkeit: return Kern.eVersichertesRisiko.BesondereTaetigkeit;
                    case eVersichertesRisiko3P.BauSanierung: return Kern.eVersichertesRisiko.BauSanierung;
                    case eVersichertesRisiko3P.HausUndGrund: return Kern.eVersichertesRisiko.HausUndGrund;
                    
                }

                // Only a non-null value with no case reaches this throw; the message embeds the
                // value through its ToString.
                throw new Exception(string.Format("failed to convert Nullable<eVersichertesRisiko3P>: {0}", vr3p));
            }
            else
            {
                return istWert;
            }
        }
        /// <summary>
        /// Never throws: every path returns either a 3P member or null.
        /// </summary>
        public static eVersichertesRisiko3P? FromKern(Kern.eVersichertesRisiko vr)
        {
            switch(vr)
            {
                case Kern.eVersichertesRisiko.KFZ: return eVersichertesRisiko3P.KFZ;
                case Kern.eVersichertesRisiko.Wasserfahrzeug: return eVersichertesRisiko3P.Wasserfahrzeug;
                case Kern.eVersichertesRisiko.Luftfahrzeug: return eVersichertesRisiko3P.Luftfahrzeug;
                case Kern.eVersichertesRisiko.SonstigesLandfahrzeug: return eVersichertesRisiko3P.SonstigesLandfahrzeug;
                case Kern.eVersichertesRisiko.Hund: return eVersichertesRisiko3P.Hund;
                case Kern.eVersichertesRisiko.Pferd: return eVersichertesRisiko3P.Pferd;
                case Kern.eVersichertesRisiko.Immobilie: return eVersichertesRisiko3P.Immobilie;
                case Kern.eVersichertesRisiko.Wohnung: return eVersichertesRisiko3P.Wohnung;
                case Kern.eVersichertesRisiko.Oeltank: return eVersichertesRisiko3P.Oeltank;
                case Kern.eVersichertesRisiko.Photovoltaikanlage: return eVersichertesRisiko3P.Photovoltaikanlage;
                case Kern.eVersichertesRisiko.BesondereTaetigkeit: return eVersichertesRisiko3P.BesondereTaetigkeit;
                case Kern.eVersichertesRisiko.BauSanierung: return eVersichertesRisiko3P.BauSanierung;
                case Kern.eVersichertesRisiko.HausUndGrund: return eVersichertesRisiko3P.HausUndGrund;                
                    
                // Core risks without a listed 3P counterpart return null.
                default: return null;
            }
        }
    }
}
