/*
 * Gathers additional personal data for the import: occupation, bank details, liability risks from
 * activities, employer, powers of attorney, tax number and two liability questions about hunting
 * and stays abroad. Most properties carry Fall3PProp metadata with a GUI name, the GUI path where
 * the value is shown, a description and a type label. The class contains no logic; the nested
 * objects stay null unless they are assigned.
 */
using Finanzplaner.Daten3P;
using Finanzplaner.Daten3P.Comparer;
using Finanzplaner.Daten3P.Enums;

using System;
namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Die Klasse Zusatzangaben3P dient der Angabe allgemeiner Zusatzinformationen zur Person
    /// bzw. zu Personen.
    /// </summary>
	public sealed class Zusatzangaben3P
    {
		#region Gruppe Berufsangaben

		/// <summary>
		/// The label is joined from two literals and contains soft hyphens (U+00AD), so the GUI can
		/// break the long words at those points.
		/// </summary>
		[Fall3PProp(NameGUI = "Einkommen aus Haupt\u00AD" + "beschäfti\u00ADgung ...",
					Kommentar = "Berufsangaben wie z. B. der ausgeübte Beruf der betreffenden Person.",
					PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV",
					DatenTyp = "Berufsangaben3P")]
		public Berufsangaben3P Berufsangaben { get; set; }
		#endregion

		#region Gruppe Bankverbindung

		/// <summary>
		/// Only a description and a type label are given; there is no GUI name or path.
		/// </summary>
		[Fall3PProp(Kommentar = "Bankverbindungsdaten.", DatenTyp = "Bankverbindung3P")]
		public Bankverbindung3P Bankverbindung { get; set; }
		#endregion

		#region Gruppe Haftung

		[Fall3PProp(NameGUI = "Besondere ausgeübte Tätigkeiten und Ehrenamt",
					Kommentar = "Enthält Informationen darüber, ob die (erwachsene) Person eine besondere Tätigkeit ausübt oder ehrenamtlich tätig ist.", 
					PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung",
					DatenTyp = "HaftungsrisikoAusTaetigkeitUndEhrenamt3P")]
		public HaftungsrisikoAusTaetigkeitUndEhrenamt3P HaftungsrisikoAusTaetigkeitUndEhrenamt { get; set; }
		#endregion

		#region Gruppe Optionale Tätigkeitsangaben

		#region Arbeitgeber

		[Fall3PProp(NameGUI = "Arbeitgeber - ...", Kommentar = "Der Arbeitgeber der betreffenden Person.", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber", DatenTyp = "Arbeitgeberangaben3P")]
		public Arbeitgeberangaben3P Arbeitgeber { get; set; }
		#endregion

		#region Vollmachten

		#region Steuer/Patientenverfügung

		#region PersonVollmachten

		/// <summary>
		/// This is the only property here without Fall3PProp metadata.
		/// </summary>
		public Vollmachten3P Vollmachten {get;set;}
		#endregion

		#endregion
		#endregion

		#region Steuernummer
		/// <summary>
		/// Kept as a String, so any formatting of the tax number is preserved.
		/// </summary>
		[Fall3PProp(Kommentar = "Steuernummer der betreffenden Person.", DatenTyp = "String")]
		public String Steuernummer { get; set; }
		#endregion

		/// <summary>
		/// The GUI label asks about any household member including children, while the description
		/// refers to the adult person. Null means that no answer was given.
		/// </summary>
		[Fall3PProp(NameGUI = "Übt einer der Haushalts\u00AD" + "angehörigen die Jagd aus (inkl. Kinder)?",
					Kommentar = "Information, ob die (erwachsene) Person die Jagd ausübt.",
					PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Jagdausübung",
					DatenTyp = "Boolean (nullbar)")]
		public Boolean? JagdAusuebung { get; set; }

		/// <summary>
		/// A nullable Boolean, so an unanswered question stays apart from "no".
		/// </summary>
		[Fall3PProp(NameGUI = "Auslandsaufenthalt ausgeschlossen?",
					Kommentar = "Gibt an, ob die jeweilige Person einen Auslandsaufenthalt ausschließt.",
					PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung",
					DatenTyp = "Boolean (nullbar)")]
		public Boolean? AuslandsaufenthaltAusgeschlossen { get; set; }
		#endregion
	}
}
