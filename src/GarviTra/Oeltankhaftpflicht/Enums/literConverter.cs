/*
 * Maps each eliter value to its string and back. The list is built once, in underlying-value
 * order. Convert(e) indexes the list by the enum's number, which assumes contiguous values
 * starting at zero.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;
using System;
namespace GarviTra.Oeltankhaftpflicht.Enums
{
	public sealed class literConverter
	{
		static List<string> _liste;

		static literConverter()
		{
			var liste = new List<string>();
			var enums = (eliter[])Enum.GetValues(typeof(eliter));
			for (int i = 0; i <= enums.GetUpperBound(0); i++)
			{
				liste.Add((FastStringEnumHelper.stringValueOf(enums[i])));
			}

			_liste = liste;
		}

		/// <summary>
		/// Returns the shared list itself, so a caller who modifies it changes both Convert
		/// directions for every user.
		/// </summary>
		public static List<string> EnumItems
		{
			get { return _liste; }
		}
        public static List<string> EnumItemsPflicht
        {
            get { return _liste.GetRange(1, _liste.Count - 1); }
        }
        public static string Convert(eliter e)
        {
            return _liste[(int)e];
        }
        public static eliter Convert(string s)
        {
            return (eliter)FastStringEnumHelper.StringtoEnum(s, _liste);
        }

        
    }
}
