using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Maps eVorgabeZVE (taxable income given as rate or amount) to its text and back; the enum has no display texts, so the member name is the text.
    /// </summary>
    public sealed class VorgabeZVEConverter : EnumConverterBase<eVorgabeZVE>
    {
        private static readonly List<eVorgabeZVE> werte = new List<eVorgabeZVE> { eVorgabeZVE.Steuersatz, eVorgabeZVE.Betrag };

        public VorgabeZVEConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eVorgabeZVE)i);
        }

        public override eVorgabeZVE ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eVorgabeZVE e)
        {
            return e.ToString();
        }

        /// <summary>
        /// Text as stored in case files; a text that matches no member throws.
        /// </summary>
        public static eVorgabeZVE Convert(string s)
        {
            foreach (eVorgabeZVE e in werte)
            {
                if (Convert(e) == s)
                {
                    return e;
                }
            }
            throw new Exception("Can not convert string to \"eVorgabeZVE\"!!");
        }
    }
}
