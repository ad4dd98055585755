using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for schaeden5Converter.
	/// </summary>
	public sealed class schaeden5Converter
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
			// Skips the first entry and returns a new list each call; with one enum member the
			// result is empty.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static schaeden5Converter()
		{
			_liste = new List<string>();
			foreach (eschaeden5 eschaeden in Enum.GetValues(typeof (eschaeden5)))
			{
				// List position stands for the enum value, so the members must be numbered from
				// zero without gaps.
				_liste.Add(eschaeden.stringValueOf());
			}
		}


		public static string Convert(eschaeden5 e)
		{
			// Relies on the integer value being a valid index; a value beyond the list throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eschaeden5 Convert(string s)
		{
			return (eschaeden5) s.StringtoEnum(_liste);
		}
	}
}
