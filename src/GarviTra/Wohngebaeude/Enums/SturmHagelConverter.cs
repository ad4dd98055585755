using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for SturmHagelConverter.
	/// </summary>
	public sealed class SturmHagelConverter
	{
		//Array wird einmalig mit dem Enum Werten befuellt

		private static List<string> _liste;

		/*
		 * Liste fuer die einzelnen Eintraege
		 */

		public static List<string> EnumItems
		{
			get { return _liste; }
		}

	
		public static List<string> EnumItemsPflicht
		{
			// Excludes the first entry and copies the rest on each call; the result is empty for a
			// one-member enum.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static SturmHagelConverter()
		{
			_liste = new List<string>();
			foreach (eSturmHagel s in Enum.GetValues(typeof (eSturmHagel)))
			{
				// List position has to equal the enum value, so members must start at zero and
				// have no gaps.
				_liste.Add(s.stringValueOf());
			}
		}


		public static string Convert(eSturmHagel e)
		{
			// The integer value serves as index; a value beyond the list throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eSturmHagel Convert(string s)
		{
			return (eSturmHagel) s.StringtoEnum(_liste);
		}
	}
}
