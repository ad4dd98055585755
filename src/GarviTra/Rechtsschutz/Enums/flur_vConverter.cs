/*
 * Converts eflur_v values to display strings and back through a static list built once in enum
 * order.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class flur_vConverter {
        static flur_vConverter() {
            _liste = new List<string>();
            var werte = (eflur_v[])Enum.GetValues(typeof(eflur_v));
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

        public static string Convert(eflur_v e) {
            // Looks up by numeric value, so a value of 3 needs at least four list entries.
            return _liste[(int)e];
        }

        public static eflur_v Convert(string s) {
            // Shares the list with Convert(e).
            return (eflur_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
