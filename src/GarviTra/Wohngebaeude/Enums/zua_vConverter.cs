using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for zua_vConverter.
	/// </summary>
	public sealed class zua_vConverter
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
			// Drops the first entry and returns a fresh copy each call; empty when the enum has
			// one member.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static zua_vConverter()
		{
			_liste = new List<string>();
			foreach (ezua_v ezua_v in Enum.GetValues(typeof (ezua_v)))
			{
				// List position stands for the enum value, so members must be numbered from zero
				// with no gaps.
				_liste.Add(ezua_v.stringValueOf());
			}
		}


		public static string Convert(ezua_v e)
		{
			// The integer value is the index; one outside the list throws
			// ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static ezua_v Convert(string s)
		{
			return (ezua_v) s.StringtoEnum(_liste);
		}
	}
}
