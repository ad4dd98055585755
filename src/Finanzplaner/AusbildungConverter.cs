using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the text of eAusbildung (vocational training) as case files store it back to the enum.
    /// </summary>
    public static class AusbildungConverter
    {
        private static readonly List<string> texte = new List<string>();
        private static readonly List<eAusbildung> werte = new List<eAusbildung>();

        static AusbildungConverter()
        {
            foreach (eAusbildung e in Enum.GetValues(typeof(eAusbildung)))
            {
                werte.Add(e);
                texte.Add(FastStringEnumHelper.stringValueOf(e));
            }
        }

        /// <summary>
        /// Finds the member whose StringValue equals the text exactly; a text that no member
        /// carries throws, as with the other enum converters.
        /// </summary>
        public static eAusbildung Convert(String s)
        {
            return werte[FastStringEnumHelper.StringtoEnum(s, texte)];
        }
    }
}
