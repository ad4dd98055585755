/*
 * Maps progression variants between the nullable eUnfallProgression3P and the core
 * Kern.eUnfallProgression. Both switches list the same 14 pairs, including keine and
 * selbst_definiert, so each listed value converts back to itself after a round trip.
 * ToUnfallProgression returns istWert when the 3P value is null and throws on a value without a
 * case. FromUnfallProgression returns null instead of throwing. A new variant has to be added to
 * both switches, or conversion fails in one direction.
 */
using System;
using Kern = Finanzplaner;

namespace Finanzplaner.Daten3P.Enums
{
    public class UnfallProgression3pConverter : EnumConverter3PBase<eUnfallProgression3P>
    {
        public UnfallProgression3pConverter()
            : base()
        {

        }

        /// <summary>
        /// istWert is only a fallback: for any non-null input it is ignored, so (Variante225,
        /// keine) returns Variante225.
        /// </summary>
        public static Kern.eUnfallProgression ToUnfallProgression(eUnfallProgression3P? progression3p, Kern.eUnfallProgression istWert)
        {
            if ( progression3p.HasValue )
            {
                switch(progression3p.Value)
                {
                    case eUnfallProgression3P.keine: return Kern.eUnfallProgression.keine;
                    case eUnfallProgression3P.Variante200: return Kern.eUnfallProgression.Variante200;
                    case eUnfallProgression3P.Variante225: return Kern.eUnfallProgression.Variante225;
                    case eUnfallProgression3P.Variante300: return Kern.eUnfallProgression.Variante300;
                    case eUnfallProgression3P.Variante350: return Kern.eUnfallProgression.Variante350;
                    case eUnfallProgression3P.Variante400: return Kern.eUnfallProgression.Variante400;
                    case eUnfallProgression3P.Variante400Plus: return Kern.eUnfallProgression.Variante400Plus;
                    case eUnfallProgression3P.Variante500: return Kern.eUnfallProgression.Variante500;
                    case eUnfallProgression3P.Variante600Plus: return Kern.eUnfallProgression.Variante600Plus;
                    case eUnfallProgression3P.Variante650: return Kern.eUnfallProgression.Variante650;
                    case eUnfallProgression3P.Variante1000: return Kern.eUnfallProgression.Variante1000;
                    // The two enums differ in casing here (Ab70 against ab70, Ab90 against ab90),
                    // so these members are paired by hand and would not match under a
                    // case-sensitive name lookup.
                    case eUnfallProgression3P.DoppelteLeistungAb70DreifacheAb90: return Kern.eUnfallProgression.DoppelteLeistungab70dreifacheab90;
                    case eUnfallProgression3P.DoppelteLeistungAb90: return Kern.eUnfallProgression.DoppelteLeistungab90;
                    // selbst_definiert passes through as a variant like any other; no further
                    // values travel with it in this conversion.
                    case eUnfallProgression3P.selbst_definiert: return Kern.eUnfallProgression.selbst_definiert;
                }

                // Thrown for a non-null value matching no case; the message shows the value's name
                // or its raw number.
                throw new Exception(string.Format("failed to convert Nullable<eUnfallProgression3P>: {0}", progression3p));
            }
            else
            {
                return istWert;
            }
        }
        public static eUnfallProgression3P? FromUnfallProgression(Kern.eUnfallProgression progression)
        {
            switch(progression)
            {
                case Kern.eUnfallProgression.keine: return eUnfallProgression3P.keine;
                case Kern.eUnfallProgression.Variante200: return eUnfallProgression3P.Variante200;
                case Kern.eUnfallProgression.Variante225: return eUnfallProgression3P.Variante225;
                case Kern.eUnfallProgression.Variante300: return eUnfallProgression3P.Variante300;
                case Kern.eUnfallProgression.Variante350: return eUnfallProgression3P.Variante350;
                case Kern.eUnfallProgression.Variante400: return eUnfallProgression3P.Variante400;
                case Kern.eUnfallProgression.Variante400Plus: return eUnfallProgression3P.Variante400Plus;
                case Kern.eUnfallProgression.Variante500: return eUnfallProgression3P.Variante500;
                case Kern.eUnfallProgression.Variante600Plus: return eUnfallProgression3P.Variante600Plus;
                case Kern.eUnfallProgression.Variante650: return eUnfallProgression3P.Variante650;
                case Kern.eUnfallProgression.Variante1000: return eUnfallProgression3P.Variante1000;
                case Kern.eUnfallProgression.DoppelteLeistungab70dreifacheab90: return eUnfallProgression3P.DoppelteLeistungAb70DreifacheAb90;
                case Kern.eUnfallProgression.DoppelteLeistungab90: return eUnfallProgression3P.DoppelteLeistungAb90;
                case Kern.eUnfallProgression.selbst_definiert: return eUnfallProgression3P.selbst_definiert;
                    
                // Unlisted core values give null.
                default: return null;
            }
        }
    }
}
