/*
 * Builds the display texts of all eSparzielfinanzierung values once for the type and converts in
 * both directions. A value becomes text by indexing that list, and text becomes a value through
 * the list position that StringtoEnum finds; the instance overrides forward to the static Convert
 * methods.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the goals of the savings-goal calculator (eSparzielfinanzierung) to their display
    /// texts and back.
    /// </summary>
    public sealed class SparzielfinanzierungConverter : EnumConverterBase<eSparzielfinanzierung>
    {
        /// <summary>
        /// Filled in Enum.GetValues order, and Convert(e) uses (int)e as the index, so this holds
        /// only while the values run 0, 1, 2 … without gaps.
        /// </summary>
        private static List<string> _items = new List<String>();

        static SparzielfinanzierungConverter()
        {
            eSparzielfinanzierung[] values = (eSparzielfinanzierung[])Enum.GetValues(typeof(eSparzielfinanzierung));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                _items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public SparzielfinanzierungConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eSparzielfinanzierung)i);
        }

        public override eSparzielfinanzierung ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItems
        {
            // Returns a new list on each call, so callers can change it without touching the
            // shared one.
            get { return new List<string>(_items); }
        }

        public static string Convert(eSparzielfinanzierung e)
        {
            return _items[(int)e];
        }

        public static eSparzielfinanzierung Convert(string s)
        {
            int index = s.StringtoEnum(_items);
            return (eSparzielfinanzierung)index;
        }
    }
}
