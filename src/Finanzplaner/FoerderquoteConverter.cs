/*
 * Converts eFoerderquote values to display texts and back through a static list that the static
 * constructor fills once with FastStringEnumHelper.stringValueOf of each value. Convert(enum)
 * reads that list at the value's number, and Convert(string) passes the text and the list to
 * FastStringEnumHelper.StringtoEnum and casts the result. Three properties offer different subsets
 * of the texts for selection lists.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class FoerderquoteConverter : EnumConverterBase<eFoerderquote>
    {
        #region Private Fields

        private static List<string> mwert = new List<string>();

        #endregion

        /// <summary>
        /// Enum.GetValues yields the values in ascending numeric order, so the lookup by number
        /// holds only while the values run from 0 without gaps. A number past the end of the list
        /// makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        static FoerderquoteConverter()
        {
            eFoerderquote[] wertArr = (eFoerderquote[])Enum.GetValues(typeof(eFoerderquote));

            for (int i = 0; i <= wertArr.GetUpperBound(0); i += 1)
            {
                mwert.Add(FastStringEnumHelper.stringValueOf(wertArr[i]));
            }
        }

        #region Konstruktoren

        public FoerderquoteConverter()
        {
        }

        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eFoerderquote)i);
        }

        public override eFoerderquote ConvertFromBase(string s)
        {
            return Convert(s);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Offers Nettoaufwand and Umwandlungsbetrag. EnumItemsRiester replaces Umwandlungsbetrag
        /// with Sparleistung, and EnumItems2 appends keine. Each read builds a new list.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eFoerderquote.Nettoaufwand),
                   Convert(eFoerderquote.Umwandlungsbetrag)};

                return list;
            }
        }

        public static List<string> EnumItemsRiester
        {
            get
            {
                List<string> list = new List<string>{Convert(eFoerderquote.Nettoaufwand),
                 Convert(eFoerderquote.Sparleistung)};

                return list;
            }
        }

        public static List<string> EnumItems2
        {
            get
            {
                List<string> list = new List<string>{Convert(eFoerderquote.Nettoaufwand),
                  Convert(eFoerderquote.Umwandlungsbetrag),
                  Convert(eFoerderquote.keine)};

                return list;
            }
        }

        #endregion

        #region Public Methods

        public static string Convert(eFoerderquote e)
        {
            return mwert[(int)e];
        }

        public static eFoerderquote Convert(string s)
        {
            return (eFoerderquote)FastStringEnumHelper.StringtoEnum(s, mwert);
        }

        #endregion
    }
}
