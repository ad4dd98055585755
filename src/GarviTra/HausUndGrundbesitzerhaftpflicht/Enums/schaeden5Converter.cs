using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;


namespace GarviTra.HausUndGrundbesitzerhaftpflicht.Enums
{

	/// <summary>
	/// Zum Aufzählen der Enum verfügbaren Texte
	/// </summary>
	public sealed class schaeden5Converter
	{

		/// <summary>privates Liste der Enumwerte (zur Performanceverbesserung)</summary>
		private static List<string> _liste;

		/// <summary>
		/// The list order comes from sorting by underlying value, which keeps index and enum value
		/// aligned while the numbering has no gaps.
		/// </summary>
		static schaeden5Converter()
		{
			_liste = new List<string>();
			foreach (eschaeden5 e in Enum.GetValues(typeof(eschaeden5)))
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
			// Drops the first, optional entry and returns a new list on every call.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>Einen Text aus der Enum auslesen</summary>
		/// <param name="e">Enumwert</param>
		public static string Convert(eschaeden5 e)
		{
			// Reads the text by using the enum's integer value as the index.
			return _liste [(int)e];
		}

		/// <summary>Enumwert aus Text zurückgeben</summary>
		/// <param name="s">Text</param>
		public static eschaeden5 Convert(string s)
		{
			return (eschaeden5)FastStringEnumHelper.StringtoEnum(s, _liste);
		}

	}
}
