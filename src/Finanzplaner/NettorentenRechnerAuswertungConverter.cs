/*
 * Maps eNettorentenRechnerAuswertung values to display texts and back, for the EnumConverterBase
 * overrides and for static callers. The static constructor fills texte once. ConvertFromBase(int)
 * casts the integer and goes through Convert, so both paths share the same list and the same index
 * rule.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class NettorentenRechnerAuswertungConverter : EnumConverterBase<eNettorentenRechnerAuswertung>
    {
        private static List<string> texte;
        static NettorentenRechnerAuswertungConverter()
        {
            texte = new List<string>();
            // Adds one entry per value in Enum.GetValues order, which is ascending numeric order.
            eNettorentenRechnerAuswertung[] enums = (eNettorentenRechnerAuswertung[])Enum.GetValues(typeof(eNettorentenRechnerAuswertung));
            for (Int32 i = 0; i <= enums.GetUpperBound(0); i++)
            {
                texte.Add(FastStringEnumHelper.stringValueOf(enums[i]));
            }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eNettorentenRechnerAuswertung) i);
        }

        public override eNettorentenRechnerAuswertung ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItems
        {
            get
            {
                // Uses a fixed order of Monatswerte, Jahreswerte, Summe, built anew on each read.
                return new List<string>()
                                            {
                                                Convert(eNettorentenRechnerAuswertung.Monatswerte),
                                                Convert(eNettorentenRechnerAuswertung.Jahreswerte),
                                                Convert(eNettorentenRechnerAuswertung.Summe)
                                            };
            }
        }

        public static string Convert(eNettorentenRechnerAuswertung e)
        {
            // For an int outside 0 to Count-1, the list indexer throws ArgumentOutOfRangeException
            // rather than returning a default text.
            return texte[(Int32)e]; 
        }

        public static eNettorentenRechnerAuswertung Convert(String s)
        {
            return (eNettorentenRechnerAuswertung)FastStringEnumHelper.StringtoEnum(s, texte);
        }
    }
}
