/*
 * Holds the display text of each ealter2 value in a static list built once, and converts between a
 * value and its text by list position.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class alter2Converter {
        static alter2Converter() {
            _liste = new List<string>();
            var werte = (ealter2[])Enum.GetValues(typeof(ealter2));
            for(int i = 0; i <= werte.GetUpperBound(0); i++) {
                _liste.Add(FastStringEnumHelper.stringValueOf(werte[i]));
            }
        }

        static readonly List<string> _liste;

        public static List<string> EnumItems {
            get {
                // Hands out the shared list itself, so a caller that edits it changes what Convert
                // returns.
                return _liste;
            }
        }

        /// <summary>
        /// Items ohne das erste Item.
        /// </summary>
        public static List<string> EnumItemsPflicht {
            get {
                // A one-entry list yields an empty result here.
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(ealter2 e) {
            return _liste[(int)e];
        }

        public static ealter2 Convert(string s) {
            return (ealter2)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
