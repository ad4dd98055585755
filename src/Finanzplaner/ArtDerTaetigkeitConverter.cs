/*
 * Translates eArtDerTaetigkeit values to and from display strings through a static list built
 * once, where position i holds the string for enum value i. The base-class overrides and EnumItems
 * all go through the two static Convert methods.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;

namespace Finanzplaner
{
    public sealed class ArtDerTaetigkeitConverter : EnumConverterBase<eArtDerTaetigkeit>
    {
        private static List<string> stringValueList;
        
        static ArtDerTaetigkeitConverter()
        {
            stringValueList = new List<string>();
            
            // Enum.GetValues returns members sorted by value, so list positions match the (int)
            // casts in Convert only while the enum values run 0, 1, 2… without gaps.
            foreach (var val in System.Enum.GetValues(typeof(eArtDerTaetigkeit)))
            {
                stringValueList.Add(FastStringEnumHelper.stringValueOf((System.Enum)val));
            }
        }
        
        public override string ConvertFromBase(int i) { return Convert((eArtDerTaetigkeit)i); }

        public override eArtDerTaetigkeit ConvertFromBase(string s) { return Convert(s); }
        
        public static List<string> EnumItems 
        {
            get
            {
                return new List<string>{Convert(eArtDerTaetigkeit.kaufmaennisch), Convert(eArtDerTaetigkeit.koerplich)};
            }
        }
        
        
        public static string Convert(eArtDerTaetigkeit e) 
        {
            return stringValueList[(int)e];
        }
        
        public static eArtDerTaetigkeit Convert(string s) 
        { 
            return (eArtDerTaetigkeit)FastStringEnumHelper.StringtoEnum(s, stringValueList); 
        }
    }
}
