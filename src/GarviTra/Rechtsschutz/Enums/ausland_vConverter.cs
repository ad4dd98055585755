/*
 * Builds, once per type, a list of display strings for eausland_v in enum order and serves it
 * whole, without its first entry, or as a lookup between value and text.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class ausland_vConverter {
        static ausland_vConverter() {
            _liste = new List<string>();
            var werte = (eausland_v[])Enum.GetValues(typeof(eausland_v));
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
                // With one entry this returns an empty list; with none, GetRange(1, -1) throws.
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(eausland_v e) {
            // Index equals the numeric enum value.
            return _liste[(int)e];
        }

        public static eausland_v Convert(string s) {
            return (eausland_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
