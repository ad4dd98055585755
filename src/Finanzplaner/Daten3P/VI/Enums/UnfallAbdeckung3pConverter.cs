/*
 * Converts accident cover between eUnfallAbdeckung3P_VI and eUnfallAbdeckung for the three members
 * ArbeitsWegeunfall, Freizeitunfall and Deckung24Stunden. A null 3P value returns istWert.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class UnfallAbdeckung3pConverter : EnumConverter3PBase<eUnfallAbdeckung3P_VI>
    {
        static public eUnfallAbdeckung ToUnfallAbdeckung
        (eUnfallAbdeckung3P_VI? abdeckung3p,
         eUnfallAbdeckung       istWert)
        {
            if (!abdeckung3p.HasValue) return istWert;
            switch (abdeckung3p.Value)
            {
                case eUnfallAbdeckung3P_VI.ArbeitsWegeunfall:  return eUnfallAbdeckung.ArbeitsWegeunfall;
                case eUnfallAbdeckung3P_VI.Freizeitunfall:     return eUnfallAbdeckung.Freizeitunfall;
                case eUnfallAbdeckung3P_VI.Deckung24Stunden:   return eUnfallAbdeckung.Deckung24Stunden;
            }
            // Reached only when no case returned. Unlike the other converters here, this throws
            // ArgumentOutOfRangeException carrying the parameter name and the offending value.
            throw new ArgumentOutOfRangeException(nameof(abdeckung3p), abdeckung3p, "failed to convert Nullable<eUnfallAbdeckung3P_VI>");
        }
        static public eUnfallAbdeckung3P_VI? FromUnfallAbdeckung(eUnfallAbdeckung abdeckung)
        {
            switch (abdeckung)
            {
                case eUnfallAbdeckung.ArbeitsWegeunfall:    return eUnfallAbdeckung3P_VI.ArbeitsWegeunfall;
                case eUnfallAbdeckung.Freizeitunfall:       return eUnfallAbdeckung3P_VI.Freizeitunfall;
                case eUnfallAbdeckung.Deckung24Stunden:     return eUnfallAbdeckung3P_VI.Deckung24Stunden;
            }
            // Kern values outside the three cases fall through to null.
            return null;
        }
    }
}
