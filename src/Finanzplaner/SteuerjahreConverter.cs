/*
 * Converts eSteuerjahre values to year texts and whole numbers, and back again. The static
 * constructor fills list once, from the member texts in Enum.GetValues order. Every later
 * conversion reads that list: enum to text looks up the enum's integer value as an index, and text
 * to enum resolves through FastStringEnumHelper. neuestesJahr caps the years passed to
 * ConvertFromInt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class SteuerjahreConverter : EnumConverterBase<eSteuerjahre>
    {
        /// <summary>
        /// Holds one text per enum member, in the order Enum.GetValues returns them, which is
        /// ascending by value.
        /// </summary>
        static private List<string> list = new List<string>();
        static private int neuestesJahr = 0;

        static SteuerjahreConverter()
        {
            var all = (eSteuerjahre[])Enum.GetValues(typeof(eSteuerjahre));
            // The list is filled before neuestesJahr is set, because ConvertToInt reads its text from this
            // list.
            for (int i = 0; i <= all.GetUpperBound(0); i++)
            {
                list.Add(FastStringEnumHelper.stringValueOf(all[i]));
            }

            // all[0] is the member with the lowest value, and its parsed text becomes the cap used
            // by ConvertFromInt.
            neuestesJahr = ConvertToInt(all[0]);
        }

        /// <summary>
        /// Reads the second text in list and converts it back, so the enum must have at least two
        /// members.
        /// </summary>
        public static eSteuerjahre LetztesJahr
        {
            get { return Convert(list[1]); }
        }

        /// <summary>
        /// Reads the first text in list, which is the same member that set neuestesJahr.
        /// </summary>
        public static eSteuerjahre AktuellesJahr 
        {
            get { return Convert(list[0]); } 
        }
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eSteuerjahre)i);
        }

        public override eSteuerjahre ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion



        /// <summary>
        /// This is a fixed literal list of twenty years, 2024 down to 2005, and it is not derived
        /// from list.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                return new List<string>()
                   {
                          "2024",
                        "2023",
                        "2022",
                        "2021",
                        "2020",
                        "2019",
                        "2018",
                        "2017",
                        "2016",
                        "2015",
                        "2014",
                        "2013",
                        "2012",
                        "2011",
                        "2010",
                        "2009",
                        "2008",
                        "2007",
                        "2006",
                        "2005"
                        };
            }
        }

        public static string Convert(eSteuerjahre e)
        {
            return list[(int)e];
        }

        public static eSteuerjahre Convert(string s)
        {
            return (eSteuerjahre)FastStringEnumHelper.StringtoEnum(s, list);
        }


        public static eSteuerjahre ConvertFromInt(int jahr)
        {
            // Later years are clamped and earlier ones are left alone; with a cap of 2024, an
            // input of 2030 is looked up as "2024".
            if (jahr > neuestesJahr)
                jahr = neuestesJahr;

            return (eSteuerjahre)FastStringEnumHelper.StringtoEnum(jahr.ToString(), list);
        }

        public static int ConvertToInt(eSteuerjahre e)
        {
            // int.Parse throws if a member's text is not a plain integer.
            return int.Parse(list[(int)e]);
        }

        /// <summary>
        /// A null value is replaced by 0, so the text "0" is resolved like any other text.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                value = 0;
            return Convert(value.ToString());
        }
    }
}
