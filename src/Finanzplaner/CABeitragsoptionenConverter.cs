/*
 * Uses the same pattern as the multitool converter: a static list of display texts is built once
 * from Enum.GetValues. The list is indexed by the enum value, and StringtoEnum searches it for the
 * reverse direction.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the guarantee options of the cost-average calculator (eCABeitragsoptionen) to their display
    /// texts and back.
    /// </summary>
    public sealed class CABeitragsoptionenConverter : EnumConverterBase<eCABeitragsoptionen>
    {
        private static List<string> _items = new List<String>();

        static CABeitragsoptionenConverter()
        {
            eCABeitragsoptionen[] values = (eCABeitragsoptionen[])Enum.GetValues(typeof(eCABeitragsoptionen));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                _items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public CABeitragsoptionenConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eCABeitragsoptionen)i);
        }

        public override eCABeitragsoptionen ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItems
        {
            // Returns a copy, so callers can change the list without touching the shared _items
            // that the conversions index.
            get { return new List<string>(_items); }
        }

        public static string Convert(eCABeitragsoptionen e)
        {
            // A value whose number is not a valid index into _items throws
            // ArgumentOutOfRangeException.
            return _items[(int)e];
        }

        public static eCABeitragsoptionen Convert(string s)
        {
            int index = s.StringtoEnum(_items);
            return (eCABeitragsoptionen)index;
        }
    }
}
