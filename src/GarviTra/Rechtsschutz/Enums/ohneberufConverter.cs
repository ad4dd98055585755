/*
 * Keeps the display strings of all eohneberuf values in a static list built once, so both Convert
 * overloads and both list properties work on the same order.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class ohneberufConverter {
        static ohneberufConverter() {
            _liste = new List<string>();
            var werte = (eohneberuf[])Enum.GetValues(typeof(eohneberuf));
            for(int i = 0; i <= werte.GetUpperBound(0); i++) {
                _liste.Add(FastStringEnumHelper.stringValueOf(werte[i]));
            }
        }

        static readonly List<string> _liste;

        /// <summary>
        /// Shared instance, not a copy.
        /// </summary>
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
                // New list from index 1 to the end; with one entry it is empty.
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(eohneberuf e) {
            // Needs values 0 to Count - 1.
            return _liste[(int)e];
        }

        public static eohneberuf Convert(string s) {
            return (eohneberuf)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
