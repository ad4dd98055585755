using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for w14_selbstConverter.
	/// </summary>
	public sealed class w14_selbstConverter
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
			// Returns all but the first entry as a new list on each call; it is empty for a
			// one-member enum.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static w14_selbstConverter()
		{
			_liste = new List<string>();
			foreach (ew14_selbst ew14_selbst in Enum.GetValues(typeof (ew14_selbst)))
			{
				// List position must equal the enum value, which needs members numbered from zero
				// without gaps.
				_liste.Add(ew14_selbst.stringValueOf());
			}
		}


		public static string Convert(ew14_selbst e)
		{
			// Indexes by integer value; a value past the end throws ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static ew14_selbst Convert(string s)
		{
			return (ew14_selbst) s.StringtoEnum(_liste);
		}
	}
}
