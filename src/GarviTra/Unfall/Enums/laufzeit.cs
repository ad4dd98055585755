/*
 * Pairs elaufzeit values with texts through one static list filled in Enum.GetValues order. The
 * JSON converter defers to the two Convert methods, so serialization and lookups elsewhere use the
 * same texts.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class elaufzeitConverterJsonConverter : eUniversalJsonConverter<elaufzeit>
    {
        public override elaufzeit GetValue(string text) { return laufzeitConverter.Convert(text);  }
        public override string SetValue(elaufzeit wert) { return laufzeitConverter.Convert(wert);  }
    }

    public sealed class laufzeitConverter
    {
        static laufzeitConverter()
        {
            _liste = new List<string>();
            foreach (var item in (elaufzeit[])Enum.GetValues(typeof(elaufzeit))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        /// <summary>
        /// Omits the first entry and returns a new list each time. With an empty list, GetRange(1,
        /// -1) throws ArgumentOutOfRangeException.
        /// </summary>
        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(elaufzeit e) 
        { 
            return _liste[(int)e];
        }

        public static elaufzeit Convert(string s) { return (elaufzeit)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
