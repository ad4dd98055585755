/*
 * Pairs each eanag value with a display string kept in one static list, so a value maps to text by
 * index and text maps back through FastStringEnumHelper.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class anagConverter {
        static anagConverter() {
            _liste = new List<string>();
            var werte = (eanag[])Enum.GetValues(typeof(eanag));
            // Enum.GetValues sorts by underlying value, so position i equals value i only if the
            // values are 0, 1, 2 and so on without gaps.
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

        public static string Convert(eanag e) {
            return _liste[(int)e];
        }

        public static eanag Convert(string s) {
            return (eanag)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
