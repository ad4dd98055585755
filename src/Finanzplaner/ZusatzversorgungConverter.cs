/*
 * Converts eZusatzversorgung values to display texts and back through a static list that the
 * static constructor fills once with FastStringEnumHelper.stringValueOf of each value.
 * Convert(enum) reads the list at the value's number. Convert(string) first narrows double spaces
 * in the input and then passes it, with the list, to FastStringEnumHelper.StringtoEnum.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class ZusatzversorgungConverter : EnumConverterBase<eZusatzversorgung>
    {
        #region Private Fields

        private static List<string> mwert = new List<string>();

        #endregion

        static ZusatzversorgungConverter()
        {
            // Enum.GetValues returns ascending numeric order, so the lookup by number holds only
            // while the values run from 0 without gaps.
            eZusatzversorgung[] wertArr = (eZusatzversorgung[])Enum.GetValues(typeof(eZusatzversorgung));

            for (int i = 0; i <= wertArr.GetUpperBound(0); i += 1)
            {
                mwert.Add(FastStringEnumHelper.stringValueOf(wertArr[i]));
            }
        }

        #region Konstruktoren

        public ZusatzversorgungConverter()
        {
        }

        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eZusatzversorgung)i);
        }

        public override eZusatzversorgung ConvertFromBase(string s)
        {
            return Convert(s);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Lists 15 options, with keine first and selbstDefiniert last, and builds a new list on
        /// each read.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eZusatzversorgung.keine),
                    Convert(eZusatzversorgung.VBLWest),
                    Convert(eZusatzversorgung.VBLOst),
                    Convert(eZusatzversorgung.BVK_deutscher_Buehnen),
                    Convert(eZusatzversorgung.BVK_BayerischeVersorgungskammer),
                    Convert(eZusatzversorgung.BVK_BayerischeVersorgungskammerII),
                    Convert(eZusatzversorgung.EV_Zusatzversorgungskasse),
                    Convert(eZusatzversorgung.SOKA_BAU),
                    Convert(eZusatzversorgung.ZVK_BadenWuertenBerg),
                    Convert(eZusatzversorgung.ZVK_Darmstadt),
                    Convert(eZusatzversorgung.KVK_KurhessenWaldeck),
                    Convert(eZusatzversorgung.KZVK_Baden),
                    Convert(eZusatzversorgung.ZVK_Thueringen),
                    Convert(eZusatzversorgung.ZVK_Wiesbaden),
                    Convert(eZusatzversorgung.selbstDefiniert)
                    };
                return list;
            }
        }
        #endregion

        #region Public Methods

        public static string Convert(eZusatzversorgung e)
        {
            return mwert[(int)e];
        }

        public static eZusatzversorgung Convert(string s)
        {
            // A null argument throws NullReferenceException here, before the lookup is reached.
            if (s.Contains("  "))
            {
                // Replace works in one pass over non-overlapping pairs, so each pair of spaces
                // becomes one space. Three spaces in "a   b" therefore become two, giving "a  b",
                // and not one.
                s = s.Replace("  ", " ");
            }

            return (eZusatzversorgung)FastStringEnumHelper.StringtoEnum(s, mwert);
        }

        #endregion
    }
}
