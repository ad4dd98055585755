/*
 * Maps epapierlos values to display strings and back through one list the static constructor fills
 * once in enum order.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class papierlosConverter {
        static papierlosConverter() {
            _liste = new List<string>();
            var werte = (epapierlos[])Enum.GetValues(typeof(epapierlos));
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

        public static string Convert(epapierlos e) {
            // The numeric value is the index; with values 0 and 1, value 1 gives the second
            // string.
            return _liste[(int)e];
        }

        public static epapierlos Convert(string s) {
            // Reads the same list.
            return (epapierlos)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
