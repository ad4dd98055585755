using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for SaunaConverter.
	/// </summary>
	public sealed class SaunaConverter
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
			// Drops the first entry, so the list has one item fewer than EnumItems; on a
			// one-member enum it is empty. A new list is built on every call.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static SaunaConverter()
		{
			_liste = new List<string>();
			foreach (eSauna s in Enum.GetValues(typeof (eSauna)))
			{
				// The list index must match the enum's integer value, so members are assumed to
				// run 0, 1, 2 without gaps.
				_liste.Add(s.stringValueOf());
			}
		}


		public static string Convert(eSauna e)
		{
			// Indexes by the enum's integer value; a value outside the list range throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eSauna Convert(string s)
		{
			return (eSauna) s.StringtoEnum(_liste);
		}
	}
}
