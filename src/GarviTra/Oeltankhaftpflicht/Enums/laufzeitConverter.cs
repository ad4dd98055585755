/*
 * Two-way lookup between elaufzeit values and their display strings. The static constructor fills
 * _liste once, in Enum.GetValues order, which is sorted by underlying value. Convert(e) then uses
 * the numeric value as the list index, so this only works if the members run 0, 1, 2, … without
 * gaps.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;
using System;
namespace GarviTra.Oeltankhaftpflicht.Enums
{
	public sealed class laufzeitConverter
	{
		static List<string> _liste;

		static laufzeitConverter()
		{
			var liste = new List<string>();
			var enums = (elaufzeit[])Enum.GetValues(typeof(elaufzeit));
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
        public static List<string> EnumItemsPflicht
        {
            // Returns a new list without the first entry: n items yield n-1.
            get { return _liste.GetRange(1, _liste.Count - 1); }
        }
        public static string Convert(elaufzeit e)
        {
            return _liste[(int)e];
        }
        public static elaufzeit Convert(string s)
        {
            return (elaufzeit)FastStringEnumHelper.StringtoEnum(s, _liste);
        }

        
    }
}
