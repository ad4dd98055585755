/*
 * Converts ekgif_v values to and from text for JSON and as lists. The static constructor builds
 * the shared list once, and after that every conversion is a read from it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class ekgif_vConverterJsonConverter : eUniversalJsonConverter<ekgif_v>
    {
        public override ekgif_v GetValue(string text) { return kgif_vConverter.Convert(text);  }
        public override string SetValue(ekgif_v wert) { return kgif_vConverter.Convert(wert);  }
    }

    public sealed class kgif_vConverter
    {
        static kgif_vConverter()
        {
            _liste = new List<string>();
            foreach (var item in (ekgif_v[])Enum.GetValues(typeof(ekgif_v))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(ekgif_v e) 
        { 
            // The enum number is used as the list position, so value 2 reads _liste[2]. The
            // numbering must run from 0 without gaps, and a negative value throws.
            return _liste[(int)e];
        }

        public static ekgif_v Convert(string s) { return (ekgif_v)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
