/*
 * Converts the care-type enum to and from display strings through one list built in the static
 * constructor, where each value's position equals its numeric value.
 */
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;
using System.Collections.Generic;

namespace Finanzplaner
{
    public sealed class PflegeArtConverter : EnumConverterBase<ePflegeArt>
    {
        private static List<string> _EnumValues;

        static PflegeArtConverter()
        {
            _EnumValues = new List<string>();

            foreach (ePflegeArt value in System.Enum.GetValues(typeof(ePflegeArt)))
            {
                string xml = value.stringValueOf();
                _EnumValues.Add(xml);
            }
        }
        public PflegeArtConverter() {}
        public override string ConvertFromBase(int i)
        {
            return Convert((ePflegeArt)i);
        }
        public override ePflegeArt ConvertFromBase(string s)
        {
            return Convert(s);
        }
        /// <summary>
        /// Builds a new list on each read with ambulantPflegedienst, ambulantLaienpflege and
        /// stationaer in that fixed order.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                return new List<string>()
                {
                    Convert(ePflegeArt.ambulantPflegedienst),
                    Convert(ePflegeArt.ambulantLaienpflege),
                    Convert(ePflegeArt.stationaer)
                };
            }
        }

        public static string Convert(ePflegeArt e)
        {
            return _EnumValues[(int)e];
        }
        /// <summary>
        /// Unlike the yes/no converter, this has no special spellings; every string goes straight
        /// to the list lookup.
        /// </summary>
        public static ePflegeArt Convert(string s)
        {
            return (ePflegeArt)FastStringEnumHelper.StringtoEnum(s, _EnumValues);
        }
    }
}
