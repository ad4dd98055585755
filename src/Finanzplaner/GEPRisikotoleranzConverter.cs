/*
 * Converts eGEPRisikotoleranz values to and from strings. The static constructor fills a shared
 * list once with the string value of every enum member, in Enum.GetValues order. Convert(e)
 * indexes that list by the enum's integer value, so member values must match list positions. The
 * instance overrides only forward to the static methods for EnumConverterBase callers.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace Finanzplaner
{
    public sealed class GEPRisikotoleranzConverter : EnumConverterBase<eGEPRisikotoleranz>
    {
        static List<string> list = new List<string>();

        static GEPRisikotoleranzConverter()
        {
            var v = Enum.GetValues(typeof(eGEPRisikotoleranz));
            for (int i = 0; i <= v.GetUpperBound(0); i++)
                list.Add(FastStringEnumHelper.stringValueOf((Enum)v.GetValue(i)));
        }

        public GEPRisikotoleranzConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eGEPRisikotoleranz)i);
        }

        public override eGEPRisikotoleranz ConvertFromBase(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// Builds a new list on every read, holding the eight named members in declaration order,
        /// instead of handing out the shared list.
        /// </summary>
        public static List<string> EnumItems => new List<string>() {
          Convert(eGEPRisikotoleranz.keineAngabe),
          Convert(eGEPRisikotoleranz.Risikoklasse1),
          Convert(eGEPRisikotoleranz.Risikoklasse2),
          Convert(eGEPRisikotoleranz.Risikoklasse3),
          Convert(eGEPRisikotoleranz.Risikoklasse4),
          Convert(eGEPRisikotoleranz.Risikoklasse5),
          Convert(eGEPRisikotoleranz.Risikoklasse6),
          Convert(eGEPRisikotoleranz.Risikoklasse7)        };


        /// <summary>
        /// An integer with no matching list position throws ArgumentOutOfRangeException.
        /// </summary>
        public static string Convert(eGEPRisikotoleranz e) =>  list[(int)e];

        public static eGEPRisikotoleranz Convert(string s) =>  (eGEPRisikotoleranz)FastStringEnumHelper.StringtoEnum(s, list);
    }
}
