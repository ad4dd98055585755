using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;


namespace GarviTra.HausUndGrundbesitzerhaftpflicht.Enums
{

	/// <summary>
	/// Zum Aufzählen der Enum verfügbaren Texte
	/// </summary>
	public sealed class risikoartConverter
	{

		/// <summary>privates Liste der Enumwerte (zur Performanceverbesserung)</summary>
		private static List<string> _liste;

		/// <summary>
		/// Builds the display texts once. The list index must equal the enum's integer value for
		/// both Convert overloads to agree.
		/// </summary>
		static risikoartConverter()
		{
			_liste = new List<string>();
			foreach (erisikoart e in Enum.GetValues(typeof(erisikoart)))
				_liste.Add(e.stringValueOf());
		}

		/// <summary>Verfüabare Texte</summary>
		public static List<string> EnumItems
		{
			get { return _liste; }
		}

		/// <summary>Verfüabare Texte ohne Optional</summary>
		public static List<string> EnumItemsPflicht
		{
			// Skips the first, optional entry. The result is a fresh copy, unlike EnumItems, which
			// hands out the shared list.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>Einen Text aus der Enum auslesen</summary>
		/// <param name="e">Enumwert</param>
		public static string Convert(erisikoart e)
		{
			// A value not defined in the enum, or past the end of the list, throws here.
			return _liste [(int)e];
		}

		/// <summary>Enumwert aus Text zurückgeben</summary>
		/// <param name="s">Text</param>
		public static erisikoart Convert(string s)
		{
			return (erisikoart)FastStringEnumHelper.StringtoEnum(s, _liste);
		}

	}
}
