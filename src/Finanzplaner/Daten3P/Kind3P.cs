/*
 * Holds the master data of one child: names, birth date, sex, child benefit number, two yes/no
 * answers about liability, and two nested records, a KV3P for health insurance and a
 * HaftungsrisikoAusTaetigkeitUndEhrenamt3P for activities and volunteer work. Every property is a
 * direct get/set on its field with no validation. Rules written only in the attributes, such as
 * the 100-character name limit or the child being younger than both parents, are therefore not
 * enforced by this class. Three ID strings sit beside the data fields without a screen label or
 * path.
 */
using Finanzplaner.Daten3P.Enums;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// Shares ListElement3P as its base class with Sparziel3P, whereas KV3P and Kontaktdaten3P have
	/// no base class here.
	/// </summary>
	public sealed class Kind3P : ListElement3P
    {
		private System.String m_Vorname;
		private System.String m_Nachname;
		private System.Nullable<System.DateTime> m_Geburtsdatum;
		private System.Nullable<eGeschlecht3P> m_Geschlecht;
		private System.String m_Kindergeldnummer;
		private System.Nullable<System.Boolean> m_JagdAusuebung;
		private System.Nullable<System.Boolean> m_AuslandsaufenthaltAusgeschlossen;
		/// <summary>
		/// Both nested records are references that stay null after construction. Code reading
		/// something like Krankenversicherung.Versicherungstyp must test for null first.
		/// </summary>
		private KV3P m_Krankenversicherung;
		private HaftungsrisikoAusTaetigkeitUndEhrenamt3P m_HaftungsrisikoAusTaetigkeitUndEhrenamt;
		private System.String m_ExternalID;
		private System.String m_SitID;
		private System.String m_EvtatiaID;

		/// <summary>
		/// Creates neither nested record, so a new child has no KV3P and no
		/// HaftungsrisikoAusTaetigkeitUndEhrenamt3P until one is assigned.
		/// </summary>
		public Kind3P()
        {
		}

		/// <summary>
		/// ExternalID, EvtatiaID and SitID never appear on screen. They are the only properties
		/// here that set UseForComparison to false.
		/// </summary>
		[Fall3PPropAttribute(Kommentar =
			"Ist internes Feld (erscheint nicht im GUI).",
			DatenTyp = "String", UseForComparison = false)]
		public System.String ExternalID { get { return m_ExternalID; } set { m_ExternalID = value; } }

		/// <summary>
		/// Like ExternalID, it has no NameGUI or PfadGUI. Its parentheses around the field change
		/// nothing in the returned value.
		/// </summary>
		[Fall3PPropAttribute(Kommentar =
			"Ist internes Feld (erscheint nicht im GUI).",
			DatenTyp = "String", UseForComparison = false)]
		public System.String EvtatiaID { get { return (m_EvtatiaID); } set { m_EvtatiaID = value; } }

		[Fall3PPropAttribute(Kommentar =
			"Ist internes Feld (erscheint nicht im GUI).",
			DatenTyp = "String", UseForComparison = false)]
		public System.String SitID { get { return (m_SitID); } set { m_SitID = value; } }

		/// <summary>
		/// The range text "0 Zeichen" to "100 Zeichen" is not checked by the setter, so longer
		/// names and null are stored as given.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Vorname", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Stammdaten",
			MinValue = "0 Zeichen", MaxValue = "100 Zeichen",
			Kommentar = "Der Vorname des Kindes.", DatenTyp = "String")]
		public System.String Vorname { get { return m_Vorname; } set { m_Vorname = value; } }

		[Fall3PPropAttribute(NameGUI = "Nachname", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Stammdaten",
			MinValue = "0 Zeichen", MaxValue = "100 Zeichen",
			Kommentar = "Der Nachname des Kindes.", DatenTyp = "String")]
		public System.String Nachname { get { return m_Nachname; } set { m_Nachname = value; } }

		/// <summary>
		/// The rule that the child must be younger than both parents exists only as MinValue text.
		/// The setter accepts any date, or null.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Geburtsdatum", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Stammdaten",
			MinValue = "(Kind muss jünger als seine beiden Eltern sein)",
			Kommentar = "Das Geburtsdatum des Kindes.", DatenTyp = "DateTime (nullbar)")]
		public System.Nullable<System.DateTime> Geburtsdatum { get { return m_Geburtsdatum; } set { m_Geburtsdatum = value; } }

		[Fall3PPropAttribute(NameGUI = "Geschlecht", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Stammdaten",
			Kommentar = "Das Geschlecht des Kindes.", DatenTyp = "eGeschlecht3P (nullbar)")]
		public System.Nullable<eGeschlecht3P> Geschlecht { get { return m_Geschlecht; } set { m_Geschlecht = value; } }

		[Fall3PPropAttribute(NameGUI = "Kindergeldnummer", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Steuerdaten / Riesterzulage",
			Kommentar = "Die Kindergeldnummer des Kindes.", DatenTyp = "String")]
		public System.String Kindergeldnummer { get { return m_Kindergeldnummer; } set { m_Kindergeldnummer = value; } }

		/// <summary>
		/// The screen label asks about the whole household, but the Kommentar and the stored value
		/// are per child. Each Kind3P holds only its own answer.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Übt einer der Haushalts\u00ADangehörigen die Jagd aus (inkl. Kinder)?",
			PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Jagdausübung",
			Kommentar = "Die Information, ob das Kind die Jagd ausübt.", DatenTyp = "Boolean (nullbar)")]
		public System.Nullable<System.Boolean> JagdAusuebung { get { return m_JagdAusuebung; } set { m_JagdAusuebung = value; } }
		
		[Fall3PPropAttribute(NameGUI = "Auslandsaufenthalt ausgeschlossen?",
			PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung",
			Kommentar = "Gibt an, ob für das Kind ein Auslandsaufenthalt ausgeschlossen ist.", DatenTyp = "Boolean (nullbar)")]
		public System.Nullable<System.Boolean> AuslandsaufenthaltAusgeschlossen { get { return m_AuslandsaufenthaltAusgeschlossen; } set { m_AuslandsaufenthaltAusgeschlossen = value; } }
    
		/// <summary>
		/// The setter stores the reference and does not copy it. If two children are given the same
		/// KV3P instance, a change made through one shows up on the other.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Krankenversicherung",
			PfadGUI = "Stammdaten / Kinder | 2. Kinder",
			Kommentar = "Die Daten zur Krankenversicherung des Kindes.", DatenTyp = "KV3P")]
		public KV3P Krankenversicherung { get { return m_Krankenversicherung; } set { m_Krankenversicherung = value; } }

		/// <summary>
		/// Like Krankenversicherung, this stores a shared reference and is null until assigned.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Besondere ausgeübte Tätigkeiten und Ehrenamt",
			PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung",
			Kommentar = "Enthält (u. a.) die Information, ob das Kind ehrenamtlich tätig ist.", DatenTyp = "HaftungsrisikoAusTaetigkeitUndEhrenamt3P")]
		public HaftungsrisikoAusTaetigkeitUndEhrenamt3P HaftungsrisikoAusTaetigkeitUndEhrenamt { get { return m_HaftungsrisikoAusTaetigkeitUndEhrenamt; } set { m_HaftungsrisikoAusTaetigkeitUndEhrenamt = value; } }

	}
}
