/*
 * Converts erasse_pferd_v values to their display strings and back through one list, filled once
 * in enum order by the static constructor.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class rasse_pferd_vConverter {
        static rasse_pferd_vConverter() {
            _liste = new List<string>();
            var werte = (erasse_pferd_v[])Enum.GetValues(typeof(erasse_pferd_v));
            for(int i = 0; i <= werte.GetUpperBound(0); i++) {
                _liste.Add(FastStringEnumHelper.stringValueOf(werte[i]));
            }
        }

        static readonly List<string> _liste;

        public static List<string> EnumItems {
            // Hands back the shared list; any edit shifts later lookups in both Convert overloads.
            get {
                return _liste;
            }
        }

        public static string Convert(erasse_pferd_v e) {
            // The value is used as the index.
            return _liste[(int)e];
        }

        public static erasse_pferd_v Convert(string s) {
            return (erasse_pferd_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
