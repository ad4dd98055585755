using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for ueberschwemmungConverter.
	/// </summary>
	public sealed class ueberschwemmungConverter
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
			// Returns all entries after the first as a new list per call; with only one enum
			// member it is empty.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static ueberschwemmungConverter()
		{
			_liste = new List<string>();
			foreach (eueberschwemmung eueberschwemmung in Enum.GetValues(typeof (eueberschwemmung)))
			{
				// Lookups in both directions assume list position equals the enum value, so
				// members must run from zero with no gaps.
				_liste.Add(eueberschwemmung.stringValueOf());
			}
		}


		public static string Convert(eueberschwemmung e)
		{
			// The integer value is the index; one outside the list throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eueberschwemmung Convert(string s)
		{
			return (eueberschwemmung) s.StringtoEnum(_liste);
		}
	}
}
