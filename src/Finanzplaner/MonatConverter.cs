using System;
using Finanzplaner.SharedEnums;

namespace Finanzplaner
{
    /// <summary>
    /// Ein Monat (eMonat) als Zahl 1 bis 12 wie DateTime.Month, als angezeigter Name und zurück.
    /// </summary>
    public static class MonatConverter
    {
        /// <summary>Januar 1 ... Dezember 12; Keine 0.</summary>
        public static int ToInt(eMonat monat)
        {
            return (int)monat;
        }

        /// <summary>Der Monatsname, z. B. "März"; Keine als "Keine".</summary>
        public static string Convert(eMonat monat)
        {
            return monat.stringValueOf();
        }

        /// <summary>
        /// Monatsname ("März", auch "Maerz", Groß-/Kleinschreibung egal) oder Zahl 1 bis 12;
        /// jeder andere Text ergibt Keine.
        /// </summary>
        public static eMonat Convert(string text)
        {
            string wert = (text ?? string.Empty).Trim();
            if (int.TryParse(wert, out int zahl))
            {
                return zahl >= 1 && zahl <= 12 ? (eMonat)zahl : eMonat.Keine;
            }
            foreach (eMonat monat in Enum.GetValues(typeof(eMonat)))
            {
                if (string.Equals(monat.stringValueOf(), wert, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(monat.ToString(), wert, StringComparison.OrdinalIgnoreCase))
                {
                    return monat;
                }
            }
            return eMonat.Keine;
        }
    }
}
