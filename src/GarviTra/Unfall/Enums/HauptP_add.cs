/*
 * Translates between eHauptP_add values and their texts for JSON and as lists. The static
 * constructor fills one shared list in Enum.GetValues order. Both Convert overloads and the JSON
 * converter go through that list, so a value and its text are tied by list position.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class eHauptP_addConverterJsonConverter : eUniversalJsonConverter<eHauptP_add>
    {
        public override eHauptP_add GetValue(string text) { return HauptP_addConverter.Convert(text);  }
        public override string SetValue(eHauptP_add wert) { return HauptP_addConverter.Convert(wert);  }
    }

    public sealed class HauptP_addConverter
    {
        static HauptP_addConverter()
        {
            _liste = new List<string>();
            foreach (var item in (eHauptP_add[])Enum.GetValues(typeof(eHauptP_add))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        /// <summary>
        /// Drops the first entry into a new list on each call. Four entries give the last three,
        /// and an empty list throws.
        /// </summary>
        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(eHauptP_add e) 
        { 
            return _liste[(int)e];
        }

        public static eHauptP_add Convert(string s) { return (eHauptP_add)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
