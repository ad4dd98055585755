using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Die Rechtsform (eRechtsform) als angezeigter Text, z. B. "Personengesellschaft".
    /// </summary>
    public static class RechtsformConverter
    {
        /// <summary>Alle Rechtsformen als Auswahl, in der Reihenfolge der Aufzählung.</summary>
        public static List<string> EnumItems => Enum.GetValues(typeof(eRechtsform)).Cast<eRechtsform>().Select(Convert).ToList();

        public static string Convert(eRechtsform wert)
        {
            return FastStringEnumHelper.stringValueOf(wert);
        }
    }
}
