/*
 * Converts eVertragsKennzeichnung3P_V3 values to display text, and to and from
 * eVertragsKennzeichnung, where the V3 member Eigenvermittelt corresponds to selbstvermittelt and
 * the other two members keep their names.
 */
using Finanzplaner.SharedEnums;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public class VertragsKennzeichnung3pConverter : EnumConverter3PBase<eVertragsKennzeichnung3P_V3>
    {
        /// <summary>
        /// Null and any value outside the three members both give an empty string, so the text
        /// alone does not separate a missing value from an unknown one; keineAngabe becomes the
        /// spaced "keine Angabe".
        /// </summary>
        public static string ToString(eVertragsKennzeichnung3P_V3? wert)
        {
            if (wert == null)
            {
                return "";
            }

            if (wert == eVertragsKennzeichnung3P_V3.keineAngabe)
            {
                return "keine Angabe";
            }
            if (wert == eVertragsKennzeichnung3P_V3.Fremdvertrag)
            {
                return "Fremdvertrag";
            }
            if (wert == eVertragsKennzeichnung3P_V3.Eigenvermittelt)
            {
                return "Eigenvermittelt";
            }

            return "";
        }
        
        /// <summary>
        /// As in the other converters, null keeps istWert and an unlisted value throws; e.g.
        /// Eigenvermittelt returns eVertragsKennzeichnung.selbstvermittelt.
        /// </summary>
        public static eVertragsKennzeichnung ToVertragskennzeichnungTyp(eVertragsKennzeichnung3P_V3? typ3p, eVertragsKennzeichnung istWert)
        {
            if (typ3p == null)
            {
                return istWert;
            }
            switch (typ3p)
            {
                case eVertragsKennzeichnung3P_V3.keineAngabe:
                    return eVertragsKennzeichnung.keineAngabe;
                case eVertragsKennzeichnung3P_V3.Fremdvertrag:
                    return eVertragsKennzeichnung.Fremdvertrag;
                case eVertragsKennzeichnung3P_V3.Eigenvermittelt:
                    return eVertragsKennzeichnung.selbstvermittelt;
            }

            throw new System.Exception($@"failed to convert Nullable<eVertragskennzeichnung_V3>: {typ3p}");
        }

        public static eVertragsKennzeichnung3P_V3? FromVertragskennzeichnungTyp(eVertragsKennzeichnung vertragskennzeichnungTyp)
        {
            switch (vertragskennzeichnungTyp)
            {
                case eVertragsKennzeichnung.keineAngabe:
                    return eVertragsKennzeichnung3P_V3.keineAngabe;
                case eVertragsKennzeichnung.Fremdvertrag:
                    return eVertragsKennzeichnung3P_V3.Fremdvertrag;
                // The one renamed pair: selbstvermittelt maps back to Eigenvermittelt, so both
                // methods round-trip all three members.
                case eVertragsKennzeichnung.selbstvermittelt:
                    return eVertragsKennzeichnung3P_V3.Eigenvermittelt;
            }

            // Values without a case give null rather than an exception.
            return null;
        }
    }
}
