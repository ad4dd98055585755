/*
 * Translates egeschlecht values to text and back. The static constructor reads every member's
 * stringValueOf into one list. Writing JSON looks up by index, and reading JSON or calling Convert
 * with a string hands that list to FastStringEnumHelper.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class egeschlechtConverterJsonConverter : eUniversalJsonConverter<egeschlecht>
    {
        public override egeschlecht GetValue(string text) { return geschlechtConverter.Convert(text);  }
        public override string SetValue(egeschlecht wert) { return geschlechtConverter.Convert(wert);  }
    }

    public sealed class geschlechtConverter
    {
        static geschlechtConverter()
        {
            _liste = new List<string>();
            foreach (var item in (egeschlecht[])Enum.GetValues(typeof(egeschlecht))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        public static List<string> EnumItems             { get { return _liste; } }

        /// <summary>
        /// Returns a fresh list without the first entry. With three entries it returns entries one
        /// and two, and an empty list throws.
        /// </summary>
        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(egeschlecht e) 
        { 
            return _liste[(int)e];
        }

        public static egeschlecht Convert(string s) { return (egeschlecht)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
