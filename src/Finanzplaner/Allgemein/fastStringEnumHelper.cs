using System;
using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Allgemeine Funktion für das verwalten von Enum
    /// </summary>
    public static class FastStringEnumHelper
    {
        /// <summary>
        /// gibt den StringWert des Enum zurück
        /// </summary>
        /// <param name="value">Wert des Enum</param>
        /// <returns>StringWert</returns>
        public static string stringValueOf(Enum value)
        {
            // Reads the field whose name matches the enum member. For a value with no named
            // member, or a combined flag value, GetField returns null and the next step throws
            // NullReferenceException.
            var fi = value.GetType().GetField(value.ToString());

            // Only attributes declared directly on the field are read; inherit = false.
            StringValueAttribute[] attributes = fi.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];

            // A member without a StringValue throws instead of falling back to its name.
            if (attributes.Length > 0)
            {
                // If several attributes were present, only the first one would be used.
                return attributes[0].Value;
            }
            else
            {
                throw new Exception("stringValueOf hat keine Element in der Liste gefunden");
            }
        }

        /// <summary>
        /// gibt die Index-Position zurück wo der String gefunden wurde
        /// </summary>
        /// <param name="s">Suchwert</param>
        /// <param name="liste">Liste welche den String enthält und der Index ermittelt werden soll</param>
        /// <returns>Indexposition also der Wert des Enum</returns>
        public static int StringtoEnum(this string s, List<string> liste)
        {
            // An empty list returns -1 instead of an index. Callers must treat -1 as "no list" and
            // not as a position.
            if (liste.Count == 0)
            {
                //Keine Liste = DisplayByEnum also wird der DifaultWert -1 zurückgeleifert
                return -1;
            }
            else
            {
                // The returned index is taken to be the enum value, which holds only when the list
                // order matches enum values counting up from 0.
                for (var i = 0; i < liste.Count; i++)
                {
                    // The comparison is exact and case-sensitive, and the first match wins when
                    // the list has duplicates.
                    if (liste[i] == s)
                        return i;
                }

                // A non-empty list without a match throws, unlike the empty case, which returns
                // -1.
                throw new Exception("StringtoEnum hat keine Element in der Liste gefunden");
            }
    }
    }

    /// <summary>
    /// Klasse für den StringWert der Enum
    /// </summary>
    public sealed class StringValueAttribute : Attribute
    {
        /// <summary>
        /// The display text returned by stringValueOf.
        /// </summary>
        private readonly string _value;
        /// <summary>
        /// This stays false unless the two-argument constructor is used.
        /// </summary>
        private readonly bool _internalOnly;

        /// <summary>
        /// erzeugt die Liste
        /// </summary>
        /// <param name="value">StringWert</param>
        public StringValueAttribute(string value)
        {
            _value = value;
        }

        /// <summary>
        /// erzeugt die Liste
        /// </summary>
        /// <param name="value">StringWert</param>
        /// <param name="internalOnly"></param>
        public StringValueAttribute(string value, bool internalOnly)
        {
            _value = value;
            _internalOnly = internalOnly;
        }

        /// <summary>
        /// Gibt den StringWert der Enum zurück
        /// </summary>
        public string Value
        {
            get { return _value; }
        }

        /// <summary>
        /// This value is only stored here; nothing in stringValueOf reads it.
        /// </summary>
        public bool InternalOnly
        {
            get { return _internalOnly; }
        }
    }
}
