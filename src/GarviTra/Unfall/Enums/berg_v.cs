/*
 * Pairs eberg_v values with texts held in one static list, built once from each member's
 * stringValueOf in Enum.GetValues order. The JSON converter delegates to the two Convert methods,
 * which read that list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class eberg_vConverterJsonConverter : eUniversalJsonConverter<eberg_v>
    {
        public override eberg_v GetValue(string text) { return berg_vConverter.Convert(text);  }
        public override string SetValue(eberg_v wert) { return berg_vConverter.Convert(wert);  }
    }

    public sealed class berg_vConverter
    {
        static berg_vConverter()
        {
            _liste = new List<string>();
            // Enum.GetValues returns members sorted by value, so with values 0 to n-1 each member
            // lands at the index equal to its number.
            foreach (var item in (eberg_v[])Enum.GetValues(typeof(eberg_v))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(eberg_v e) 
        { 
            return _liste[(int)e];
        }

        public static eberg_v Convert(string s) { return (eberg_v)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
