using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the text of eSchulabschluss (school or university degree) as case files store it back to the enum.
    /// </summary>
    public static class SchulabschlussConverter
    {
        private static readonly List<string> texte = new List<string>();
        private static readonly List<eSchulabschluss> werte = new List<eSchulabschluss>();

        static SchulabschlussConverter()
        {
            foreach (eSchulabschluss e in Enum.GetValues(typeof(eSchulabschluss)))
            {
                werte.Add(e);
                texte.Add(FastStringEnumHelper.stringValueOf(e));
            }
        }

        /// <summary>
        /// Finds the member whose StringValue equals the text exactly; a text that no member
        /// carries throws, as with the other enum converters.
        /// </summary>
        public static eSchulabschluss Convert(String s)
        {
            return werte[FastStringEnumHelper.StringtoEnum(s, texte)];
        }
    }
}
