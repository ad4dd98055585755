/*
 * Maps eBeratungsverzicht values to display strings and back, using one static list of each
 * value's stringValueOf text built in the static constructor. The instance ConvertFromBase
 * overrides forward to the static Convert overloads, so callers through EnumConverterBase and
 * direct static callers share that list.
 */
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;
using System;
using System.Collections.Generic;

namespace Finanzplaner
{
    public sealed class BeratungsverzichtConverter : EnumConverterBase<eBeratungsverzicht>
    {
        private static List<string> values;

        static BeratungsverzichtConverter()
        {
            values = new List<string>();
            // Enum.GetValues yields values sorted by underlying value, so a list position equals
            // the numeric value only when the enum runs 0, 1, 2... without gaps.
            foreach(eBeratungsverzicht e in (eBeratungsverzicht[])Enum.GetValues(typeof(eBeratungsverzicht)))
            {
                values.Add(e.stringValueOf());
            }
        }

        public BeratungsverzichtConverter()
        {
        }

        public static new List<string> EnumItems
        {
            get { return new List<string>() { Convert(eBeratungsverzicht.jaMitDoku), Convert(eBeratungsverzicht.jaOhneDoku), Convert(eBeratungsverzicht.nein) }; }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eBeratungsverzicht)i);
        }

        public override eBeratungsverzicht ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eBeratungsverzicht e)
        {
            return values[(int)e];
        }

        public static eBeratungsverzicht Convert(string s)
        {
            return (eBeratungsverzicht)s.StringtoEnum(values);
        }
    }
}
