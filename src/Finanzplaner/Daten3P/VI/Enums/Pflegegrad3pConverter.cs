/*
 * Translates care levels between ePflegegrad3P_VI and the program's ePflegegrad member by member,
 * keiner and levels 1 to 5 in both directions. A null input keeps the caller's istWert, while the
 * reverse direction yields null for any ePflegegrad member without a case.
 */
using Finanzplaner.Daten3P.VI.Enums;
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class Pflegegrad3pConverter : EnumConverter3PBase<ePflegegrad3P_VI>
    {
        /// <summary>
        /// Wandelt einen MNM-Art-Wert in einen ePflegegrad um
        /// </summary>
        /// <param name="pflegegrad3p"></param>
        public static ePflegegrad ToPflegegrad(ePflegegrad3P_VI? pflegegrad3p, ePflegegrad istWert)
        {
            // Null returns istWert, whereas an explicit keiner is translated and replaces the
            // stored level.
            if (pflegegrad3p != null)
            {
                switch (pflegegrad3p)
                {
                    case ePflegegrad3P_VI.keiner:
                        return ePflegegrad.keiner;
                    case ePflegegrad3P_VI.PflegeGrad1:
                        return ePflegegrad.PflegeGrad1;
                    case ePflegegrad3P_VI.PflegeGrad2:
                        return ePflegegrad.PflegeGrad2;
                    case ePflegegrad3P_VI.PflegeGrad3:
                        return ePflegegrad.PflegeGrad3;
                    case ePflegegrad3P_VI.PflegeGrad4:
                        return ePflegegrad.PflegeGrad4;
                    case ePflegegrad3P_VI.PflegeGrad5:
                        return ePflegegrad.PflegeGrad5;
                    // Only a non-null value outside the six named members, such as a cast integer,
                    // reaches this throw instead of falling back to istWert.
                    default:
                        throw new Exception(string.Format("failed to convert Nullable<ePflegegrad3P_VI>: {0}", pflegegrad3p));
                }
            }
            else
            {
                return istWert;
            }
        }

        /// <summary>
        /// Wandelt einen ePflegegrad in einen MNM-Art-Wert um
        /// </summary>
        /// <param name="pflegegrad"></param>
        public static ePflegegrad3P_VI? FromPflegegrad(ePflegegrad pflegegrad)
        {
            switch (pflegegrad)
            {
                case ePflegegrad.keiner:
                    return ePflegegrad3P_VI.keiner;
                case ePflegegrad.PflegeGrad1:
                    return ePflegegrad3P_VI.PflegeGrad1;
                case ePflegegrad.PflegeGrad2:
                    return ePflegegrad3P_VI.PflegeGrad2;
                case ePflegegrad.PflegeGrad3:
                    return ePflegegrad3P_VI.PflegeGrad3;
                case ePflegegrad.PflegeGrad4:
                    return ePflegegrad3P_VI.PflegeGrad4;
                case ePflegegrad.PflegeGrad5:
                    return ePflegegrad3P_VI.PflegeGrad5;
                // ePflegegrad members other than keiner and levels 1 to 5 have no counterpart and
                // produce null.
                default:
                    return null;
            }
            
        }
    }
}
