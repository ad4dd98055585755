using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the text of a tooltip setting (eToolTipOption) as the options screen shows it back
    /// to the setting.
    /// </summary>
    public static class ToolTipOptionConverter
    {
        /// <summary>
        /// Gives the setting whose text equals s: "Immer anzeigen", "Bei Hover" or "Immer
        /// verstecken". The names that stand for the same setting share its text, so the first
        /// member of each value decides. A null or unknown text gives the default, show.
        /// </summary>
        public static eToolTipOption Convert(string s)
        {
            foreach (eToolTipOption e in new[] { eToolTipOption.show, eToolTipOption.normal, eToolTipOption.hide })
            {
                if (FastStringEnumHelper.stringValueOf(e) == s)
                {
                    return e;
                }
            }
            return eToolTipOption.show;
        }
    }
}
