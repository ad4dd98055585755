/*
 * Links etauch_v values with their texts through one static list built once at type
 * initialization. The JSON converter reads string tokens with Convert(string) and writes values
 * with Convert(etauch_v).
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class etauch_vConverterJsonConverter : eUniversalJsonConverter<etauch_v>
    {
        public override etauch_v GetValue(string text) { return tauch_vConverter.Convert(text);  }
        public override string SetValue(etauch_v wert) { return tauch_vConverter.Convert(wert);  }
    }

    public sealed class tauch_vConverter
    {
        static tauch_vConverter()
        {
            _liste = new List<string>();
            foreach (var item in (etauch_v[])Enum.GetValues(typeof(etauch_v))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        /// <summary>
        /// The numeric value is the list index, so it must lie between 0 and the count minus one. A
        /// value of 4 with four entries throws.
        /// </summary>
        public static string Convert(etauch_v e) 
        { 
            return _liste[(int)e];
        }

        public static etauch_v Convert(string s) { return (etauch_v)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
