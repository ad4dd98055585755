/*
 * Converts eprog values to text and back through one static list. The list is built once by the
 * static constructor and read by both Convert methods and the JSON converter.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class eprogConverterJsonConverter : eUniversalJsonConverter<eprog>
    {
        public override eprog GetValue(string text) { return progConverter.Convert(text);  }
        public override string SetValue(eprog wert) { return progConverter.Convert(wert);  }
    }

    public sealed class progConverter
    {
        static progConverter()
        {
            _liste = new List<string>();
            foreach (var item in (eprog[])Enum.GetValues(typeof(eprog))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        /// <summary>
        /// Exposes the shared list directly, so edits through it alter every later lookup,
        /// including JSON reading and writing.
        /// </summary>
        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(eprog e) 
        { 
            return _liste[(int)e];
        }

        public static eprog Convert(string s) { return (eprog)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
