/*
 * Translates eutg values to text and back by position in one static list. The list is filled once
 * by the static constructor and shared by both Convert methods and the JSON converter.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class eutgConverterJsonConverter : eUniversalJsonConverter<eutg>
    {
        public override eutg GetValue(string text) { return utgConverter.Convert(text);  }
        public override string SetValue(eutg wert) { return utgConverter.Convert(wert);  }
    }

    public sealed class utgConverter
    {
        static utgConverter()
        {
            _liste = new List<string>();
            foreach (var item in (eutg[])Enum.GetValues(typeof(eutg))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        /// <summary>
        /// Returns a fresh list without the first entry. An empty list makes GetRange throw instead
        /// of returning nothing.
        /// </summary>
        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(eutg e) 
        { 
            return _liste[(int)e];
        }

        public static eutg Convert(string s) { return (eutg)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
