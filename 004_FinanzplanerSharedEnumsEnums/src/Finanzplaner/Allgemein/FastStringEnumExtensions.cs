using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Erweiterung für das Zurückwandeln eines StringWertes in den Enum-Wert, in der Form
    /// s.StringtoEnum(liste), wie sie die Enum-Converter aufrufen.
    /// </summary>
    public static class FastStringEnumExtensions
    {
        /// <summary>
        /// gibt die Index-Position zurück wo der String gefunden wurde (siehe
        /// FastStringEnumHelper.StringtoEnum)
        /// </summary>
        /// <param name="s">Suchwert</param>
        /// <param name="liste">Liste der StringWerte in der Reihenfolge der Enum-Werte</param>
        /// <returns>Indexposition also der Wert des Enum</returns>
        public static int StringtoEnum(this string s, List<string> liste)
        {
            return FastStringEnumHelper.StringtoEnum(s, liste);
        }
    }
}
