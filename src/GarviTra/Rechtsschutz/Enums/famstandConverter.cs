/*
 * Lists the display string of every efamstand value once, in enum order, and uses that list both
 * for value-to-text lookup by index and for text-to-value lookup via FastStringEnumHelper.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class famstandConverter {
        static famstandConverter() {
            _liste = new List<string>();
            var werte = (efamstand[])Enum.GetValues(typeof(efamstand));
            for(int i = 0; i <= werte.GetUpperBound(0); i++) {
                _liste.Add(FastStringEnumHelper.stringValueOf(werte[i]));
            }
        }

        /// <summary>
        /// Written only by the static constructor; readonly stops reassignment but not changes to
        /// the list's contents.
        /// </summary>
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

        public static string Convert(efamstand e) {
            // Index is the numeric value.
            return _liste[(int)e];
        }

        public static efamstand Convert(string s) {
            return (efamstand)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
