/*
 * Holds one special payment of a case (description, month and amount) and copies it to and from
 * the core Sonderzahlung type. ConvertToKern writes this object's values into a given core object.
 * ConvertFromKern fills this object from one and returns it. Both do nothing when either argument
 * is null. ID and description go through the static Fall_3PHelper.SetGet with a direction flag,
 * the amount through the passed helper instance, and the month through Monat3pConverter.
 */
using System;
using Finanzplaner.Daten3P.V3.Comparer;
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.V3
{
	/// <summary>
	/// Sonderzahlung
	/// </summary>
	public sealed class Sonderzahlung3P_V3 : ListElement3P_V3  , IConvertibleToKern<Sonderzahlung>, IConvertibleToKern<Sonderzahlung, Fall_3PHelper>,
		IConvertibleFromKern<Sonderzahlung, Sonderzahlung3P_V3>, IConvertibleFromKern<Sonderzahlung, Sonderzahlung3P_V3, Fall_3PHelper>
	{

		#region private

		private String _beschreibung;
		private eMonat3P_V3? _monat;
		/// <summary>
		/// Nullable amount; the setter stores any value as it is and does not check the ±1,000,000
		/// range named in the attribute on Betrag.
		/// </summary>
		private double? _betrag;

		#endregion

		#region Konstruktor

		/// <summary>
		/// Konstruktor
		/// </summary>
		public Sonderzahlung3P_V3()
		{

		}
		#endregion

		#region Properties

		/// <summary>
		/// Die Beschreibung der Sonderzahlung 
		/// </summary>
		[Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 1. Spalte]", 
			PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben",
			Kommentar = "Die Beschreibung der jeweiligen Sonderzahlung (z. B. 13. Gehalt, Urlaubsgeld, Weihnachtsgeld, Tantiemen, ...).",
			DatenTyp = "String")]
		public String Beschreibung
		{
			get { return _beschreibung; }
			set { _beschreibung = value; }
		}


		/// <summary>
		/// Der Monat der Sonderzahlung
		/// </summary>
		[Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 2. Spalte]",
			PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben",
			Kommentar = "Der Monat der jeweiligen (regelmäßig wiederkehrenden) Sonderzahlung.",
			DatenTyp = "eMonat3P_V3 (nullbar)")]
		public eMonat3P_V3? SonderzahlungMonat
		{
			get { return _monat; }
			set { _monat = value; }
		}


		/// <summary>
		/// Der Betrag der Sonderzahlung
		/// </summary>
		[Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 3. Spalte]", 
			MaxValue = "1.000.000",
			PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben",
			Kommentar = "Der Betrag der jeweiligen Sonderzahlung.",
			DatenTyp = "Double (nullbar)"
			, MinValue = "-1.000.000"
			)]
		public double? Betrag
		{
			get { return _betrag; }
			set { _betrag = value; }
		}
		#endregion

		#region public Methoden

		/// <summary>
		/// Kommentar
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// C# concatenation turns a null Beschreibung into an empty string, and a null nullable
			// month also prints as empty, so an entry with neither value yields a single space.
			return Beschreibung + " " + SonderzahlungMonat.ToString();
		}
		#endregion

		#region IConvertible

		public void ConvertToKern(Sonderzahlung sz, Fall_3PHelper helper)
		{
			if (sz == null || helper == null)
				return;

			Fall_3PHelper.SetGet(FP24ID, sz.FP24ID, val => FP24ID = val, val => sz.FP24ID = val, eDirection.toKern);
			Fall_3PHelper.SetGet(Beschreibung, sz.Beschreibung, val => Beschreibung = val, val => sz.Beschreibung = val, eDirection.toKern);

			// Betrag is the only field routed through the helper instance rather than the static
			// SetGet, and this is the only use of the helper argument here.
			helper.SetGet(Betrag, sz.Betrag, 
				val => Betrag = val, val => sz.Betrag = val, 
				eDirection.toKern);

			// The month bypasses SetGet: the converter receives this object's month and the core's
			// current month, and its result always replaces the core value.
			sz.SonderzahlungMonat = Monat3pConverter.ToMonat(SonderzahlungMonat, sz.SonderzahlungMonat);
		}

		public Sonderzahlung3P_V3 ConvertFromKern(Sonderzahlung sz, Fall_3PHelper helper)
		{
			if (sz == null || helper == null)
				return null;

			Fall_3PHelper.SetGet(FP24ID, sz.FP24ID, val => FP24ID = val, val => sz.FP24ID = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(Beschreibung, sz.Beschreibung, val => Beschreibung = val, val => sz.Beschreibung = val, eDirection.fromKern);

			helper.SetGet(Betrag, sz.Betrag,
				val => Betrag = val, val => sz.Betrag = val,
				eDirection.fromKern);

			// Only the core month is passed in, so whatever the converter returns overwrites this
			// object's previous month.
			SonderzahlungMonat = Monat3pConverter.FromMonat(sz.SonderzahlungMonat);
			return this;
		}
		#endregion


	}
}
