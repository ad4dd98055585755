/*
 * Translates egewerblich_v values to display strings and back through a static list, filled in
 * enum order before the first member access; the list is offered whole or without its first entry.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums {
    public sealed class gewerblich_vConverter {
        static gewerblich_vConverter() {
            _liste = new List<string>();
            var werte = (egewerblich_v[])Enum.GetValues(typeof(egewerblich_v));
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
                // Takes Count - 1 entries starting at index 1; an empty list would make the count
                // -1 and throw.
                return ( _liste.GetRange(1, _liste.Count - 1) );
            }
        }

        public static string Convert(egewerblich_v e) {
            // The value is used as the index.
            return _liste[(int)e];
        }

        public static egewerblich_v Convert(string s) {
            return (egewerblich_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
