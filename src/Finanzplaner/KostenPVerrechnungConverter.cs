/*
 * Converts eKostenPVerrechnung values to and from strings through a static list that the static
 * constructor fills once, in Enum.GetValues order. Convert(e) reads list[(int)e], so enum values
 * must match list positions.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner;

namespace Finanzplaner
{
    public sealed class KostenPVerrechnungConverter : EnumConverterBase<eKostenPVerrechnung>
    {
        static List<string> list = new List<string>();

        static KostenPVerrechnungConverter()
        {
            var v = Enum.GetValues(typeof(eKostenPVerrechnung));
            for (int i = 0; i <= v.GetUpperBound(0); i++)
                list.Add(FastStringEnumHelper.stringValueOf((Enum)v.GetValue(i)));
        }

        public KostenPVerrechnungConverter()
        {
        }

        /// <summary>
        /// The integer is cast without a range check, so a value with no list position throws when
        /// the list is indexed.
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eKostenPVerrechnung)i);
        }

        public override eKostenPVerrechnung ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eKostenPVerrechnung e) =>  list[(int)e];

        public static eKostenPVerrechnung Convert(string s) => (eKostenPVerrechnung)FastStringEnumHelper.StringtoEnum(s, list);

        /// <summary>
        /// Offers only EnthaltenIn and AnteilVon, in that order, as a fresh list on each read.
        /// </summary>
        public static List<string> EnumItems => new List<string>() {
          Convert(eKostenPVerrechnung.EnthaltenIn),
          Convert(eKostenPVerrechnung.AnteilVon)
        };
    }
}
