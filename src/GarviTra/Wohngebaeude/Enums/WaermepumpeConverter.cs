using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for WaermepumpeConverter.
	/// </summary>
	public sealed class WaermepumpeConverter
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
			// Skips entry zero and copies the rest anew on every call; with a single enum member
			// the result is empty.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static WaermepumpeConverter()
		{
			_liste = new List<string>();
			foreach (eWaermepumpe eWaermepumpe in Enum.GetValues(typeof (eWaermepumpe)))
			{
				// Position in the list is the enum value, so members must be numbered 0, 1, 2 with
				// no gaps.
				_liste.Add(eWaermepumpe.stringValueOf());
			}
		}


		public static string Convert(eWaermepumpe e)
		{
			// The integer value is used as index; out-of-range values throw
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eWaermepumpe Convert(string s)
		{
			return (eWaermepumpe) s.StringtoEnum(_liste);
		}
	}
}
