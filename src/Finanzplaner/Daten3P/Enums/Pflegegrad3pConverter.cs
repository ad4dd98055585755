/*
 * Maps care grades between ePflegegrad3P and ePflegegrad name for name, from keiner to
 * PflegeGrad5. A null input returns istWert, an unlisted value throws, and the reverse direction
 * returns null for unlisted values.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Daten3P.Enums
{
    public class Pflegegrad3pConverter : EnumConverter3PBase<ePflegegrad3P>
    {
        /// <summary>
        /// Holds no state; both conversions are static.
        /// </summary>
        public Pflegegrad3pConverter()
        {
        }

        public static ePflegegrad ToPflegegrad(ePflegegrad3P? pflegegrad3p,  ePflegegrad istWert)
        {
            // A null grade keeps the caller's current value istWert.
            if (pflegegrad3p == null)
                return istWert;

            switch (pflegegrad3p)
            {
                case ePflegegrad3P.keiner:
                    return ePflegegrad.keiner;
                case ePflegegrad3P.PflegeGrad1:
                    return ePflegegrad.PflegeGrad1;
                case ePflegegrad3P.PflegeGrad2:
                    return ePflegegrad.PflegeGrad2;
                case ePflegegrad3P.PflegeGrad3:
                    return ePflegegrad.PflegeGrad3;
                case ePflegegrad3P.PflegeGrad4:
                    return ePflegegrad.PflegeGrad4;
                case ePflegegrad3P.PflegeGrad5:
                    return ePflegegrad.PflegeGrad5;

                // Reached only by values outside keiner to PflegeGrad5; the exception message
                // includes the value.
                default:
                    throw new Exception(string.Format("failed to convert Nullable<ePflegegrad3P>: {0}", pflegegrad3p));
            }
        }

        /// <summary>
        /// Exact inverse of ToPflegegrad for the six listed grades, so those round-trip unchanged.
        /// </summary>
        public static ePflegegrad3P? FromPflegegrad(ePflegegrad pflegegrad)
        {
            switch (pflegegrad)
            {
                case ePflegegrad.keiner: return ePflegegrad3P.keiner;
                case ePflegegrad.PflegeGrad1: return ePflegegrad3P.PflegeGrad1;
                case ePflegegrad.PflegeGrad2: return ePflegegrad3P.PflegeGrad2;
                case ePflegegrad.PflegeGrad3: return ePflegegrad3P.PflegeGrad3;
                case ePflegegrad.PflegeGrad4: return ePflegegrad3P.PflegeGrad4;
                case ePflegegrad.PflegeGrad5: return ePflegegrad3P.PflegeGrad5;

                // Any other ePflegegrad gives null, not keiner.
                default: return null;
            }
        }
    }
}
