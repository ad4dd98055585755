using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the text of eLVAnalyseRentenTyp (annuity type of the life-insurance analysis) as case files store it back to the enum.
    /// </summary>
    public static class LVAnalyseRentenTypConverter
    {
        private static readonly List<string> texte = new List<string>();
        private static readonly List<eLVAnalyseRentenTyp> werte = new List<eLVAnalyseRentenTyp>();

        static LVAnalyseRentenTypConverter()
        {
            foreach (eLVAnalyseRentenTyp e in Enum.GetValues(typeof(eLVAnalyseRentenTyp)))
            {
                werte.Add(e);
                texte.Add(FastStringEnumHelper.stringValueOf(e));
            }
        }

        /// <summary>
        /// Finds the member whose StringValue equals the text exactly; a text that no member
        /// carries throws, as with the other enum converters.
        /// </summary>
        public static eLVAnalyseRentenTyp Convert(String s)
        {
            return werte[FastStringEnumHelper.StringtoEnum(s, texte)];
        }
    }
}
