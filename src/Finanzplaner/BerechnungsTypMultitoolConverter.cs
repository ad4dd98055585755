/*
 * Keeps the display texts of eBerechnungsTypMultitool in a static list that is built once.
 * Converting a value is a list lookup, and converting a text goes through StringtoEnum over the
 * same list, so the list index stands for the enum value.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the calculation types of the savings multitool (eBerechnungsTypMultitool) to their
    /// display texts and back, as the old case files store them.
    /// </summary>
    public sealed class BerechnungsTypMultitoolConverter : EnumConverterBase<eBerechnungsTypMultitool>
    {
        private static List<string> _items = new List<String>();

        static BerechnungsTypMultitoolConverter()
        {
            // Enum.GetValues returns the values sorted by their numbers, so _items[i] holds the
            // text of the value numbered i, as long as the numbers run 0, 1, 2 ... without gaps.
            eBerechnungsTypMultitool[] values = (eBerechnungsTypMultitool[])Enum.GetValues(typeof(eBerechnungsTypMultitool));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                _items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eBerechnungsTypMultitool)i);
        }

        public override eBerechnungsTypMultitool ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eBerechnungsTypMultitool e)
        {
            return _items[(int)e];
        }

        public static eBerechnungsTypMultitool Convert(string s)
        {
            int index = s.StringtoEnum(_items);
            return (eBerechnungsTypMultitool)index;
        }
    }
}
