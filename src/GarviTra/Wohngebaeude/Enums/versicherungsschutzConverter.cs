using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;

namespace GarviTra.Wohngebaeude.Enums
{
	/// <summary>
	/// Summary description for versicherungsschutzConverter.
	/// </summary>
	public sealed class versicherungsschutzConverter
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
			// Leaves out the first entry and returns a fresh list each call, so callers may change
			// it without touching the shared list; empty for one member.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>
		/// The static constructor
		/// One time ititalization of the array with Enum values
		/// </summary>

		static versicherungsschutzConverter()
		{
			_liste = new List<string>();
			foreach (eversicherungsschutz eversicherungsschutz in Enum.GetValues(typeof (eversicherungsschutz)))
			{
				// Both Convert methods rely on list position equalling the enum value, so members
				// must start at zero without gaps.
				_liste.Add(eversicherungsschutz.stringValueOf());
			}
		}


		public static string Convert(eversicherungsschutz e)
		{
			// Indexes by integer value; an out-of-range value throws ArgumentOutOfRangeException.
			return _liste[(int) e];
		}

		public static eversicherungsschutz Convert(string s)
		{
			return (eversicherungsschutz) s.StringtoEnum(_liste);
		}
	}
}
