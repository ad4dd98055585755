/*
 * Maps each eAbschluss value to a display text and back, either through the EnumConverterBase
 * overrides or through the static Convert methods. The static constructor fills one shared text
 * list in the order Enum.GetValues returns, and both directions read that same list.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class AbschulssConverter : EnumConverterBase<eAbschluss>
    {
        private static List<string> texte;
        /// <summary>
        /// Runs once before any static member is used, so texte is already filled when Convert
        /// indexes it.
        /// </summary>
        static AbschulssConverter()
        {
            texte = new List<string>();

            eAbschluss[] enums = (eAbschluss[])Enum.GetValues(typeof(eAbschluss));
            for (Int32 i = 0; i <= enums.GetUpperBound(0); i++)
            {
                texte.Add(FastStringEnumHelper.stringValueOf(enums[i]));
            }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eAbschluss) i);
        }

        public override eAbschluss ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItems
        {
            get
            {
                return new List<string>()
                                            {
                                                Convert(eAbschluss.ja),
                                                Convert(eAbschluss.nein),
                                                Convert(eAbschluss.offen)
                                            };
            }
        }

        public static string Convert(eAbschluss e)
        {
            // List position equals the numeric value only while the enum's values run 0, 1, 2
            // without gaps. A value outside the list throws ArgumentOutOfRangeException.
            return texte[(Int32)e];
        }

        public static eAbschluss Convert(String s)
        {
            return (eAbschluss)FastStringEnumHelper.StringtoEnum(s, texte);
        }
    }
}
