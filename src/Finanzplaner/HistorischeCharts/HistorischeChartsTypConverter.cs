/*
 * Translates eTyp values to strings and back. A static constructor fills one list with a string
 * per enum value, in the order Enum.GetValues returns them. Both Convert overloads and the
 * base-class overrides read that shared list.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.SharedEnums;
using Finanzplaner.Allgemein;

namespace Finanzplaner.HistorischeCharts
{
    public sealed class HistorischeChartsTypConverter : EnumConverterBase<eTyp>
    {
        private static List<String> EnumResourcen = new List<String>();

        static HistorischeChartsTypConverter()
        {
            Array ValuesArray = System.Enum.GetValues(typeof(eTyp));

            for (int x = 0; x <= ValuesArray.GetUpperBound(0); x++)
            {
                EnumResourcen.Add(FastStringEnumHelper.stringValueOf((System.Enum)ValuesArray.GetValue(x)));
            }
        }

        #region Methoden
        public static List<String> EnumItems
        {
            get
            {
                // Builds a new list on every read, covering only these three eTyp members, in this
                // order.
                return new List<String>() { Convert(eTyp.Einmalanlage), Convert(eTyp.Sparplan), Convert(eTyp.Auszahlplan) };
            }
        }
        public static String Convert(eTyp e)
        {
            // The list position stands in for the enum value, so this holds only while eTyp's
            // values run 0, 1, 2 without gaps.
            return EnumResourcen[(int)e];
        }

        public static eTyp Convert(String s)
        {
            return (eTyp)FastStringEnumHelper.StringtoEnum(s, EnumResourcen);
        }

        public override eTyp ConvertFromBase(String s)
        {
            return HistorischeChartsTypConverter.Convert(s);
        }

        public override String ConvertFromBase(int i)
        {
            return HistorischeChartsTypConverter.Convert((eTyp)i);
        }
        #endregion
    }
}
