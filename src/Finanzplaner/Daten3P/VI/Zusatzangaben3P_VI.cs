/*
 * Holds a person's supplementary case data and converts it to and from the Kern type
 * Zusatzangaben. Most of the work is delegated: each nested object converts its matching Kern
 * part, the nullable hunting flag goes through NullableBoolConverter, and the tax number goes
 * through SetGet. A Fall_3PHelper supplied by the caller is passed on only to the Berufsangaben
 * conversion, in both directions.
 */
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Kundenverwaltung;
using System;

namespace Finanzplaner.Daten3P.VI
{
	/// <summary>
	/// Beinhaltet Zusatzangaben zu einem Fall.
	/// </summary>
	public sealed class Zusatzangaben3P_VI : IConvertibleToKern<Zusatzangaben>, IConvertibleToKern<Zusatzangaben, Fall_3PHelper>, IConvertibleFromKern<Zusatzangaben, Zusatzangaben3P_VI>, IConvertibleFromKern<Zusatzangaben, Zusatzangaben3P_VI, Fall_3PHelper>
	{
		#region Constructors
        public Zusatzangaben3P_VI() { }
        #endregion

		#region Attribute
		#endregion

		#region Properties
		/// <summary>
		/// Berufsangaben wie z. B. der ausgeübte Beruf der betreffenden Person.
		/// </summary>
		[Fall3PProp(NameGUI = "Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", Kommentar = "Berufsangaben wie z. B. der ausgeübte Beruf der betreffenden Person.", DatenTyp = "Berufsangaben3P", UseForComparisonMIRINIA = false, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
		public Berufsangaben3P_VI Berufsangaben { get; set; }

		/// <summary>
		/// Bankverbindungsdaten.
		/// </summary>
		[Fall3PProp(Kommentar = "Bankverbindungsdaten.", DatenTyp = "Bankverbindung3P", UseForComparisonMIRINIA = false)]
		public Bankverbindung3P_VI Bankverbindung { get; set; }

		/// <summary>
		/// Enthält Informationen darüber, ob die (erwachsene) Person eine besondere Tätigkeit ausübt oder ehrenamtlich tätig ist.
		/// </summary>
		[Fall3PProp(NameGUI ="Besondere ausgeübte Tätigkeiten und Ehrenamt", Kommentar = "Enthält Informationen darüber, ob die (erwachsene) Person eine besondere Tätigkeit ausübt oder ehrenamtlich tätig ist.", DatenTyp = "HaftungsrisikoAusTaetigkeitUndEhrenamt3P", PfadGUI ="BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung")]
		public HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI HaftungsrisikoAusTaetigkeitUndEhrenamt { get; set; }

		/// <summary>
		/// Der Arbeitgeber der betreffenden Person.
		/// </summary>
		[Fall3PProp(NameGUI = "Arbeitgeber - ...", Kommentar = "Der Arbeitgeber der betreffenden Person.", DatenTyp = "Arbeitgeberangaben3P", UseForComparisonMIRINIA = false, PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber")]
		public Arbeitgeberangaben3P_VI Arbeitgeber { get; set; }

		/// <summary>
		/// Vollmachten der betreffenden Person.
		/// </summary>
		public Vollmachten3P_VI Vollmachten { get; set; }

		/// <summary>
		/// Steuernummer der betreffenden Person.
		/// </summary>
		[Fall3PProp(Kommentar = "Steuernummer der betreffenden Person.", DatenTyp = "String")]
		public string Steuernummer { get; set; }

		/// <summary>
		/// Information, ob die (erwachsene) Person die Jagd ausübt.
		/// </summary>
		[Fall3PProp(NameGUI = "Jagdausübung", Kommentar = "Information, ob die (erwachsene) Person die Jagd ausübt.", DatenTyp = "Boolean (nullbar)", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Jagdausübung")]
		public bool? JagdAusuebung { get; set; }

		/// <summary>
		/// Gibt an, ob die jeweilige Person einen Auslandsaufenthalt ausschließt.
		/// </summary>
		[Fall3PProp(NameGUI = "Auslandsaufenthalt ausgeschlossen?", Kommentar = "Gibt an, ob die jeweilige Person einen Auslandsaufenthalt ausschließt.", DatenTyp = "Boolean (nullbar)", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung")]
		public bool? AuslandsaufenthaltAusgeschlossen { get; set; }

		#endregion

		#region Methods
		/// <summary>
		/// A null Kern object is ignored. Nested objects write into the sub-objects za already
		/// holds; this method never creates new ones, so whether a nested part arrives depends on
		/// za providing it.
		/// </summary>
		public void ConvertToKern(Zusatzangaben za, Fall_3PHelper helper)
		{
			#region Variablenfestlegung

			if (za == null)
				return;

			#endregion

			// The current Kern value is handed to the converter together with this side's nullable
			// flag.
			za.JagdAusuebung = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(this.JagdAusuebung, za.JagdAusuebung);

			// The null-conditional calls skip any nested object that is null here. The matching
			// Kern part then keeps its existing data unchanged.
			this.Bankverbindung?.ConvertToKern(za.Bankverbindung);
			this.Arbeitgeber?.ConvertToKern(za.Arbeitgeberangaben);
			// Berufsangaben is the only nested conversion that receives the helper.
			this.Berufsangaben?.ConvertToKern(za.Berufsangaben, helper);
			this.HaftungsrisikoAusTaetigkeitUndEhrenamt?.ConvertToKern(za.HaftungsrisikoAusTaetigkeitUndEhrenamt);
			this.Vollmachten?.ConvertToKern(za.VorhandeneVollmachten);
			Fall_3PHelper.SetGet(this.Steuernummer, za.SteuerNr, (val) => this.Steuernummer = val, (val) => za.SteuerNr = val, eDirection.toKern);

		}

		/// <summary>
		/// Returns this instance so calls can be chained. A null Kern object gives null and leaves
		/// every property unchanged.
		/// </summary>
		public Zusatzangaben3P_VI ConvertFromKern(Zusatzangaben za, Fall_3PHelper helper)
		{
			#region Variablenfestlegung

			if (za == null)
				return null;

			#endregion

			// Each nested object is rebuilt from a fresh instance rather than updated in place, so
			// any sub-object held here before is replaced by whatever ConvertFromKern returns. The
			// ?. after new never short-circuits, because a newly constructed object is not null.
			this.Berufsangaben = new Berufsangaben3P_VI()?.ConvertFromKern(za.Berufsangaben, helper);
			this.Bankverbindung = new Bankverbindung3P_VI()?.ConvertFromKern(za.Bankverbindung);
			this.HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI().ConvertFromKern(za.HaftungsrisikoAusTaetigkeitUndEhrenamt);
			this.Arbeitgeber = new Arbeitgeberangaben3P_VI()?.ConvertFromKern(za.Arbeitgeberangaben);
			// Unlike ConvertToKern, only the Kern value is read here; this side's previous flag
			// plays no part.
			this.JagdAusuebung = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(za.JagdAusuebung);
			this.Vollmachten = new Vollmachten3P_VI()?.ConvertFromKern(za.VorhandeneVollmachten);
			// The tax number uses the same SetGet call as in ConvertToKern, differing only in the
			// eDirection value.
			Fall_3PHelper.SetGet(this.Steuernummer, za.SteuerNr, (val) => this.Steuernummer = val, (val) => za.SteuerNr = val, eDirection.fromKern);

			return this;
		}
		#endregion
	}
}
