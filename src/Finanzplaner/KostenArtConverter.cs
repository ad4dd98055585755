/*
 * Builds the cost kinds' display texts once in the static constructor, in Enum.GetValues order,
 * then converts enum to text by indexing that list and text back to enum through
 * FastStringEnumHelper.StringtoEnum over the same list.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner;

namespace Finanzplaner
{
    /// <summary>
    /// Texts of the cost kinds, indexed by the enum's integer value, as the cost calculator's
    /// drop-downs show them.
    /// </summary>
    public sealed class KostenArtConverter : EnumConverterBase<eKostenArt>
    {
        static List<string> list = new List<string>();

        static KostenArtConverter()
        {
            var v = Enum.GetValues(typeof(eKostenArt));
            for (int i = 0; i <= v.GetUpperBound(0); i++)
                list.Add(FastStringEnumHelper.stringValueOf((Enum)v.GetValue(i)));
        }

        public KostenArtConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eKostenArt)i);
        }

        public override eKostenArt ConvertFromBase(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// Indexes by the integer value, so each member's value must equal its position in the
        /// GetValues array; a value outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public static string Convert(eKostenArt e) =>  list[(int)e];

        public static eKostenArt Convert(string s) => (eKostenArt)FastStringEnumHelper.StringtoEnum(s, list);
    }
}
