using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;
using System;
using System.Collections.Generic;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Konvertierung der Aufzähltyp-Werte
    /// </summary> 
    public sealed class verssummeautoConverter
    {
        /// <summary>
        /// Fills the display-text table once per process, in the order Enum.GetValues returns the
        /// members, which is ascending by numeric value.
        /// </summary>
        static verssummeautoConverter()
        {
            _liste = new List<string>();

            everssummeauto[] enumArray = (everssummeauto[])Enum.GetValues(typeof(everssummeauto));
            for (Int32 i = 0; i <= enumArray.GetUpperBound(0); i++)
            {
                // List position must equal the enum's numeric value for Convert(everssummeauto) to
                // work, so the members have to be numbered 0, 1, 2, … without gaps.
                _liste.Add(enumArray[i].stringValueOf());
            }
        }


        /// <summary>
        /// Soll bei add-Items im MultiValue-Control genutzt werden
        /// </summary>
        public static List<String> EnumItems
        {
            get
            {
                // Hands out the shared table itself, so any change a caller makes also alters
                // every later conversion.
                return _liste;
            }
        }

        /// <summary>
        /// Soll bei pflicht-Items im MultiValue-Control genutzt werden
        /// </summary>
        public static List<String> EnumItemsPflicht
        {
            get
            {
                // Leaves out the first entry, so the mandatory list never offers the option with
                // value 0. Throws if the table is empty, because the count would be -1.
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }

        /// <summary>
        /// Soll bei add/pflicht-Items im MultiValue-Control genutzt werden
        /// </summary>
        public static String Convert(everssummeauto e)
        {
            // Indexes by numeric value. A value outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            return _liste[(int)e];
        }

        /// <summary>
        /// Soll bei add/pflicht-Items im MultiValue-Control genutzt werden
        /// </summary>
        public static everssummeauto Convert(String s)
        {
            return (everssummeauto)s.StringtoEnum(_liste);
        }

        // Tabelle zum Ersetzen der Enumerator-Bezeichnungen
        private static List <string> _liste;

    }
}
