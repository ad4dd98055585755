using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// The Riester contribution target (eRiesterEigenbeitragsErmittlung) as the text shown in the
    /// program, and back; ConvertShort gives the short form used in the report's input table.
    /// </summary>
    public static class EigenbeitragsConverter
    {
        #region Private Fields

        private static readonly List<string> mwert = new List<string>();

        #endregion

        /// <summary>
        /// One text per enum value counted from 0; the alias Nichts_wurde_vorgegeben shares the
        /// value 0 and so adds no entry.
        /// </summary>
        static EigenbeitragsConverter()
        {
            SortedSet<int> werte = new SortedSet<int>();
            foreach (eRiesterEigenbeitragsErmittlung e in Enum.GetValues(typeof(eRiesterEigenbeitragsErmittlung)))
                werte.Add((int)e);
            foreach (int i in werte)
                mwert.Add(FastStringEnumHelper.stringValueOf((eRiesterEigenbeitragsErmittlung)i));
        }

        #region Public Methods

        public static string Convert(eRiesterEigenbeitragsErmittlung e)
        {
            return mwert[(int)e];
        }

        public static eRiesterEigenbeitragsErmittlung Convert(string s)
        {
            return (eRiesterEigenbeitragsErmittlung)FastStringEnumHelper.StringtoEnum(s, mwert);
        }

        /// <summary>
        /// Short text: "Mindesteigenbeitrag", "Maximalbeitrag", "Eigenbeitrag" or "Sparleistung".
        /// </summary>
        public static string ConvertShort(eRiesterEigenbeitragsErmittlung e)
        {
            switch (e)
            {
                case eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung:
                    return "Maximalbeitrag";
                case eRiesterEigenbeitragsErmittlung.vorgegebener_Eigenbeitrag:
                    return "Eigenbeitrag";
                case eRiesterEigenbeitragsErmittlung.Sparleistung:
                    return "Sparleistung";
                default:
                    return "Mindesteigenbeitrag";
            }
        }

        #endregion
    }
}
