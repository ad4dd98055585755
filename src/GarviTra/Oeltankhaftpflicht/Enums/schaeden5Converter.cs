/*
 * Static lookup for eschaeden5 strings. It is built once from Enum.GetValues, which is sorted by
 * underlying value, and indexed by the enum's numeric value, so members must be numbered 0 to n-1
 * with no gaps.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;
using System;
namespace GarviTra.Oeltankhaftpflicht.Enums
{
	public sealed class schaeden5Converter
	{
		static List<string> _liste;

		static schaeden5Converter()
		{
			var liste = new List<string>();
			var enums = (eschaeden5[])Enum.GetValues(typeof(eschaeden5));
			for (int i = 0; i <= enums.GetUpperBound(0); i++)
			{
				liste.Add((FastStringEnumHelper.stringValueOf(enums[i])));
			}

			_liste = liste;
		}

		public static List<string> EnumItems
		{
			get { return _liste; }
		}
        /// <summary>
        /// Drops index 0 and copies the rest, so a list of n entries yields n-1 entries.
        /// </summary>
        public static List<string> EnumItemsPflicht
        {
            get { return _liste.GetRange(1, _liste.Count - 1); }
        }
        public static string Convert(eschaeden5 e)
        {
            return _liste[(int)e];
        }
        public static eschaeden5 Convert(string s)
        {
            return (eschaeden5)FastStringEnumHelper.StringtoEnum(s, _liste);
        }

        
    }
}
