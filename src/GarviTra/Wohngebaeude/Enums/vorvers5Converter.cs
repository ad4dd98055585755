using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for vorvers5Converter.
	/// </summary>
	public sealed class vorvers5Converter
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
			// Drops the first entry; each call returns a new list, empty when the enum has only
			// one member.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static vorvers5Converter()
		{
			_liste = new List<string>();
			foreach (evorvers5 evorvers5 in Enum.GetValues(typeof (evorvers5)))
			{
				// The list index is taken as the enum value, so members must be numbered 0 upwards
				// with no gaps.
				_liste.Add(evorvers5.stringValueOf());
			}
		}


		public static string Convert(evorvers5 e)
		{
			// The integer value is the index; anything outside the list throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static evorvers5 Convert(string s)
		{
			return (evorvers5) s.StringtoEnum(_liste);
		}
	}
}
