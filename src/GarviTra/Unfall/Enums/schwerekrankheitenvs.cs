/*
 * Maps eschwerekrankheitenvs values to their texts and back for JSON and as lists. The static
 * constructor builds one shared list from each member's stringValueOf. Every conversion afterwards
 * reads that list, tying each value to its text by position.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class eschwerekrankheitenvsConverterJsonConverter : eUniversalJsonConverter<eschwerekrankheitenvs>
    {
        public override eschwerekrankheitenvs GetValue(string text) { return schwerekrankheitenvsConverter.Convert(text);  }
        public override string SetValue(eschwerekrankheitenvs wert) { return schwerekrankheitenvsConverter.Convert(wert);  }
    }

    public sealed class schwerekrankheitenvsConverter
    {
        static schwerekrankheitenvsConverter()
        {
            _liste = new List<string>();
            foreach (var item in (eschwerekrankheitenvs[])Enum.GetValues(typeof(eschwerekrankheitenvs))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        /// <summary>
        /// Builds a new list of every entry after the first. Five entries give four, and an empty
        /// list throws ArgumentOutOfRangeException.
        /// </summary>
        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(eschwerekrankheitenvs e) 
        { 
            return _liste[(int)e];
        }

        public static eschwerekrankheitenvs Convert(string s) { return (eschwerekrankheitenvs)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
