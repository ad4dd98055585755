/*
 * Translates eGEPSumme amount brackets to display texts and back. The static constructor builds
 * one text list in Enum.GetValues order. Convert(eGEPSumme) indexes that list by numeric value,
 * and Convert(string) hands the same list to FastStringEnumHelper, so both directions use the same
 * texts.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class GEPSummeConverter : EnumConverterBase<eGEPSumme>
    {
        private static List<string> texte;
        static GEPSummeConverter()
        {
            texte = new List<string>();

            eGEPSumme[] enums = (eGEPSumme[])Enum.GetValues(typeof(eGEPSumme));
            for (Int32 i = 0; i <= enums.GetUpperBound(0); i++)
            {
                texte.Add(FastStringEnumHelper.stringValueOf(enums[i]));
            }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eGEPSumme) i);
        }

        public override eGEPSumme ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItems
        {
            get
            {
                // Returns a new list on every read, so callers may change it without touching
                // texte. The five brackets appear from keine upward.
                return new List<string>()
                                            {
                                                Convert(eGEPSumme.keine),
                                                Convert(eGEPSumme.weniger10000),
                                                Convert(eGEPSumme.zwischen10000und25000),
                                                Convert(eGEPSumme.zwischen25000und50000),
                                                Convert(eGEPSumme.mehrals50000)
                                            };
            }
        }

        public static string Convert(eGEPSumme e)
        {
            // A value outside the list, such as an integer cast in ConvertFromBase, throws
            // ArgumentOutOfRangeException.
            return texte[(Int32)e];
        }

        public static eGEPSumme Convert(String s)
        {
            return (eGEPSumme)FastStringEnumHelper.StringtoEnum(s, texte);
        }
    }
}
