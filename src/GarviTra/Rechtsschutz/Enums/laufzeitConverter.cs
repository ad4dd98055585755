/*
 * Converts elaufzeit values to display strings and back via one static list, filled once in enum
 * order, and offers that list complete or without its first entry.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class laufzeitConverter {
        static laufzeitConverter() {
            _liste = new List<string>();
            var werte = (elaufzeit[])Enum.GetValues(typeof(elaufzeit));
            // Enum.GetValues orders by underlying value, which makes list position match value for
            // zero-based, gapless enums.
            for(int i = 0; i <= werte.GetUpperBound(0); i++) {
                _liste.Add(FastStringEnumHelper.stringValueOf(werte[i]));
            }
        }

        static readonly List<string> _liste;

        public static List<string> EnumItems {
            get {
                return _liste;
            }
        }

        /// <summary>
        /// Items ohne das erste Item.
        /// </summary>
        public static List<string> EnumItemsPflicht {
            get {
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(elaufzeit e) {
            // Out-of-range values throw.
            return _liste[(int)e];
        }

        public static elaufzeit Convert(string s) {
            // Uses the same list.
            return (elaufzeit)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
