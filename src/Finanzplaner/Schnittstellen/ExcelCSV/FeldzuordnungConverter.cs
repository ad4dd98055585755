/*
 * Converts eFeldzuordnung values to and from display strings. The static constructor builds the
 * list once, in the order Enum.GetValues returns. Convert(eFeldzuordnung) indexes that list by the
 * enum's integer value, so the values must run 0, 1, 2 and so on without gaps. The instance
 * overrides forward to the static methods.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Schnittstellen.ExcelCSV
{
    public sealed class FeldzuordnungConverter : EnumConverterBase<eFeldzuordnung>
    {
        private static List<string> _liste;

        static FeldzuordnungConverter()
        {
            _liste = new List<string>();

            var enumArray = (eFeldzuordnung[])Enum.GetValues(typeof(eFeldzuordnung));

            for (int i = 0; i <= enumArray.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enumArray[i]));
            }
        }

        public FeldzuordnungConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eFeldzuordnung)i);
        }

        public override eFeldzuordnung ConvertFromBase(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// Returns the shared list itself, so a caller that modifies it changes every later
        /// conversion.
        /// </summary>
        public static List<string> EnumItems
        {
            get { return _liste; }
        }

        public static string Convert(eFeldzuordnung e)
        {
            return _liste[(int)e];
        }

        public static eFeldzuordnung Convert(string s)
        {
            return (eFeldzuordnung)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
