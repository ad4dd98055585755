/*
 * Turns epferd_reiten_v values into display strings and back using a static list built once, in
 * the order Enum.GetValues returns them.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class pferd_reiten_vConverter {
        /// <summary>
        /// Runs once before the first static access, so no caller sees a partly filled list.
        /// </summary>
        static pferd_reiten_vConverter() {
            _liste = new List<string>();
            var werte = (epferd_reiten_v[])Enum.GetValues(typeof(epferd_reiten_v));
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

        public static string Convert(epferd_reiten_v e) {
            // Index is the numeric value.
            return _liste[(int)e];
        }

        public static epferd_reiten_v Convert(string s) {
            return (epferd_reiten_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
