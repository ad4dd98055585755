using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for zui_vConverter.
	/// </summary>
	public sealed class zui_vConverter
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
			// Leaves out entry zero and builds a new list on each call; for a single-member enum
			// it is empty.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static zui_vConverter()
		{
			_liste = new List<string>();
			foreach (ezui_v ezui_v in Enum.GetValues(typeof (ezui_v)))
			{
				// Both lookups assume list position equals the enum value, so members must start
				// at zero without gaps.
				_liste.Add(ezui_v.stringValueOf());
			}
		}


		public static string Convert(ezui_v e)
		{
			// Uses the integer value as index; out-of-range values throw
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static ezui_v Convert(string s)
		{
			return (ezui_v) s.StringtoEnum(_liste);
		}
	}
}
