/*
 * Holds a register entry's name, address parts and register number as six independent string
 * properties, each tagged with Fall3PProp metadata that declares its data type as String; every
 * setter stores the value unchanged, without validation or trimming.
 */
using System;

namespace Finanzplaner.Daten3P
{
	public class Registereintrag3P
	{
		/// <summary>
		/// Each backing field starts as null until its setter runs, so readers must handle null for
		/// all six properties.
		/// </summary>
		private String name;
		[Fall3PProp(NameGUI = "", MinValue = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String")]
		public String Name
		{
			get { return name; }
			set
			{
				name = value;
			}
		}
		private String strasse;
		[Fall3PProp(NameGUI = "", MinValue = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String")]
		public String Strasse
		{
			get { return strasse; }
			set
			{
				strasse = value;
			}
		}
		/// <summary>
		/// A string rather than a number, so house numbers with letter suffixes like 12a fit.
		/// </summary>
		private String hausnummer;
		[Fall3PProp(NameGUI = "", MinValue = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String")]
		public String Hausnummer
		{
			get { return hausnummer; }
			set
			{
				hausnummer = value;
			}
		}
		/// <summary>
		/// Kept as a string, so postal codes with leading zeros keep them.
		/// </summary>
		private String plz;
		[Fall3PProp(NameGUI = "", MinValue = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String")]
		public String PLZ
		{
			get { return plz; }
			set
			{
				plz = value;
			}
		}
		private String ort;
		[Fall3PProp(NameGUI = "", MinValue = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String")]
		public String Ort
		{
			get { return ort; }
			set
			{
				ort = value;
			}
		}
		private String registernummer;
		[Fall3PProp(NameGUI = "", MinValue = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String")]
		public String Registernummer
		{
			get { return registernummer; }
			set
			{
				registernummer = value;
			}
		}
	}
}
