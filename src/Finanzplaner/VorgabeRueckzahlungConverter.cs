/*
 * Converts eVorgabeRückzahlung values to display texts and back through a static list that the
 * static constructor fills once with FastStringEnumHelper.stringValueOf of each value.
 * Convert(enum) reads the list at the value's number. Convert(string) maps two fixed phrases
 * directly and passes any other text, with the list, to FastStringEnumHelper.StringtoEnum. Three
 * properties supply option sets for different screens.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class
     VorgabeRückzahlungConverter : EnumConverterBase<eVorgabeRückzahlung>
    {
        #region Private Fields

        private static List<string> mwert = new List<string>();

        #endregion

        static VorgabeRückzahlungConverter()
        {
            // Enum.GetValues returns ascending numeric order, so entry k belongs to the k-th
            // smallest value. The lookup by number holds only while the values run from 0 without
            // gaps.
            eVorgabeRückzahlung[] wertArr = (eVorgabeRückzahlung[])Enum.GetValues(typeof(eVorgabeRückzahlung));

            for (int i = 0; i <= wertArr.GetUpperBound(0); i += 1)
            {
                mwert.Add(FastStringEnumHelper.stringValueOf(wertArr[i]));
            }
        }

        #region Konstruktoren

        public VorgabeRückzahlungConverter()
        {
        }
        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eVorgabeRückzahlung)i);
        }

        public override eVorgabeRückzahlung ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// EnumItems and EnumItemsDarlehen hold the same six options in the same order.
        /// EnumItemsOnline keeps only annuitätische, feste and endfällige Tilgung. Each read builds
        /// a new list.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eVorgabeRückzahlung.AnfaenglicheTilgung),
 Convert(eVorgabeRückzahlung.AnnuitaetischeTilgung),
 Convert(eVorgabeRückzahlung.FesteTilgung),
 Convert(eVorgabeRückzahlung.EndfaelligeTilgung),
 Convert(eVorgabeRückzahlung.GewuenschteLaufzeit), Convert(eVorgabeRückzahlung.Darlehen)};

                return list;
            }
        }

        public static List<string> EnumItemsOnline
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eVorgabeRückzahlung.AnnuitaetischeTilgung),
                    Convert(eVorgabeRückzahlung.FesteTilgung),
                    Convert(eVorgabeRückzahlung.EndfaelligeTilgung)};

                return list;
            }
        }

        public static List<string> EnumItemsDarlehen
        {
            get
            {
                List<string> list =
                    new List<string>{Convert(eVorgabeRückzahlung.AnfaenglicheTilgung),
                    Convert(eVorgabeRückzahlung.AnnuitaetischeTilgung),
                    Convert(eVorgabeRückzahlung.FesteTilgung),
                    Convert(eVorgabeRückzahlung.EndfaelligeTilgung),
                    Convert(eVorgabeRückzahlung.GewuenschteLaufzeit), Convert(eVorgabeRückzahlung.Darlehen)
                };

                return list;
            }
        }
        #endregion

        #region Public Methods

        public static string Convert(eVorgabeRückzahlung e)
        {
            return mwert[(int)e];
        }

        public static eVorgabeRückzahlung Convert(string s)
        {
            // "gewünschte Rate" and "gewünschte Tilgung in €" are matched before the list lookup
            // and yield AnnuitaetischeTilgung and FesteTilgung, whatever stringValueOf produces
            // for those values.
            if (s == "gewünschte Rate")
            {
                return eVorgabeRückzahlung.AnnuitaetischeTilgung;
            }
            else if (s == "gewünschte Tilgung in €")
            {
                return eVorgabeRückzahlung.FesteTilgung;
            }
            else
            {
                return (eVorgabeRückzahlung)FastStringEnumHelper.StringtoEnum(s, mwert);
            }
        }
        #endregion
    }
}
