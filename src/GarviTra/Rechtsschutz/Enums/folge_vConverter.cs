/*
 * Keeps display strings for every efolge_v value in one list, built once by the static
 * constructor, and exposes it whole, minus its first entry, or as a two-way lookup.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class folge_vConverter {
        static folge_vConverter() {
            _liste = new List<string>();
            var werte = (efolge_v[])Enum.GetValues(typeof(efolge_v));
            // i runs up to GetUpperBound(0), the last index, so every enum value is included.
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
                // Skips entry 0 and returns a copy, not the shared list.
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(efolge_v e) {
            return _liste[(int)e];
        }

        public static efolge_v Convert(string s) {
            return (efolge_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
