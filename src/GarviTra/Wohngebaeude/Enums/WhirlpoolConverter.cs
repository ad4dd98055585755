using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for WhirlpoolConverter.
	/// </summary>
	public sealed class WhirlpoolConverter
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
			// Excludes the first entry; a new list is created per call and is empty for a
			// one-member enum.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static WhirlpoolConverter()
		{
			_liste = new List<string>();
			foreach (eWhirlpool w in Enum.GetValues(typeof (eWhirlpool)))
			{
				// List index equals enum value only while members run from zero without gaps.
				_liste.Add(w.stringValueOf());
			}
		}


		public static string Convert(eWhirlpool e)
		{
			// Indexes by integer value; a value beyond the list throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eWhirlpool Convert(string s)
		{
			return (eWhirlpool) s.StringtoEnum(_liste);
		}
	}
}
