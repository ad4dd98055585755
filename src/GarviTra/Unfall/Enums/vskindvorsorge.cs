/*
 * Converts evskindvorsorge values to their texts and back for JSON and as lists. The static
 * constructor reads each member's stringValueOf into one list in Enum.GetValues order. Every
 * lookup afterwards uses that list, so value and text meet by position.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Unfall.Enums
{
    public class evskindvorsorgeConverterJsonConverter : eUniversalJsonConverter<evskindvorsorge>
    {
        public override evskindvorsorge GetValue(string text) { return vskindvorsorgeConverter.Convert(text);  }
        public override string SetValue(evskindvorsorge wert) { return vskindvorsorgeConverter.Convert(wert);  }
    }

    public sealed class vskindvorsorgeConverter
    {
        static vskindvorsorgeConverter()
        {
            _liste = new List<string>();
            foreach (var item in (evskindvorsorge[])Enum.GetValues(typeof(evskindvorsorge))) {  _liste.Add(item.stringValueOf()); }
        }

        private static List<String> _liste;

        /// <summary>
        /// Hands out the list itself, not a copy. A caller that changes it shifts the texts for
        /// every later Convert call.
        /// </summary>
        public static List<string> EnumItems             { get { return _liste; } }

        public static List<string> EnumItemsPflicht      { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(evskindvorsorge e) 
        { 
            return _liste[(int)e];
        }

        public static evskindvorsorge Convert(string s) { return (evskindvorsorge)FastStringEnumHelper.StringtoEnum(s, _liste); }
    }
}
