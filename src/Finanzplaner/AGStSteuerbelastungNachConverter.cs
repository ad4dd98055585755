/*
 * Converts eAGStSteuerbelastungNach values to display texts and back through a static list that
 * the static constructor fills once with FastStringEnumHelper.stringValueOf of each value.
 * Convert(enum) reads that list at the value's number. Convert(string) first checks two fixed
 * texts and otherwise passes the text and the list to FastStringEnumHelper.StringtoEnum, then
 * casts the result.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class
     AGStSteuerbelastungNachConverter : EnumConverterBase<eAGStSteuerbelastungNach>
    {
        #region Private Fields

        private static List<string> mwert = new List<string>();

        #endregion

        /// <summary>
        /// Enum.GetValues returns the values in ascending numeric order, so entry k of mwert
        /// belongs to the k-th smallest value. Convert(enum) depends on the values running 0, 1, 2
        /// and so on without gaps.
        /// </summary>
        static AGStSteuerbelastungNachConverter()
        {
            eAGStSteuerbelastungNach[] wertArr = (eAGStSteuerbelastungNach[])Enum.GetValues(typeof(eAGStSteuerbelastungNach));

            for (int i = 0; i <= wertArr.GetUpperBound(0); i += 1)
            {
                mwert.Add(FastStringEnumHelper.stringValueOf(wertArr[i]));
            }
        }

        #region Konstruktoren

        public AGStSteuerbelastungNachConverter()
        {
        }

        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eAGStSteuerbelastungNach)i);
        }

        public override eAGStSteuerbelastungNach ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eAGStSteuerbelastungNach e)
        {
            return mwert[(int)e];
        }

        /// <summary>
        /// These two texts are matched before the list lookup, so they map to their values whatever
        /// stringValueOf yields for them.
        /// </summary>
        public static eAGStSteuerbelastungNach Convert(string s)
        {
            if (s == "Eingabe Steuersatz")
            {
                return eAGStSteuerbelastungNach.EingabeSteuersatz;
            }
            else if (s == "Eingabe Steuersatz (berechne zvE)")
            {
                return eAGStSteuerbelastungNach.EingabeSteuersatz_zvE_Berechnet;
            }
            else
            {
                return (eAGStSteuerbelastungNach)FastStringEnumHelper.StringtoEnum(s, mwert);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The order here is fixed by hand and not taken from the enum. Each read builds a new
        /// list.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eAGStSteuerbelastungNach.ZuVerstEinkommen),
        Convert(eAGStSteuerbelastungNach.EingabeSteuersatz_zvE_Berechnet),
        Convert(eAGStSteuerbelastungNach.EingabeSteuersatz)};

                return list;
            }
        }

        #endregion
    }
}
