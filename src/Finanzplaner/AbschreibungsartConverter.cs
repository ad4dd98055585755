using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the text of eAbschreibungsart (kind of depreciation of a rented property) as case files store it back to the enum.
    /// </summary>
    public static class AbschreibungsartConverter
    {
        private static readonly List<string> texte = new List<string>();
        private static readonly List<eAbschreibungsart> werte = new List<eAbschreibungsart>();

        static AbschreibungsartConverter()
        {
            foreach (eAbschreibungsart e in Enum.GetValues(typeof(eAbschreibungsart)))
            {
                werte.Add(e);
                texte.Add(FastStringEnumHelper.stringValueOf(e));
            }
        }

        /// <summary>
        /// Finds the member whose StringValue equals the text exactly; a text that no member
        /// carries throws, as with the other enum converters.
        /// </summary>
        public static eAbschreibungsart Convert(String s)
        {
            return werte[FastStringEnumHelper.StringtoEnum(s, texte)];
        }
    }
}
