/*
 * Holds one display string per ekaution_v value in a list built once from Enum.GetValues and
 * converts between value and text by list position.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class kaution_vConverter {
        static kaution_vConverter() {
            _liste = new List<string>();
            var werte = (ekaution_v[])Enum.GetValues(typeof(ekaution_v));
            for(int i = 0; i <= werte.GetUpperBound(0); i++) {
                _liste.Add(FastStringEnumHelper.stringValueOf(werte[i]));
            }
        }

        /// <summary>
        /// Order of entries follows the enum values, which Convert(e) relies on.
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
                // Returns a fresh copy without entry 0; three entries give two.
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(ekaution_v e) {
            return _liste[(int)e];
        }

        public static ekaution_v Convert(string s) {
            // Works on the same list as the other overload.
            return (ekaution_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
