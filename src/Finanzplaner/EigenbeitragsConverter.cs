using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Maps eRiesterEigenbeitragsErmittlung (how the Riester own contribution is set) to its display text and back. Nichts_wurde_vorgegeben has the value and the text of Mindesteigenbeitrag_fuer_volle_zulage.
    /// </summary>
    public sealed class EigenbeitragsConverter : EnumConverterBase<eRiesterEigenbeitragsErmittlung>
    {
        private static readonly List<eRiesterEigenbeitragsErmittlung> werte = new List<eRiesterEigenbeitragsErmittlung> { eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage, eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung, eRiesterEigenbeitragsErmittlung.vorgegebener_Eigenbeitrag, eRiesterEigenbeitragsErmittlung.Sparleistung };

        public EigenbeitragsConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eRiesterEigenbeitragsErmittlung)i);
        }

        public override eRiesterEigenbeitragsErmittlung ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eRiesterEigenbeitragsErmittlung e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Text as stored in case files; a text that matches no member throws.
        /// </summary>
        public static eRiesterEigenbeitragsErmittlung Convert(string s)
        {
            foreach (eRiesterEigenbeitragsErmittlung e in werte)
            {
                if (Convert(e) == s)
                {
                    return e;
                }
            }
            throw new Exception("Can not convert string to \"eRiesterEigenbeitragsErmittlung\"!!");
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
    }
}
