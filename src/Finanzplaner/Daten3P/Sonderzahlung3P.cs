/*
 * Holds one special payment as three independent values (description, month and amount) with no
 * validation and no derived state. Each property carries Fall3PProp metadata that places it as one
 * column of the salary-details payment table.
 */
using System;

using Finanzplaner.Daten3P.Enums;

namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// Beschreibt eine Sonderzahlung (Betrag, Monat, Beschreibung).
	/// </summary>
	public sealed class Sonderzahlung3P : ListElement3P
	{
		private String _beschreibung;

		/// <summary>
		/// The three properties share the same PfadGUI and differ in NameGUI only by their column
		/// number, 1 to 3; this one is column 1.
		/// </summary>
		[Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 1. Spalte]", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | " +
			"Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben", 
			Kommentar = "Die Beschreibung der jeweiligen Sonderzahlung (z. B. 13. Gehalt, Urlaubsgeld, Weihnachtsgeld, Tantiemen, ...).", 
			DatenTyp = "String")]
		public String Beschreibung
		{
			get { return _beschreibung; }
			set { _beschreibung = value; }
		}

		/// <summary>
		/// Nullable, so a payment can exist without a month assigned.
		/// </summary>
		private eMonat3P? _monat;

		[Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 2. Spalte]", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | " +
			"Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben", 
			Kommentar = "Der Monat der jeweiligen (regelmäßig wiederkehrenden) Sonderzahlung.", DatenTyp = "eMonat3P (nullbar)")]
		public eMonat3P? SonderzahlungMonat
		{
			get { return _monat; }
			set { _monat = value; }
		}

		/// <summary>
		/// Null means no amount is set. The setter stores any double, because the range of
		/// -1,000,000 to 1,000,000 lives only in the attribute's MinValue and MaxValue strings,
		/// which are written in German number format.
		/// </summary>
		private double? _betrag;

		[Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 3. Spalte]", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | " +
			"Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben", 
			Kommentar = "Der Betrag der jeweiligen Sonderzahlung.", DatenTyp = "Double (nullbar)", MaxValue = "1.000.000", MinValue = "-1.000.000")]
		public double? Betrag
		{
			get { return _betrag; }
			set { _betrag = value; }
		}
	}
}
