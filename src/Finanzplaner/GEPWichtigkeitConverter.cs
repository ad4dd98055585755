/*
 * Turns eGEPWichtigkeit levels into display texts and back, using one static list that the static
 * constructor fills before any member is reached.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class GEPWichtigkeitConverter : EnumConverterBase<eGEPWichtigkeit>
    {
        private static List<string> texte;
        static GEPWichtigkeitConverter()
        {
            texte = new List<string>();

            // GetValues sorts by numeric value, so texte[n] is the text of the value n when the
            // values run 0, 1, 2 without gaps.
            eGEPWichtigkeit[] enums = (eGEPWichtigkeit[])Enum.GetValues(typeof(eGEPWichtigkeit));
            for (Int32 i = 0; i <= enums.GetUpperBound(0); i++)
            {
                texte.Add(FastStringEnumHelper.stringValueOf(enums[i]));
            }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eGEPWichtigkeit) i);
        }

        public override eGEPWichtigkeit ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItems
        {
            get
            {
                // Ordered from wenigerWichtig to sehrWichtig: three entries in a fresh list on
                // each read.
                return new List<string>()
                                            {
                                                Convert(eGEPWichtigkeit.wenigerWichtig),
                                                Convert(eGEPWichtigkeit.Wichtig),
                                                Convert(eGEPWichtigkeit.sehrWichtig)
                                            };
            }
        }

        public static string Convert(eGEPWichtigkeit e)
        {
            return texte[(Int32)e];
        }

        /// <summary>
        /// Passes texte to the helper, so string-to-enum works against the same texts the forward
        /// direction produces.
        /// </summary>
        public static eGEPWichtigkeit Convert(String s)
        {
            return (eGEPWichtigkeit)FastStringEnumHelper.StringtoEnum(s, texte);
        }
    }
}
