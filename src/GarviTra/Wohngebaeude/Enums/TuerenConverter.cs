using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for TuerenConverter.
	/// </summary>
	public sealed class TuerenConverter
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
			// Skips the first entry; every call allocates a new list, empty if the enum has one
			// member.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static TuerenConverter()
		{
			_liste = new List<string>();
			foreach (eTueren e in Enum.GetValues(typeof (eTueren)))
			{
				// Position equals enum value only while members are numbered 0, 1, 2 without gaps.
				_liste.Add(e.stringValueOf());
			}
		}


		public static string Convert(eTueren e)
		{
			// Indexes by integer value; an out-of-range value throws ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eTueren Convert(string s)
		{
			return (eTueren) s.StringtoEnum(_liste);
		}
	}
}
