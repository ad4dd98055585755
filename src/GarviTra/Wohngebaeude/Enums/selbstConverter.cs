using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for selbstConverter.
	/// </summary>
	public sealed class selbstConverter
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
			// Omits the first entry; each call returns a fresh copy, empty when the enum has a
			// single member.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static selbstConverter()
		{
			_liste = new List<string>();
			foreach (eselbst eselbst in Enum.GetValues(typeof (eselbst)))
			{
				// Index in the list equals the enum value only while members are numbered from
				// zero without gaps.
				_liste.Add(eselbst.stringValueOf());
			}
		}


		public static string Convert(eselbst e)
		{
			// Indexes by the integer value; an undefined value past the end throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eselbst Convert(string s)
		{
			return (eselbst) s.StringtoEnum(_liste);
		}
	}
}
