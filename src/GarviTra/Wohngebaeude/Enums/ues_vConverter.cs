using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for ues_vConverter.
	/// </summary>
	public sealed class ues_vConverter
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
			// Omits entry zero and builds a new copy each call; empty when the enum has a single
			// member.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static ues_vConverter()
		{
			_liste = new List<string>();
			foreach (eues_v eues_v in Enum.GetValues(typeof (eues_v)))
			{
				// List position stands for the enum value, so members must be numbered from zero
				// without gaps.
				_liste.Add(eues_v.stringValueOf());
			}
		}


		public static string Convert(eues_v e)
		{
			// Uses the integer value as index; values past the end throw
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eues_v Convert(string s)
		{
			return (eues_v) s.StringtoEnum(_liste);
		}
	}
}
