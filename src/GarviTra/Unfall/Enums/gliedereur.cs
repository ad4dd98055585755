/*
 * Links egliedereur values to their texts in both directions. One static list, filled once in the
 * static constructor, is the only table used. The JSON converter reads strings through
 * Convert(string) and writes through Convert(egliedereur).
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class egliedereurConverterJsonConverter : eUniversalJsonConverter<egliedereur>
    {
        public override egliedereur GetValue(string text) { return gliedereurConverter.Convert(text);  }
        public override string SetValue(egliedereur wert) { return gliedereurConverter.Convert(wert);  }
    }

    public sealed class gliedereurConverter
    {
        static gliedereurConverter()
        {
            _liste = new List<string>();
            foreach (var item in (egliedereur[])Enum.GetValues(typeof(egliedereur))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(egliedereur e) 
        { 
            return _liste[(int)e];
        }

        /// <summary>
        /// FastStringEnumHelper.StringtoEnum is given the same list, and its result is cast to
        /// egliedereur directly.
        /// </summary>
        public static egliedereur Convert(string s) { return (egliedereur)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
