using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;
namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for SelbstgenutztConverter.
	/// </summary>
	public sealed class SelbstgenutztConverter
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
			// Returns every entry except the first as a new list on each call; with one enum
			// member the list is empty.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static SelbstgenutztConverter()
		{
			_liste = new List<string>();
			foreach (eSelbstgenutzt s in Enum.GetValues(typeof (eSelbstgenutzt)))
			{
				// Reverse lookup depends on list position equalling the enum value, so members
				// must run 0, 1, 2 without gaps.
				_liste.Add(s.stringValueOf());
			}
		}


		public static string Convert(eSelbstgenutzt e)
		{
			// An integer value outside the list range throws ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eSelbstgenutzt Convert(string s)
		{
			return (eSelbstgenutzt) s.StringtoEnum(_liste);
		}
	}
}
