/*
 * Translates erett_v values to and from their texts. The static constructor fills one list in
 * Enum.GetValues order. From then on, index lookups, string lookups and the JSON converter all
 * read it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class erett_vConverterJsonConverter : eUniversalJsonConverter<erett_v>
    {
        public override erett_v GetValue(string text) { return rett_vConverter.Convert(text);  }
        public override string SetValue(erett_v wert) { return rett_vConverter.Convert(wert);  }
    }

    public sealed class rett_vConverter
    {
        static rett_vConverter()
        {
            _liste = new List<string>();
            foreach (var item in (erett_v[])Enum.GetValues(typeof(erett_v))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        /// <summary>
        /// Works only for values that are valid positions: (int)e must be at least 0 and below the
        /// list count, or the indexer throws.
        /// </summary>
        public static string Convert(erett_v e) 
        { 
            return _liste[(int)e];
        }

        public static erett_v Convert(string s) { return (erett_v)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
