using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for SchwimmbadConverter.
	/// </summary>
	public sealed class SchwimmbadConverter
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
			// Leaves out entry zero and copies the rest into a new list on every call; for one
			// member it is empty.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static SchwimmbadConverter()
		{
			_liste = new List<string>();
			foreach (eSchwimmbad s in Enum.GetValues(typeof (eSchwimmbad)))
			{
				// Position in the list is taken as the enum value, so members must be numbered 0
				// upwards with no gaps.
				_liste.Add(s.stringValueOf());
			}
		}


		public static string Convert(eSchwimmbad e)
		{
			// The integer value is used as an index; values outside the list throw
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eSchwimmbad Convert(string s)
		{
			return (eSchwimmbad) s.StringtoEnum(_liste);
		}
	}
}
