/*
 * Converts ebeamte values to text and back for Newtonsoft.Json and as lists. Every lookup uses one
 * static list filled once by the static constructor, so an enum value and its text are matched by
 * position in that list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class ebeamteConverterJsonConverter : eUniversalJsonConverter<ebeamte>
    {
        public override ebeamte GetValue(string text) { return beamteConverter.Convert(text);  }
        public override string SetValue(ebeamte wert) { return beamteConverter.Convert(wert);  }
    }

    public sealed class beamteConverter
    {
        static beamteConverter()
        {
            _liste = new List<string>();
            foreach (var item in (ebeamte[])Enum.GetValues(typeof(ebeamte))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        /// <summary>
        /// Leaves out the first entry and builds a new list on each call. An empty list makes
        /// GetRange throw.
        /// </summary>
        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(ebeamte e) 
        { 
            return _liste[(int)e];
        }

        public static ebeamte Convert(string s) { return (ebeamte)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
