using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Basis der 3P-Enum-Konverter (unversioniert, V3 und VI). Liefert die Anzeigetexte
    /// ([StringValue]) eines 3P-Enums; der Fall3PComparer greift über den ganzzahligen Wert
    /// des Enums als Index auf diese Liste zu.
    /// </summary>
    /// <typeparam name="T">Das 3P-Enum.</typeparam>
    public abstract class EnumConverter3PBase<T> where T : struct, Enum
    {
        protected EnumConverter3PBase()
        {
        }

        /// <summary>
        /// Gibt die Anzeigetexte aller Werte von T in aufsteigender Reihenfolge ihrer Zahlenwerte
        /// zurück. Ein Wert ohne [StringValue] erscheint mit seinem Namen.
        /// </summary>
        public static List<string> EnumItemsAll()
        {
            return Enum.GetValues(typeof(T))
                       .Cast<T>()
                       .OrderBy(e => Convert.ToInt64(e))
                       .Select(e => Allgemein.StringValueEnumConverter.GetStringValueOfEnumItem(e))
                       .ToList();
        }
    }
}
