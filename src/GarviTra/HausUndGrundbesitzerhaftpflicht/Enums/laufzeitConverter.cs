using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;


namespace GarviTra.HausUndGrundbesitzerhaftpflicht.Enums
{

	/// <summary>
	/// Zum Aufzählen der Enum verfügbaren Texte
	/// </summary>
	public sealed class laufzeitConverter
	{

		/// <summary>privates Liste der Enumwerte (zur Performanceverbesserung)</summary>
		private static List<string> _liste;

		/// <summary>
		/// The list order follows the underlying enum values, so list index and enum value match
		/// only while the values have no gaps from zero.
		/// </summary>
		static laufzeitConverter()
		{
			_liste = new List<string>();
			foreach (elaufzeit e in Enum.GetValues(typeof(elaufzeit)))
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
			// Skips the first, optional entry and builds a new list on each call.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>Einen Text aus der Enum auslesen</summary>
		/// <param name="e">Enumwert</param>
		public static string Convert(elaufzeit e)
		{
			// A value outside the list range throws ArgumentOutOfRangeException.
			return _liste [(int)e];
		}

		/// <summary>Enumwert aus Text zurückgeben</summary>
		/// <param name="s">Text</param>
		public static elaufzeit Convert(string s)
		{
			return (elaufzeit)FastStringEnumHelper.StringtoEnum(s, _liste);
		}

	}
}
