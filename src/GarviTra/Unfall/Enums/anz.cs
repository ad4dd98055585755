/*
 * Links eanz values to their texts through one list shared by all callers. The static constructor
 * fills it once, and serialization and Convert calls afterwards only read from it by position.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class eanzConverterJsonConverter : eUniversalJsonConverter<eanz>
    {
        public override eanz GetValue(string text) { return anzConverter.Convert(text);  }
        public override string SetValue(eanz wert) { return anzConverter.Convert(wert);  }
    }

    public sealed class anzConverter
    {
        static anzConverter()
        {
            _liste = new List<string>();
            foreach (var item in (eanz[])Enum.GetValues(typeof(eanz))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        /// <summary>
        /// Returns the shared list itself rather than a copy, so a caller that adds, removes or
        /// reorders entries changes what every later Convert returns.
        /// </summary>
        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(eanz e) 
        { 
            return _liste[(int)e];
        }

        public static eanz Convert(string s) { return (eanz)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
