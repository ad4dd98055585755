/*
 * Converts eZVKModell values to display texts and back through one static list. The static
 * constructor fills the list once in Enum.GetValues order, and ConvertFromBase routes through the
 * static Convert methods.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class ZVKModellConverter : EnumConverterBase<eZVKModell>
    {
        private static List<string> texte;
        static ZVKModellConverter()
        {
            texte = new List<string>();

            eZVKModell[] enums = (eZVKModell[])Enum.GetValues(typeof(eZVKModell));
            for (Int32 i = 0; i <= enums.GetUpperBound(0); i++)
            {
                texte.Add(FastStringEnumHelper.stringValueOf(enums[i]));
            }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eZVKModell) i);
        }

        public override eZVKModell ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItems
        {
            get
            {
                // Offers both models, Verteillmodell first, as a new list on each read.
                return new List<string>()
                                            {
                                                Convert(eZVKModell.Verteillmodell),
                                                Convert(eZVKModell.Aufzehrmodell)
                                            };
            }
        }

        public static string Convert(eZVKModell e)
        {
            // Position in texte equals the numeric value only while the values run 0, 1 without
            // gaps. Any other integer throws ArgumentOutOfRangeException.
            return texte[(Int32)e]; 
        }

        public static eZVKModell Convert(String s)
        {
            return (eZVKModell)FastStringEnumHelper.StringtoEnum(s, texte);
        }
    }
}
