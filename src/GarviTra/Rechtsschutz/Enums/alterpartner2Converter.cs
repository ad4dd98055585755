/*
 * Converts ealterpartner2 values to their strings and back through a single list, filled in enum
 * order when the type is first used and read by all four members.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class alterpartner2Converter {
        /// <summary>
        /// The runtime runs this once, before any static member is touched, so the list is complete
        /// for every call.
        /// </summary>
        static alterpartner2Converter() {
            _liste = new List<string>();
            var werte = (ealterpartner2[])Enum.GetValues(typeof(ealterpartner2));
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
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(ealterpartner2 e) {
            // A value outside 0 to Count - 1 throws ArgumentOutOfRangeException.
            return _liste[(int)e];
        }

        public static ealterpartner2 Convert(string s) {
            return (ealterpartner2)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
