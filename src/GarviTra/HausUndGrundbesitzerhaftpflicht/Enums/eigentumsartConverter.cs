using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;


namespace GarviTra.HausUndGrundbesitzerhaftpflicht.Enums
{

	/// <summary>
	/// Zum Aufzählen der Enum verfügbaren Texte
	/// </summary>
	public sealed class eigentumsartConverter
	{

		/// <summary>privates Liste der Enumwerte (zur Performanceverbesserung)</summary>
		private static List<string> _liste;

		/// <summary>
		/// Fills the list once, in the order Enum.GetValues returns, which sorts by underlying
		/// value. The index into the list then equals the enum's integer value only while the
		/// values run 0, 1, 2 and so on.
		/// </summary>
		static eigentumsartConverter()
		{
			_liste = new List<string>();
			foreach (eeigentumsart e in Enum.GetValues(typeof(eeigentumsart)))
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
			// Leaves out the first entry, the optional one, and returns a new copy on each call.
			// With an empty enum, GetRange(1, -1) throws.
			get { return _liste.GetRange(1, _liste.Count - 1); }
		}

		/// <summary>Einen Text aus der Enum auslesen</summary>
		/// <param name="e">Enumwert</param>
		public static string Convert(eeigentumsart e)
		{
			// Indexes by the integer value of the enum, so it depends on the contiguous numbering
			// set up in the static constructor.
			return _liste [(int)e];
		}

		/// <summary>Enumwert aus Text zurückgeben</summary>
		/// <param name="s">Text</param>
		public static eeigentumsart Convert(string s)
		{
			return (eeigentumsart)FastStringEnumHelper.StringtoEnum(s, _liste);
		}

	}
}
