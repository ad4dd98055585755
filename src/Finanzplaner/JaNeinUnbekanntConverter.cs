/*
 * Converts the yes/no/unknown enum to and from display strings and supplies ready-made item lists
 * in several orders for selection controls. The static constructor fills one string per enum
 * value. Both conversion directions look up that same list, so a string produced by Convert maps
 * back to the value it came from.
 */
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;
using System.Collections.Generic;

namespace Finanzplaner
{
    public sealed class JaNeinUnbekanntConverter : EnumConverterBase<eJaNeinUnbekannt>
    {
        /// <summary>
        /// A value's position in this list is its numeric value, because GetValues returns values
        /// in ascending numeric order. Convert(e) depends on the values running 0, 1, 2 … without
        /// gaps.
        /// </summary>
        private static List<string> _EnumValues;

        static JaNeinUnbekanntConverter()
        {
            _EnumValues = new List<string>();
            foreach (eJaNeinUnbekannt value in System.Enum.GetValues(typeof(eJaNeinUnbekannt)))
            {
                string xml = value.stringValueOf();
                _EnumValues.Add(xml);
            }
        }
        public JaNeinUnbekanntConverter()
        {
        }

        /// <summary>
        /// Each of these getters builds a new list on every read, so callers may modify it. The
        /// order of the Convert calls is the order the items appear in.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                return new List<string>()
                {
                    Convert(eJaNeinUnbekannt.unbekannt),
                    Convert(eJaNeinUnbekannt.Ja),
                    Convert(eJaNeinUnbekannt.Nein)
                };
            }
        }
        public static List<string> EnumItemsUnbekanntNeinJa
        {
            get
            {
                return new List<string>()
                {
                    Convert(eJaNeinUnbekannt.unbekannt),
                    Convert(eJaNeinUnbekannt.Nein),
                    Convert(eJaNeinUnbekannt.Ja)
                };
            }
        }
        public static List<string> EnumItemsKaNeinJa
        {
            get
            {
                return new List<string>()
                {
                    Convert(eJaNeinUnbekannt.keineAngabe),
                    Convert(eJaNeinUnbekannt.Nein),
                    Convert(eJaNeinUnbekannt.Ja)
                };
            }
        }
        public static List<string> EnumItems2
        {
            get
            {
                return new List<string>()
                {
                    Convert(eJaNeinUnbekannt.keineAngabe),
                    Convert(eJaNeinUnbekannt.Ja),
                    Convert(eJaNeinUnbekannt.Nein)
                };
            }
        }
        public static List<string> EnumItemskAAbNeinJa
        {
            get
            {
                return new List<string>()
                {
                    Convert(eJaNeinUnbekannt.keineAngabeAbkuerzung),
                    Convert(eJaNeinUnbekannt.Ja),
                    Convert(eJaNeinUnbekannt.Nein)
                };
            }
        }
        public static List<string> EnumItemsU
        {
            get
            {
                return new List<string>()
                {
                    Convert(eJaNeinUnbekannt.keineAngabe),
                    Convert(eJaNeinUnbekannt.Ja),
                    Convert(eJaNeinUnbekannt.Nein)
                };
            }
        }
        /// <summary>
        /// The int is cast straight to the enum and used as a list index, so a number outside 0 to
        /// count−1 makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eJaNeinUnbekannt)i);
        }
        public override eJaNeinUnbekannt ConvertFromBase(string s)
        {
            return Convert(s);
        }
        public static string Convert(eJaNeinUnbekannt e)
        {
            return _EnumValues[(int)e];
        }
        /// <summary>
        /// Before the list lookup, "true" and "false" map to Ja and Nein, and both "-" and
        /// "undefiniert" map to keineAngabe. This lets boolean-style and placeholder strings be
        /// read as well.
        /// </summary>
        public static eJaNeinUnbekannt Convert(string s)
        {
            if (s == "false")
            {
                return eJaNeinUnbekannt.Nein;
            }
            if (s == "true")
            {
                return eJaNeinUnbekannt.Ja;
            }
            if (s == "-")
            {
                return eJaNeinUnbekannt.keineAngabe;
            }
            if (s == "undefiniert")
            {
                return eJaNeinUnbekannt.keineAngabe;
            }

            return (eJaNeinUnbekannt)FastStringEnumHelper.StringtoEnum(s, _EnumValues);
        }

        /// <summary>
        /// Only Ja gives true; unbekannt, keineAngabe and every other value give false.
        /// </summary>
        public static bool ConvertToBool(eJaNeinUnbekannt s)
        {
            return s == eJaNeinUnbekannt.Ja;
        }
    }
}
