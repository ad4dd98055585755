/*
 * Translates eHauptP_add values to display strings and back, using one list that the static
 * constructor fills once, in the order Enum.GetValues yields the values.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class HauptP_addConverter {
        static HauptP_addConverter() {
            _liste = new List<string>();
            var werte = (eHauptP_add[])Enum.GetValues(typeof(eHauptP_add));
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
                // GetRange builds a new list without entry 0; for four entries it holds entries 1
                // to 3.
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(eHauptP_add e) {
            // Uses the numeric value as index, so values must run 0, 1, 2 without gaps.
            return _liste[(int)e];
        }

        public static eHauptP_add Convert(string s) {
            return (eHauptP_add)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
