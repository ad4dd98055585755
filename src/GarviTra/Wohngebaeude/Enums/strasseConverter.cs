using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for strasseConverter.
	/// </summary>
	public sealed class strasseConverter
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
			// Drops entry zero and returns a newly built copy each time; for a single-member enum
			// it is empty.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static strasseConverter()
		{
			_liste = new List<string>();
			foreach (estrasse estrasse in Enum.GetValues(typeof (estrasse)))
			{
				// The index in the list stands for the enum value, which holds only for members
				// numbered 0 upwards without gaps.
				_liste.Add(estrasse.stringValueOf());
			}
		}


		public static string Convert(estrasse e)
		{
			// Uses the integer value as index; out-of-range values throw
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static estrasse Convert(string s)
		{
			return (estrasse) s.StringtoEnum(_liste);
		}
	}
}
