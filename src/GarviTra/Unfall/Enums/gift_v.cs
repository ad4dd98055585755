/*
 * Converts egift_v values to and from text using one static list, built once in Enum.GetValues
 * order. The JSON converter and other callers both go through the two Convert methods.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class egift_vConverterJsonConverter : eUniversalJsonConverter<egift_v>
    {
        public override egift_v GetValue(string text) { return gift_vConverter.Convert(text);  }
        public override string SetValue(egift_v wert) { return gift_vConverter.Convert(wert);  }
    }

    public sealed class gift_vConverter
    {
        static gift_vConverter()
        {
            _liste = new List<string>();
            foreach (var item in (egift_v[])Enum.GetValues(typeof(egift_v))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(egift_v e) 
        { 
            // Text is found by position, so the cast value must lie between 0 and the count minus
            // one. Anything else throws ArgumentOutOfRangeException.
            return _liste[(int)e];
        }

        public static egift_v Convert(string s) { return (egift_v)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
