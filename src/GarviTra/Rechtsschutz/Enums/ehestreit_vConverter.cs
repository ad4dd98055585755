/*
 * Converts eehestreit_v values to their display strings and back through one list filled in enum
 * order when the class is first touched; the list is also served whole or without entry 0.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class ehestreit_vConverter {
        static ehestreit_vConverter() {
            _liste = new List<string>();
            var werte = (eehestreit_v[])Enum.GetValues(typeof(eehestreit_v));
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
                // Each read allocates a new list copy; for entries A, B, C it returns B, C.
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(eehestreit_v e) {
            // Assumes gapless values starting at zero.
            return _liste[(int)e];
        }

        public static eehestreit_v Convert(string s) {
            return (eehestreit_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
