/*
 * Converts accident progression variants between eUnfallProgression3P_VI and eUnfallProgression in
 * both directions. ToUnfallProgression returns istWert for a null 3P value and throws for a 3P
 * value with no case. FromUnfallProgression returns null for a kern value with no case. Both
 * switches cover the same fourteen members, including keine and selbst_definiert, so those two are
 * carried over as ordinary values rather than treated as empty.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class UnfallProgression3pConverter : EnumConverter3PBase<eUnfallProgression3P_VI>
    {
        static public eUnfallProgression ToUnfallProgression
        (eUnfallProgression3P_VI? progression3p,
         eUnfallProgression       istWert)
        {
            // A null input means no progression was delivered and keeps istWert. This differs from
            // the explicit member keine, which maps to eUnfallProgression.keine.
            if (!progression3p.HasValue) return istWert;
            switch (progression3p.Value)
            {
                case eUnfallProgression3P_VI.keine: return eUnfallProgression.keine;
                case eUnfallProgression3P_VI.Variante200: return eUnfallProgression.Variante200;
                case eUnfallProgression3P_VI.Variante225: return eUnfallProgression.Variante225;
                case eUnfallProgression3P_VI.Variante300: return eUnfallProgression.Variante300;
                case eUnfallProgression3P_VI.Variante350: return eUnfallProgression.Variante350;
                case eUnfallProgression3P_VI.Variante400: return eUnfallProgression.Variante400;
                case eUnfallProgression3P_VI.Variante400Plus: return eUnfallProgression.Variante400Plus;
                case eUnfallProgression3P_VI.Variante500: return eUnfallProgression.Variante500;
                case eUnfallProgression3P_VI.Variante600Plus: return eUnfallProgression.Variante600Plus;
                case eUnfallProgression3P_VI.Variante650: return eUnfallProgression.Variante650;
                case eUnfallProgression3P_VI.Variante1000: return eUnfallProgression.Variante1000;
                // The two enums spell these members with different casing (Ab70DreifacheAb90
                // versus ab70dreifacheab90), so the pairing exists only through these explicit
                // cases; a case-sensitive lookup by name would not match them.
                case eUnfallProgression3P_VI.DoppelteLeistungAb70DreifacheAb90: return eUnfallProgression.DoppelteLeistungab70dreifacheab90;
                case eUnfallProgression3P_VI.DoppelteLeistungAb90: return eUnfallProgression.DoppelteLeistungab90;
                case eUnfallProgression3P_VI.selbst_definiert: return eUnfallProgression.selbst_definiert;
                default:
                    // Triggers for a numeric value with no case here and for any member of
                    // eUnfallProgression3P_VI that this switch does not list.
                    throw new Exception($"failed to convert Nullable<eUnfallProgression3P_VI>: {progression3p}");
            }
        }
        static public eUnfallProgression3P_VI? FromUnfallProgression(eUnfallProgression progression)
        {
            switch (progression)
            {
                case eUnfallProgression.keine: return eUnfallProgression3P_VI.keine;
                case eUnfallProgression.Variante200: return eUnfallProgression3P_VI.Variante200;
                case eUnfallProgression.Variante225: return eUnfallProgression3P_VI.Variante225;
                case eUnfallProgression.Variante300: return eUnfallProgression3P_VI.Variante300;
                case eUnfallProgression.Variante350: return eUnfallProgression3P_VI.Variante350;
                case eUnfallProgression.Variante400: return eUnfallProgression3P_VI.Variante400;
                case eUnfallProgression.Variante400Plus: return eUnfallProgression3P_VI.Variante400Plus;
                case eUnfallProgression.Variante500: return eUnfallProgression3P_VI.Variante500;
                case eUnfallProgression.Variante600Plus: return eUnfallProgression3P_VI.Variante600Plus;
                case eUnfallProgression.Variante650: return eUnfallProgression3P_VI.Variante650;
                case eUnfallProgression.Variante1000: return eUnfallProgression3P_VI.Variante1000;
                case eUnfallProgression.DoppelteLeistungab70dreifacheab90: return eUnfallProgression3P_VI.DoppelteLeistungAb70DreifacheAb90;
                case eUnfallProgression.DoppelteLeistungab90: return eUnfallProgression3P_VI.DoppelteLeistungAb90;
                case eUnfallProgression.selbst_definiert: return eUnfallProgression3P_VI.selbst_definiert;
                // Null here tells the caller that the kern variant has no 3P code.
                default: return null;
            }
        }
    }
}
