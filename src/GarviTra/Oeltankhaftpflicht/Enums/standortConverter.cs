/*
 * Converts between estandort and its display strings. The static constructor fills _liste once in
 * underlying-value order. Convert(e) uses the numeric value as the index, which relies on
 * contiguous values starting at zero.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;
using System;
namespace GarviTra.Oeltankhaftpflicht.Enums
{
	public sealed class standortConverter
	{
		static List<string> _liste;

		static standortConverter()
		{
			var liste = new List<string>();
			var enums = (estandort[])Enum.GetValues(typeof(estandort));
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
            get { return _liste.GetRange(1, _liste.Count - 1); }
        }
        public static string Convert(estandort e)
        {
            return _liste[(int)e];
        }
        public static estandort Convert(string s)
        {
            // The string direction relies on the same list order that the enum direction uses.
            return (estandort)FastStringEnumHelper.StringtoEnum(s, _liste);
        }

        
    }
}
