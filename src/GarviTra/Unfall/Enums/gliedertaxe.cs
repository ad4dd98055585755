/*
 * Maps egliedertaxe values to their texts and back. A static constructor fills one list once from
 * each member's stringValueOf. Index lookups, string lookups and the JSON converter all share it,
 * so list order is what ties text to value.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class egliedertaxeConverterJsonConverter : eUniversalJsonConverter<egliedertaxe>
    {
        public override egliedertaxe GetValue(string text) { return gliedertaxeConverter.Convert(text);  }
        public override string SetValue(egliedertaxe wert) { return gliedertaxeConverter.Convert(wert);  }
    }

    public sealed class gliedertaxeConverter
    {
        static gliedertaxeConverter()
        {
            _liste = new List<string>();
            foreach (var item in (egliedertaxe[])Enum.GetValues(typeof(egliedertaxe))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        /// <summary>
        /// Each call copies every entry but the first into a new list, so changing the result
        /// leaves the shared list as it is.
        /// </summary>
        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(egliedertaxe e) 
        { 
            return _liste[(int)e];
        }

        public static egliedertaxe Convert(string s) { return (egliedertaxe)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
