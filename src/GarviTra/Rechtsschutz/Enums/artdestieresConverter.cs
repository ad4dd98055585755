/*
 * Keeps one string per eartdestieres value in a static list, filled once in enum order, and
 * converts in both directions by list position.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class artdestieresConverter {
        static artdestieresConverter() {
            _liste = new List<string>();
            var werte = (eartdestieres[])Enum.GetValues(typeof(eartdestieres));
            for(int i = 0; i <= werte.GetUpperBound(0); i++) {
                _liste.Add(FastStringEnumHelper.stringValueOf(werte[i]));
            }
        }

        static readonly List<string> _liste;

        public static List<string> EnumItems {
            // Returns the list object itself, not a copy, so edits by callers reach both Convert
            // overloads.
            get {
                return _liste;
            }
        }

        public static string Convert(eartdestieres e) {
            return _liste[(int)e];
        }

        public static eartdestieres Convert(string s) {
            return (eartdestieres)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
