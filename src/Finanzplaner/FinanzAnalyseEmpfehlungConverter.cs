/*
 * Converts eFinanzAnalyseEmpfehlung values to strings and back through one static list filled
 * once; the instance ConvertFromBase overrides forward to the static Convert methods, so every
 * path shares it.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class FinanzAnalyseEmpfehlungConverter : EnumConverterBase<eFinanzAnalyseEmpfehlung>
    {
        private static List<string> mTotalEnum;

        static FinanzAnalyseEmpfehlungConverter()
        {
            mTotalEnum = new List<string>();
            // GetValues yields values sorted by underlying value, so each string lands at its
            // enum's integer position when values run 0, 1, 2 onward.
            foreach (var e1 in (eFinanzAnalyseEmpfehlung[])Enum.GetValues(typeof(eFinanzAnalyseEmpfehlung)))
                mTotalEnum.Add(FastStringEnumHelper.stringValueOf(e1));
        }

        public FinanzAnalyseEmpfehlungConverter():base(){}

        public override string ConvertFromBase(int i)
        {
            return Convert((eFinanzAnalyseEmpfehlung)i);
        }

        public override eFinanzAnalyseEmpfehlung ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> TotalEnum
        {
            get { return mTotalEnum; }
        }

        public static string Convert(eFinanzAnalyseEmpfehlung e)
        {
            // An integer outside the list's range throws ArgumentOutOfRangeException.
            return mTotalEnum[(int)e];
        }

        public static eFinanzAnalyseEmpfehlung Convert(string s)
        {
            return (eFinanzAnalyseEmpfehlung)FastStringEnumHelper.StringtoEnum(s, mTotalEnum);
        }
    }
}
