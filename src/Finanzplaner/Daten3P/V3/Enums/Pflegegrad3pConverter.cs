/*
 * Maps ePflegegrad3P_V3 onto ePflegegrad for keiner and PflegeGrad1 to PflegeGrad5, and back. Null
 * input to ToPflegegrad returns the caller's istWert, and an unlisted value throws. FromPflegegrad
 * returns null for any level without a case.
 */
using System;
namespace Finanzplaner.Daten3P.V3.Enums
{
    public class Pflegegrad3pConverter : EnumConverter3PBase<ePflegegrad3P_V3>
    {
        public Pflegegrad3pConverter() { }

        public static ePflegegrad ToPflegegrad(ePflegegrad3P_V3? pflegegrad3p, ePflegegrad istWert)
        {
            if (pflegegrad3p == null)
                return istWert;

            switch (pflegegrad3p.Value)
            {
                case ePflegegrad3P_V3.keiner: return ePflegegrad.keiner;
                case ePflegegrad3P_V3.PflegeGrad1: return ePflegegrad.PflegeGrad1;
                case ePflegegrad3P_V3.PflegeGrad2: return ePflegegrad.PflegeGrad2;
                case ePflegegrad3P_V3.PflegeGrad3: return ePflegegrad.PflegeGrad3;
                case ePflegegrad3P_V3.PflegeGrad4: return ePflegegrad.PflegeGrad4;
                case ePflegegrad3P_V3.PflegeGrad5: return ePflegegrad.PflegeGrad5;
            }
            // The message carries the unexpected value, which is not replaced by istWert as null
            // is.
            throw new Exception(string.Format("failed to convert Nullable<ePflegegrad3P_V3>: {0}", pflegegrad3p));
        }
        public static ePflegegrad3P_V3? FromPflegegrad(ePflegegrad pflegegrad)
        {
            switch (pflegegrad)
            {
                case ePflegegrad.keiner: return ePflegegrad3P_V3.keiner;
                case ePflegegrad.PflegeGrad1: return ePflegegrad3P_V3.PflegeGrad1;
                case ePflegegrad.PflegeGrad2: return ePflegegrad3P_V3.PflegeGrad2;
                case ePflegegrad.PflegeGrad3: return ePflegegrad3P_V3.PflegeGrad3;
                case ePflegegrad.PflegeGrad4: return ePflegegrad3P_V3.PflegeGrad4;
                case ePflegegrad.PflegeGrad5: return ePflegegrad3P_V3.PflegeGrad5;
            }
            return default(ePflegegrad3P_V3?);
        }
    }
}
