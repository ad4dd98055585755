/*
 * Converts eOptionSteuervorteilAEG values to display texts and back through a static list that the
 * static constructor fills once with FastStringEnumHelper.stringValueOf of each value.
 * Convert(enum) reads that list at the value's number, and Convert(string) checks one fixed text
 * before handing the rest to FastStringEnumHelper.StringtoEnum. Three properties offer different
 * option sets, and Convert2Text gives a separate output text for Nein.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class
     OptionSteuervorteilConverter : EnumConverterBase<eOptionSteuervorteilAEG>
    {
        #region Private Fields

        private static List<string> mwert = new List<string>();

        #endregion

        /// <summary>
        /// Enum.GetValues returns ascending numeric order, so the lookup by number holds only while
        /// the values run from 0 without gaps.
        /// </summary>
        static OptionSteuervorteilConverter()
        {
            eOptionSteuervorteilAEG[] wertArr = (eOptionSteuervorteilAEG[])Enum.GetValues(typeof(eOptionSteuervorteilAEG));

            for (int i = 0; i <= wertArr.GetUpperBound(0); i += 1)
            {
                mwert.Add(FastStringEnumHelper.stringValueOf(wertArr[i]));
            }
        }

        #region Konstruktoren

        public OptionSteuervorteilConverter()
        {
        }
        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eOptionSteuervorteilAEG)i);
        }

        public override eOptionSteuervorteilAEG ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// EnumItems and EnumItemsBEG differ only in the middle entry: the first offers
        /// AlsVergleichZumAltenRecht2004, the second AlsVergleichZumAltenRecht2010. Each read
        /// builds a new list.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eOptionSteuervorteilAEG.Nein),
         Convert(eOptionSteuervorteilAEG.AlsVergleichZumAltenRecht2004),
         Convert(eOptionSteuervorteilAEG.AlsVergleichZumErstenVertragsjahr)};

                return list;
            }
        }

        public static List<string> EnumItemsBEG
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eOptionSteuervorteilAEG.Nein),
         Convert(eOptionSteuervorteilAEG.AlsVergleichZumAltenRecht2010),
         Convert(eOptionSteuervorteilAEG.AlsVergleichZumErstenVertragsjahr)};

                return list;
            }
        }

        /// <summary>
        /// Offers only the two options Nein and Ja.
        /// </summary>
        public static List<string> EnumItemsSoli
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eOptionSteuervorteilAEG.Nein),
         Convert(eOptionSteuervorteilAEG.Ja)
         };

                return list;
            }
        }
        #endregion

        #region Public Methods

        public static string Convert(eOptionSteuervorteilAEG e)
        {
            return mwert[(int)e];
        }

        /// <summary>
        /// This text is matched before the list lookup, so it yields
        /// AlsVergleichZumErstenVertragsjahr whatever stringValueOf produced for that value.
        /// </summary>
        public static eOptionSteuervorteilAEG Convert(string s)
        {
            if (s == "als Vergleich ab erstem Vertragsjahr")
            {
                return eOptionSteuervorteilAEG.AlsVergleichZumErstenVertragsjahr;
            }
            else
            {
                return (eOptionSteuervorteilAEG)FastStringEnumHelper.StringtoEnum(s, mwert);
            }
        }
        /// <summary>
        /// Returns "nicht berücksichtigt" for Nein and the same text as Convert for every other
        /// value. This text is not one of the cases Convert(string) checks before its list lookup.
        /// </summary>
        public static string Convert2Text(eOptionSteuervorteilAEG e)
        {
            if (e == eOptionSteuervorteilAEG.Nein)
            {
                return "nicht berücksichtigt";
            }
            else
            {
                return Convert(e);
            }
        }
        #endregion
    }
}
