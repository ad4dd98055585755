/*
 * Maps efremd_v values to their display strings and back using one list that is filled once, in
 * the order Enum.GetValues returns the values.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class fremd_vConverter {
        static fremd_vConverter() {
            _liste = new List<string>();
            var werte = (efremd_v[])Enum.GetValues(typeof(efremd_v));
            for(int i = 0; i <= werte.GetUpperBound(0); i++) {
                _liste.Add(FastStringEnumHelper.stringValueOf(werte[i]));
            }
        }

        static readonly List<string> _liste;

        public static List<string> EnumItems {
            get {
                // Callers receive the shared list, so changing it alters later conversions.
                return _liste;
            }
        }

        public static string Convert(efremd_v e) {
            // Index is the numeric value.
            return _liste[(int)e];
        }

        public static efremd_v Convert(string s) {
            return (efremd_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
