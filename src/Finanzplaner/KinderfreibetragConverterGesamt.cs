using System;

namespace Finanzplaner
{
    /// <summary>
    /// The total child allowance count of a taxpayer (eKinderfreibetragGesamt): half steps from
    /// 0 to 10 (values 0 to 20), then the twenty-fourths 0/24 to 23/24 (values 21 to 44) for
    /// children whose allowance runs only part of the year.
    /// </summary>
    public static class KinderfreibetragConverterGesamt
    {
        private const int ErsterVierundzwanzigstel = (int)eKinderfreibetragGesamt.Freibetrag00_24;

        /// <summary>
        /// The allowance as shown, e.g. "1,5" for Freibetrag15.
        /// </summary>
        public static string Convert(this eKinderfreibetragGesamt kinderfreibetrag)
        {
            return Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(kinderfreibetrag);
        }

        /// <summary>
        /// The allowance count, e.g. 3.5 for Freibetrag35 and 5/24 for Freibetrag05_24.
        /// </summary>
        public static double ConvertToDouble(this eKinderfreibetragGesamt kinderfreibetrag)
        {
            int wert = (int)kinderfreibetrag;
            if (wert >= ErsterVierundzwanzigstel)
                return (wert - ErsterVierundzwanzigstel) / 24.0;
            return wert / 2.0;
        }

        /// <summary>
        /// The member for an allowance count. Whole and half counts (up to 10) give the half-step
        /// members; a count below 1 that is no half step gives the nearest twenty-fourth; any other
        /// count gives the nearest half step.
        /// </summary>
        public static eKinderfreibetragGesamt ConvertFromDouble(double kinderfreibetrag)
        {
            double halbe = kinderfreibetrag * 2.0;
            bool istHalberSchritt = Math.Abs(halbe - Math.Round(halbe)) < 0.000001;
            if (!istHalberSchritt && kinderfreibetrag > 0 && kinderfreibetrag < 1)
            {
                int vierundzwanzigstel = (int)Math.Round(kinderfreibetrag * 24.0);
                if (vierundzwanzigstel > 0 && vierundzwanzigstel < 24 && vierundzwanzigstel % 12 != 0)
                    return (eKinderfreibetragGesamt)(ErsterVierundzwanzigstel + vierundzwanzigstel);
            }
            int schritte = (int)Math.Round(halbe, MidpointRounding.AwayFromZero);
            if (schritte < 0)
                schritte = 0;
            if (schritte > (int)eKinderfreibetragGesamt.Freibetrag100)
                schritte = (int)eKinderfreibetragGesamt.Freibetrag100;
            return (eKinderfreibetragGesamt)schritte;
        }
    }
}
