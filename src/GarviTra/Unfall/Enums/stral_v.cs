/*
 * Converts estral_v values to text and back. One static list is filled once in Enum.GetValues
 * order, and the JSON converter and the two Convert methods read it by position.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class estral_vConverterJsonConverter : eUniversalJsonConverter<estral_v>
    {
        public override estral_v GetValue(string text) { return stral_vConverter.Convert(text);  }
        public override string SetValue(estral_v wert) { return stral_vConverter.Convert(wert);  }
    }

    public sealed class stral_vConverter
    {
        static stral_vConverter()
        {
            _liste = new List<string>();
            // Enum.GetValues sorts members by value, so values 0, 1, 2 land at indexes 0, 1, 2 and
            // match the lookup in Convert.
            foreach (var item in (estral_v[])Enum.GetValues(typeof(estral_v))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(estral_v e) 
        { 
            return _liste[(int)e];
        }

        public static estral_v Convert(string s) { return (estral_v)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
