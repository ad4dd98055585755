/*
 * Converts eVWLUmschichtung values to display texts and back through a static list that Initialize
 * fills from FastStringEnumHelper.stringValueOf. Convert(enum) reads the list at the value's
 * number, and Convert(string) maps "Ja" directly before handing other texts to
 * FastStringEnumHelper.StringtoEnum. The options EnumItems offers depend on the program version
 * read from Registrierung.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class VWLUmschichtungConverter : EnumConverterBase<eVWLUmschichtung>
    {
        #region Private Fields

        private static List<string> mwert = new List<string>();

        #endregion

        /// <summary>
        /// Runs once before the first use of the type, so the list is filled before any Convert
        /// call.
        /// </summary>
        static VWLUmschichtungConverter()
        {
            Initialize();
        }

        #region Konstruktoren

        public VWLUmschichtungConverter()
        {
        }
        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eVWLUmschichtung)i);
        }

        public override eVWLUmschichtung ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        #region Private Methods

        private static void Initialize()
        {
            // Returns early when the list already has entries, so a repeated call does not append
            // a second set and leaves the indexes unchanged.
            if (mwert.Count > 0)
            {
                return;
            }

            // Values arrive in ascending numeric order, and Convert(enum) depends on them running
            // from 0 without gaps.
            eVWLUmschichtung[] wertArr = (eVWLUmschichtung[])Enum.GetValues(typeof(eVWLUmschichtung));

            for (int i = 0; i <= wertArr.GetUpperBound(0); i += 1)
            {
                mwert.Add(FastStringEnumHelper.stringValueOf(wertArr[i]));
            }
        }

        #endregion

        #region Public Properties

        public static List<string> EnumItems
        {
            get
            {
                // Checked on each read: the PROfessional version gets all six options, and every
                // other version gets only Nein and JA_Komplett.
                if (Registrierung.FPVersionStatic == eFPVersion.PROfessional)
                {
                    List<string> list =
                        new List<string>{Convert(eVWLUmschichtung.Nein),
      Convert(eVWLUmschichtung.JA_Komplett),
      Convert(eVWLUmschichtung.JA_ANAnteilBesteht),
      Convert(eVWLUmschichtung.JA_ANStockAuf),
Convert(eVWLUmschichtung.JA_ANfaelltWeg),
      Convert(eVWLUmschichtung.JA_AG_Uebernimmt_Alles)
      };
                    return list;
                }
                else
                {
                    List<string> list =
                        new List<string>{Convert(eVWLUmschichtung.Nein),
      Convert(eVWLUmschichtung.JA_Komplett) };

                    return list;
                }
            }
        }
        #endregion

        #region Public Methods

        public static string Convert(eVWLUmschichtung e)
        {
            return mwert[(int)e];
        }

        public static eVWLUmschichtung Convert(string s)
        {
            // The short text "Ja" is matched before the list lookup and yields JA_Komplett.
            if (s == "Ja")
            {
                return eVWLUmschichtung.JA_Komplett;
            }
            else
            {
                return (eVWLUmschichtung)FastStringEnumHelper.StringtoEnum(s, mwert);
            }
        }
        #endregion
    }
}
