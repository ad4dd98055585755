/*
 * Converts eOptimierungsvorgabe values to display texts and back. The static constructor fills a
 * list once with FastStringEnumHelper.stringValueOf of each value, Convert(enum) reads that list
 * at the value's number, and Convert(string) passes the text and the list to
 * FastStringEnumHelper.StringtoEnum and casts the result.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class
     OptimierungsvorgabeConverter : EnumConverterBase<eOptimierungsvorgabe>
    {
        #region Private Fields

        private static List<string> mwert = new List<string>();

        #endregion

        /// <summary>
        /// Values arrive in ascending numeric order, and the lookup by number depends on them
        /// running from 0 without gaps.
        /// </summary>
        static OptimierungsvorgabeConverter()
        {
            eOptimierungsvorgabe[] wertArr = (eOptimierungsvorgabe[])Enum.GetValues(typeof(eOptimierungsvorgabe));

            for (int i = 0; i <= wertArr.GetUpperBound(0); i += 1)
            {
                mwert.Add(FastStringEnumHelper.stringValueOf(wertArr[i]));
            }
        }

        #region Konstruktoren

        public OptimierungsvorgabeConverter()
        {
        }
        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eOptimierungsvorgabe)i);
        }

        public override eOptimierungsvorgabe ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Luecke, NettoBeitrag and BruttoBeitrag in a fixed order, built anew on each read.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eOptimierungsvorgabe.Luecke),
         Convert(eOptimierungsvorgabe.NettoBeitrag),
         Convert(eOptimierungsvorgabe.BruttoBeitrag)};

                return list;
            }
        }
        #endregion

        #region Public Methods

        public static string Convert(eOptimierungsvorgabe e)
        {
            return mwert[(int)e];
        }

        public static eOptimierungsvorgabe Convert(string s)
        {
            return (eOptimierungsvorgabe)FastStringEnumHelper.StringtoEnum(s, mwert);
        }
        #endregion
    }
}
