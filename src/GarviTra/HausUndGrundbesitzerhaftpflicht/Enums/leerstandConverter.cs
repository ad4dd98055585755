using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;


namespace GarviTra.HausUndGrundbesitzerhaftpflicht.Enums
{

	/// <summary>
	/// Zum Aufzählen der Enum verfügbaren Texte
	/// </summary>
	public sealed class leerstandConverter
	{

		/// <summary>privates Liste der Enumwerte (zur Performanceverbesserung)</summary>
		private static List<string> _liste;

		/// <summary>
		/// Built once per AppDomain. The later lookups by index rely on the enum values starting at
		/// zero and having no gaps.
		/// </summary>
		static leerstandConverter()
		{
			_liste = new List<string>();
			foreach (eleerstand e in Enum.GetValues(typeof(eleerstand)))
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
			// Drops the first, optional entry and returns a new copy, so callers may change it
			// freely.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>Einen Text aus der Enum auslesen</summary>
		/// <param name="e">Enumwert</param>
		public static string Convert(eleerstand e)
		{
			// The cast value is used directly as the list index, so no search happens here.
			return _liste [(int)e];
		}

		/// <summary>Enumwert aus Text zurückgeben</summary>
		/// <param name="s">Text</param>
		public static eleerstand Convert(string s)
		{
			return (eleerstand)FastStringEnumHelper.StringtoEnum(s, _liste);
		}

	}
}
