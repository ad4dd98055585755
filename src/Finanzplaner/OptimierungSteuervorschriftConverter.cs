using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the text of eOptimierungSteuervorschrift (tax rule of a salary optimisation item) as case files store it back to the enum.
    /// </summary>
    public static class OptimierungSteuervorschriftConverter
    {
        private static readonly List<string> texte = new List<string>();
        private static readonly List<eOptimierungSteuervorschrift> werte = new List<eOptimierungSteuervorschrift>();

        static OptimierungSteuervorschriftConverter()
        {
            foreach (eOptimierungSteuervorschrift e in Enum.GetValues(typeof(eOptimierungSteuervorschrift)))
            {
                werte.Add(e);
                texte.Add(FastStringEnumHelper.stringValueOf(e));
            }
        }

        /// <summary>
        /// Finds the member whose StringValue equals the text exactly; a text that no member
        /// carries throws, as with the other enum converters.
        /// </summary>
        public static eOptimierungSteuervorschrift Convert(String s)
        {
            return werte[FastStringEnumHelper.StringtoEnum(s, texte)];
        }
    }
}
