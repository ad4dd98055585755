/*
 * Maps eanzahldertiere values to display strings and back through one list that the static
 * constructor fills once in enum order.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class anzahldertiereConverter {
        static anzahldertiereConverter() {
            _liste = new List<string>();
            var werte = (eanzahldertiere[])Enum.GetValues(typeof(eanzahldertiere));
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

        public static string Convert(eanzahldertiere e) {
            // The cast to int serves as list index: with values 0, 1, 2, value 2 returns the third
            // string.
            return _liste[(int)e];
        }

        public static eanzahldertiere Convert(string s) {
            return (eanzahldertiere)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
