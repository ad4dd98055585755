/*
 * Converts eZinsmethode values to display texts and back. The static constructor fills a list once
 * with FastStringEnumHelper.stringValueOf of each value, Convert(enum) reads the list at the
 * value's number, and Convert(string) passes the text and the list to
 * FastStringEnumHelper.StringtoEnum and casts the result.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class ZinsmethodeConverter : EnumConverterBase<eZinsmethode>
    {
        #region Private Fields

        private static List<string> mwert = new List<string>();

        #endregion

        static ZinsmethodeConverter()
        {
            // Values arrive in ascending numeric order, and the lookup by number depends on them
            // running from 0 without gaps.
            eZinsmethode[] wertArr = (eZinsmethode[])Enum.GetValues(typeof(eZinsmethode));

            for (int i = 0; i <= wertArr.GetUpperBound(0); i += 1)
            {
                mwert.Add(FastStringEnumHelper.stringValueOf(wertArr[i]));
            }
        }

        #region Konstruktoren

        public ZinsmethodeConverter()
        {
        }
        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eZinsmethode)i);
        }

        public override eZinsmethode ConvertFromBase(string s)
        {
            return Convert(s);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Offers four methods in a fixed order, starting with EU_3042_365, and builds a new list
        /// on each read.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eZinsmethode.EU_3042_365),
                    Convert(eZinsmethode.PAngV),
                    Convert(eZinsmethode.Braess), Convert(eZinsmethode.ISMA) };

                return list;
            }
        }
        #endregion

        #region Public Methods

        public static string Convert(eZinsmethode e)
        {
            return mwert[(int)e];
        }

        public static eZinsmethode Convert(string s)
        {
            return (eZinsmethode)FastStringEnumHelper.StringtoEnum(s, mwert);
        }
        #endregion
    }
}
