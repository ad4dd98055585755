/*
 * Converts ealk_v values to text and back. A static constructor builds one shared list from every
 * member's stringValueOf text, in Enum.GetValues order. The JSON converter below and both Convert
 * methods read that list by position.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class ealk_vConverterJsonConverter : eUniversalJsonConverter<ealk_v>
    {
        public override ealk_v GetValue(string text) { return alk_vConverter.Convert(text);  }
        public override string SetValue(ealk_v wert) { return alk_vConverter.Convert(wert);  }
    }

    public sealed class alk_vConverter
    {
        static alk_vConverter()
        {
            _liste = new List<string>();
            foreach (var item in (ealk_v[])Enum.GetValues(typeof(ealk_v))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(ealk_v e) 
        { 
            // The index equals the numeric value only while the members run 0, 1, 2 without gaps.
            // With three entries, a (int)e of 3 throws ArgumentOutOfRangeException.
            return _liste[(int)e];
        }

        public static ealk_v Convert(string s) { return (ealk_v)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
