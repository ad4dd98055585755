/*
 * Turns ebeamte values into display strings and back via one static list, filled once from
 * Enum.GetValues in value order.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class beamteConverter {
        static beamteConverter() {
            _liste = new List<string>();
            var werte = (ebeamte[])Enum.GetValues(typeof(ebeamte));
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

        public static string Convert(ebeamte e) {
            // Value 0 gives the first string; a value with no list position throws
            // ArgumentOutOfRangeException.
            return _liste[(int)e];
        }

        public static ebeamte Convert(string s) {
            // Reads the same list as Convert(e).
            return (ebeamte)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
