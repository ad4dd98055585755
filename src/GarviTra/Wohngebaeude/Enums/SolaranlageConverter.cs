using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for SolaranlageConverter.
	/// </summary>
	public sealed class SolaranlageConverter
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
			// The first entry is left out; a new list is built per call and is empty when the enum
			// has one member.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static SolaranlageConverter()
		{
			_liste = new List<string>();
			foreach (eSolaranlage s in Enum.GetValues(typeof (eSolaranlage)))
			{
				// List position is the enum value, so members must be numbered from zero with no
				// gaps.
				_liste.Add(s.stringValueOf());
			}
		}


		public static string Convert(eSolaranlage e)
		{
			// Indexes by the integer value; anything past the end throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eSolaranlage Convert(string s)
		{
			return (eSolaranlage) s.StringtoEnum(_liste);
		}
	}
}
