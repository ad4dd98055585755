/*
 * Provides shared building blocks for the input and result types: two converters map enum values
 * to strings through a list built once from the enum, and a JSON converter hands its reads and
 * writes to one of them. Input models derive from the empty Input class and tag each property with
 * MMXMLParserAttribute, which records occurrence limits, a path, a data type and a comment.
 * SachVersErgebnisseBase and TarifBase hold error details and the fields of one tariff row.
 */
namespace GarviTra
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;
	using GarviTra.Unfall.Enums;
    using Finanzplaner.SharedEnums.Enums;
    using GarviTra.Wohngebaeude;
	using Finanzplaner.Allgemein;

    #region JaNeinOptionalConverter

    /// <summary>
    /// Both overrides hand off to JaNeinOptionalConverter, so JSON text uses the same strings as
    /// its EnumItems list.
    /// </summary>
    public class eJaNeinOptionalConverterJsonConverter : eUniversalJsonConverter<eJaNeinOptional>
	{
		public override eJaNeinOptional GetValue(string text)
		{
			return JaNeinOptionalConverter.Convert(text);
		}

		public override string SetValue(eJaNeinOptional wert)
		{
			return JaNeinOptionalConverter.Convert(wert);
		}
	}

	/// <summary>
	/// One string per eJaNeinOptional value is kept in a static list that the static constructor
	/// fills once, before the first member access. Both Convert overloads read that one list.
	/// </summary>
	public sealed class JaNeinOptionalConverter
	{
		private static List<string> _liste;

		static JaNeinOptionalConverter()
		{
			_liste = new List<string>();
			
			// Enum.GetValues returns values sorted by numeric value, so list position k holds the
			// text of the k-th smallest value. Convert(e) below relies on that position equalling
			// (int)e.
			foreach (eJaNeinOptional o in Enum.GetValues(typeof (eJaNeinOptional)))
			{
				_liste.Add(o.stringValueOf());
			}
		}

		/// <summary>
		/// Returns the shared list itself, not a copy. Changing it through this property changes
		/// what both Convert overloads return for every caller.
		/// </summary>
		public static List<string> EnumItems
		{
			get { return _liste; }
		}
		/// <summary>
		/// Unlike EnumItems, these three build a new two-entry list on every call. Pflicht and
		/// JaNeinJa give the same order; NeinJa gives the reverse.
		/// </summary>
		public static List<string> EnumItemsPflicht
		{
			get { return new List<string> {"Ja","Nein"}; }
		}
		public static List<string> EnumItemsJaNein
		{
			get { return new List<string> { "Ja", "Nein" }; }
		}
		public static List<string> EnumItemsNeinJa
		{
			get { return new List<string> { "Nein", "Ja" }; }
		}

		/// <summary>
		/// Indexes the list by the enum's integer value, so the values must run 0, 1, 2 without
		/// gaps. A value of 1 returns the second entry, and an out-of-range value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static string Convert(eJaNeinOptional e)
		{
			return _liste[(int) e];
		}

		public static eJaNeinOptional Convert(string s)
		{
			return (eJaNeinOptional) s.StringtoEnum(_liste);
		}
	}

	/// <summary>
	/// Uses the same scheme for eJaNeinTeilweise, with its own static list and without the fixed
	/// two-entry lists.
	/// </summary>
	public sealed class JaNeinTeilweiseConverter
	{
		private static List<string> _liste;

		static JaNeinTeilweiseConverter()
		{
			_liste = new List<string>();

			foreach (eJaNeinTeilweise o in Enum.GetValues(typeof (eJaNeinTeilweise)))
			{
				_liste.Add(o.stringValueOf());
			}
		}

		public static List<string> EnumItems
		{
			get { return _liste; }
		}

		public static string Convert(eJaNeinTeilweise e)
		{
			return _liste[(int) e];
		}

		public static eJaNeinTeilweise Convert(string s)
		{
			return (eJaNeinTeilweise) s.StringtoEnum(_liste);
		}
	}
	#endregion

	#region Eingaben

	public class HundEingaben : Input
	{
		private eJaNeinOptional _mischling_hund = eJaNeinOptional.Nein;

		/// <summary>
		/// Binds to the optional-parameter constructor: MinOccurs 0, MaxOccurs 1, empty Kommentar
		/// and Pfad, Datentyp unbekannt.
		/// </summary>
		[MMXMLParser(0, 1, "")]
		public string Rasse_Tier { get; set; } = "";

		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional mischling_hund
		{
			get { return _mischling_hund; }
			set { _mischling_hund = value; }
		}

		[MMXMLParser(0, 1, "")]
		public string Rasse_Tiera { get; set; } = "";
	}

	public class Input
	{
	}

	#endregion

	#region Attributes

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class MMXMLParserAttribute : Attribute
	{
		/// <summary>
		/// Defaultvalue starts as boxed true whatever the property's type. No constructor changes
		/// it; only a named argument does.
		/// </summary>
		private object _Defaultvalue = true;
		private bool _UseAES = false;
		private bool _WriteIfDefaultValue = true;
		private bool _NeverWrite = false;
		private string _pfad = string.Empty;
		private int _MinOccurs;
		private int _MaxOccurs = 1;
		private string _Kommentar = string.Empty;
		private string _value;
		private eDatentyp _Datentyp;

		public bool UseAES
		{
			get
			{
				return _UseAES;
			}
			set
			{
				_UseAES = value;
			}
		}

		public object Defaultvalue
		{
			get { return _Defaultvalue; }
			set { _Defaultvalue = value; }
		}

		public bool WriteIfDefaultValue
		{
			get { return _WriteIfDefaultValue; }
			set { _WriteIfDefaultValue = value; }
		}

		public bool NeverWrite
		{
			get { return _NeverWrite; }
			set { _NeverWrite = value; }
		}

		public string Pfad
		{
			get { return _pfad; }
			set { _pfad = value; }
		}

		public int MinOccurs
		{
			get { return _MinOccurs; }
			set { _MinOccurs = value; }
		}

		public int MaxOccurs
		{
			get { return _MaxOccurs; }
			set { _MaxOccurs = value; }
		}

		public string Kommentar
		{
			get { return _Kommentar; }
			set { _Kommentar = value; }
		}

		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		public eDatentyp Datentyp
		{
			get { return _Datentyp; }
			set { _Datentyp = value; }
		}

		public MMXMLParserAttribute(string Pfad, eDatentyp _datentyp)
		{
			_pfad = Pfad;
			_Datentyp = _datentyp;
			_MinOccurs = 0;
			_MaxOccurs = 1;
			_Kommentar = string.Empty;
		}

		public MMXMLParserAttribute(eDatentyp _datentyp)
		{
			_pfad = string.Empty;
			_Datentyp = _datentyp;
			_MinOccurs = 0;
			_MaxOccurs = 1;
			_Kommentar = string.Empty;
		}

		/// <summary>
		/// A lone string argument binds here rather than to the optional-parameter overload,
		/// because C# prefers a candidate that needs no default arguments. The string becomes
		/// Kommentar, not Pfad.
		/// </summary>
		public MMXMLParserAttribute(string kommentar)
		{
			_pfad = string.Empty;
			_Datentyp = eDatentyp.unbekannt;
			_MinOccurs = 0;
			_MaxOccurs = 1;
			_Kommentar = kommentar;
		}

		public MMXMLParserAttribute(int _minOccurs = 0, int _maxOccurs = 1, string kommentar = "")
		{
			_pfad = string.Empty;
			_Datentyp = eDatentyp.unbekannt;
			_MinOccurs = _minOccurs;
			_MaxOccurs = _maxOccurs;
			_Kommentar = kommentar;
		}
	}

    #endregion

    #region Ergebnisse

    /// <summary>
    /// Both public fields stay at the enum's zero value and null until assigned.
    /// </summary>
    public class SachVersErgebnisseBase
	{
		public eMiddleWareError MiddleWareError;
		public string Exception;
	}
	#endregion

	#region GebaeudeDBService

	/// <summary>
	/// Basisklasse für Tarif
	/// </summary>
	public class TarifBase
	{
		public double BeitragZeile { get; set; }

		public string GesellschaftZeile { get; set; }

		public string GesellschaftLogoZeile { get; set; }

		public string TarifZeile { get; set; }

		public int LaufzeitZeile { get; set; }

		public int TarifpunkteZeile { get; set; }

		/// <summary>
		/// Schnittstellen-URL zum Antrag
		/// </summary>
		public string AntragslinkZeile { get; set; }
	}
	#endregion
}
