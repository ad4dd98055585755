/*
 * Maps eVersicherungAktion values to display texts and back, and lists all texts for selection
 * controls. The base-class hooks forward to the static Convert methods, so int, enum and string
 * inputs all use one text mapping. Parsing accepts either the display text or the value name.
 */
namespace Finanzplaner
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Geplante Aktion zu einem Vertrag und ihr Anzeigetext ("keine Aktion", "Ersetzen" ...).
    /// </summary>
    public sealed class VersicherungAktionConverter : EnumConverterBase<eVersicherungAktion>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eVersicherungAktion)i);
        }

        public override eVersicherungAktion ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        /// <summary>
        /// Alle Aktionen in der Reihenfolge ihrer Werte.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                // A new list is built on each call, in the order Enum.GetValues returns, which is
                // ascending by underlying value, so callers may change it without affecting one
                // another.
                List<string> l = new List<string>();
                foreach (eVersicherungAktion e in Enum.GetValues(typeof(eVersicherungAktion)))
                {
                    l.Add(Convert(e));
                }
                return l;
            }
        }

        public static string Convert(eVersicherungAktion e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext (auch ohne Beachtung der Groß-/Kleinschreibung) oder Name des Werts.
        /// </summary>
        public static eVersicherungAktion Convert(string s)
        {
            // Null is treated as an empty string and the input is trimmed. Both comparisons ignore
            // case, and the first value in value order whose text or name matches wins.
            string t = (s ?? "").Trim();
            foreach (eVersicherungAktion e in Enum.GetValues(typeof(eVersicherungAktion)))
            {
                if (string.Equals(Convert(e), t, StringComparison.OrdinalIgnoreCase) || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültige Aktion: " + s, "s");
        }
    }
}
