/*
 * Maps eKVStationaerZusatz values to strings and back, using a list filled once in the static
 * constructor in the order Enum.GetValues returns the members. String-to-enum lookup hands that
 * same list to FastStringEnumHelper.StringtoEnum.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;

namespace Finanzplaner
{
    /// <summary>
    /// Konverter für die verschiedenen ausprägungen 
    /// des KV-Tarifs 
    /// </summary>
    public sealed class KVStationaerZusatzConverter : EnumConverterBase<eKVStationaerZusatz>
    {
        private static List<string> stringValueList;
        
        static KVStationaerZusatzConverter()
        {
            stringValueList = new List<string>();
            
            foreach (var val in System.Enum.GetValues(typeof(eKVStationaerZusatz)))
            {
                stringValueList.Add(FastStringEnumHelper.stringValueOf((System.Enum)val));
            }
        }
        
        /// <summary>
        /// An int outside the list's range makes the indexer in Convert throw
        /// ArgumentOutOfRangeException; for example, 5 fails when the five members sit at 0–4.
        /// </summary>
        public override string ConvertFromBase(int i) { return Convert((eKVStationaerZusatz)i); }

        public override eKVStationaerZusatz ConvertFromBase(string s) { return Convert(s); }
        
        public static List<string> EnumItems 
        {
            get
            {
                // A new list is built on every read, so callers can change it without touching the
                // cache. Item order comes from this initializer.
                return new List<string>
                {
                    Convert(eKVStationaerZusatz.kein),
                    Convert(eKVStationaerZusatz.EinBettZimmer),
                    Convert(eKVStationaerZusatz.EinOderZweiBettZimmer),
                    Convert(eKVStationaerZusatz.ZweiBettZimmer),
                    Convert(eKVStationaerZusatz.Mehrbettzimmer)
                };
            }
        }
        
        public static string Convert(eKVStationaerZusatz e) 
        {
            // The enum's integer value is used directly as the list index.
            return stringValueList[(int)e];
        }
        
        public static eKVStationaerZusatz Convert(string s) 
        { 
            return (eKVStationaerZusatz)FastStringEnumHelper.StringtoEnum(s, stringValueList); 
        }
    }
}
