/*
 * Converts between ePflegegrad values and their display strings for the shared enum-converter
 * base. The text comes from FastStringEnumHelper, and parsing scans a fixed list of the six grades
 * for the one whose text matches.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Maps ePflegegrad to its display text ("keiner", "Grad 1" ... "Grad 5") and back.
    /// </summary>
    public sealed class PflegegradConverter : EnumConverterBase<ePflegegrad>
    {
        /// <summary>
        /// Only values in this list can be parsed back; any other value makes Convert(string)
        /// throw.
        /// </summary>
        private static readonly List<ePflegegrad> werte = new List<ePflegegrad> { ePflegegrad.keiner, ePflegegrad.PflegeGrad1, ePflegegrad.PflegeGrad2, ePflegegrad.PflegeGrad3, ePflegegrad.PflegeGrad4, ePflegegrad.PflegeGrad5 };

        public PflegegradConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            // The int is cast without a range check.
            return Convert((ePflegegrad)i);
        }

        public override ePflegegrad ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(ePflegegrad e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        public static ePflegegrad Convert(string s)
        {
            // The comparison is exact and case-sensitive, and the first matching grade is
            // returned.
            foreach (ePflegegrad e in werte)
            {
                if (Convert(e) == s)
                {
                    return e;
                }
            }
            // Any string with no match, null included, ends here.
            throw new Exception("Can not convert string to \"ePflegegrad\"!!");
        }
    }
}
