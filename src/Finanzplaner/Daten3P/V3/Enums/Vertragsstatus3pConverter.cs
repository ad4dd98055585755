/*
 * Converts contract status between the V3 import enum and the planner's eVertragsstatus. Aktiv,
 * Inaktiv and Storniert map one to one. A missing import value keeps the current status, while an
 * unknown export value becomes null.
 */
using Finanzplaner.SharedEnums;
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public class Vertragsstatus3pConverter : EnumConverter3PBase<eVertragsstatus3P_V3>
    {
        /// <summary>
        /// Null returns istWert. Any non-null value other than the three handled ones throws
        /// ArgumentOutOfRangeException, naming the parameter and value.
        /// </summary>
        public static Finanzplaner.eVertragsstatus ToVertragsstatus(eVertragsstatus3P_V3? vertragsstatus3p, eVertragsstatus istWert)
        {
            if (vertragsstatus3p == null)
            {
                return istWert;
            }
            else if (vertragsstatus3p == eVertragsstatus3P_V3.Aktiv)
            {
                return Finanzplaner.eVertragsstatus.Aktiv;
            }
            else if (vertragsstatus3p == eVertragsstatus3P_V3.Inaktiv)
            {
                return Finanzplaner.eVertragsstatus.Inaktiv;
            }
            else if (vertragsstatus3p == eVertragsstatus3P_V3.Storniert)
            {
                return Finanzplaner.eVertragsstatus.Storniert;
            }
            throw new ArgumentOutOfRangeException("vertragsstatus3p", vertragsstatus3p, "failed to convert Nullable<eVertragsstatus3P_V3>.");
        }

        /// <summary>
        /// Planner statuses outside the three mapped cases return null instead of throwing.
        /// </summary>
        public static eVertragsstatus3P_V3? FromVertragsstatus(Finanzplaner.eVertragsstatus vertragsstatus)
        {
            switch (vertragsstatus)
            {
                case eVertragsstatus.Aktiv:
                    return eVertragsstatus3P_V3.Aktiv;
                case eVertragsstatus.Inaktiv:
                    return eVertragsstatus3P_V3.Inaktiv;
                case eVertragsstatus.Storniert:
                    return eVertragsstatus3P_V3.Storniert;

            }
            return null;
        }
    }
}
