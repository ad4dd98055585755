/*
 * Maps the VWL reallocation setting between its V3 import enum and the planner's own enum, member
 * by member with matching names. Importing a missing value keeps the current planner value.
 * Exporting a value without a counterpart yields null rather than an error.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public class VWLUmschichtung3P_V33pConverter : EnumConverter3PBase<eVWLUmschichtung3P_V3>
    {
        /// <summary>
        /// A null import value returns istWert unchanged. Each defined V3 member maps to the
        /// planner member of the same name.
        /// </summary>
        public static Finanzplaner.eVWLUmschichtung ToVWLUmschichtung(eVWLUmschichtung3P_V3? art3p, Finanzplaner.eVWLUmschichtung istWert)
        {
            if (art3p == null)
            {
                return istWert;
            }

            switch (art3p)
            {
                case eVWLUmschichtung3P_V3.Nein:
                    return Finanzplaner.eVWLUmschichtung.Nein;
                case eVWLUmschichtung3P_V3.JA_Komplett:
                    return Finanzplaner.eVWLUmschichtung.JA_Komplett;
                case eVWLUmschichtung3P_V3.JA_ANStockAuf:
                    return Finanzplaner.eVWLUmschichtung.JA_ANStockAuf;
                case eVWLUmschichtung3P_V3.JA_ANAnteilBesteht:
                    return Finanzplaner.eVWLUmschichtung.JA_ANAnteilBesteht;
                case eVWLUmschichtung3P_V3.JA_AG_Uebernimmt_Alles:
                    return Finanzplaner.eVWLUmschichtung.JA_AG_Uebernimmt_Alles;
                case eVWLUmschichtung3P_V3.JA_ANfaelltWeg:
                    return Finanzplaner.eVWLUmschichtung.JA_ANfaelltWeg;
                // Reached only for a non-null value outside the six listed members, for example an
                // undefined numeric cast. It throws instead of silently keeping istWert.
                default:
                    throw new Exception(string.Format("failed to convert Nullable<eVWLUmschichtung3P_V3>: {0}", art3p));
            }
        }

        /// <summary>
        /// Reverse of ToVWLUmschichtung. Any planner value not listed falls out of the switch and
        /// returns null, so the caller gets no V3 value instead of an exception.
        /// </summary>
        public static eVWLUmschichtung3P_V3? FromArtVermoegenswert(Finanzplaner.eVWLUmschichtung art)
        {
            switch (art)
            {
                case Finanzplaner.eVWLUmschichtung.Nein:
                    return eVWLUmschichtung3P_V3.Nein;
                case Finanzplaner.eVWLUmschichtung.JA_Komplett:
                    return eVWLUmschichtung3P_V3.JA_Komplett;
                case Finanzplaner.eVWLUmschichtung.JA_ANAnteilBesteht:
                    return eVWLUmschichtung3P_V3.JA_ANAnteilBesteht;
                case Finanzplaner.eVWLUmschichtung.JA_ANStockAuf:
                    return eVWLUmschichtung3P_V3.JA_ANStockAuf;
                case Finanzplaner.eVWLUmschichtung.JA_AG_Uebernimmt_Alles:
                    return eVWLUmschichtung3P_V3.JA_AG_Uebernimmt_Alles;
                case Finanzplaner.eVWLUmschichtung.JA_ANfaelltWeg:
                    return eVWLUmschichtung3P_V3.JA_ANfaelltWeg;
            }
            return null;
        }
    }
}
