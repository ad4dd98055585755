using System;
using Finanzplaner.Daten3P.V3.Comparer;
using Finanzplaner.Daten3P.V3.Enums;

namespace Finanzplaner.Daten3P.V3
{
	/// <summary>
	/// Sparziel
	/// </summary>
	public sealed class Sparziel3P_V3 : ListElement3P_V3 
	{
		#region private 

		private bool? _aktiv;
		private ePerson3P_V3? _zuordnung;
		private string _beschreibung;
		private double? _zielkapital;
		private DateTime? _zielZeitpunkt;
		private bool? _ersatzinvestitionGeplant;

		private double? _aktuellerSparStand;
		#endregion

		#region Konstruktor
		/// <summary>
		/// Konstruktor
		/// </summary>
		public Sparziel3P_V3()
		{
		}
		#endregion

		/// <summary>
		/// Aktiv and VorhandenesKapital carry no Fall3PProp attribute, unlike the other properties
		/// of this class.
		/// </summary>
		public bool? Aktiv
		{
			get { return _aktiv; }
			set { _aktiv = value; }
		}

		/// <summary>
		/// Die Zuordnung des Sparziels zu einer der z. B. beiden Personen (1P und 2P).
		/// </summary>
		[Fall3PProp(NameGUI = "Zuordnung", PfadGUI = "Zuordnung", Kommentar = "Die Zuordnung des Sparziels.",
			DatenTyp = "ePerson3P_V3", DatenTypErfassungsstecke = eValueType.Enumeration, UseForComparisonMIRINIA=true)]
		public ePerson3P_V3? Zuordnung
		{
			// Zuordnung, Beschreibung and Zielkapital are the properties flagged
			// UseForComparisonMIRINIA. ZielZeitpunkt and Ersatzinvestition are not flagged.
			get { return _zuordnung; }
			set { _zuordnung = value; }
		}

		/// <summary>
		/// Die Beschreibung des Sparziels (z. B. Ersatz-PKW, Eigentumswohnung, ...).
		/// </summary>
		[Fall3PProp(NameGUI = "Beschreibung", PfadGUI = "Beschreibung", Kommentar = "Die Beschreibung des Sparziels.",
			DatenTyp = "String", UseForComparisonMIRINIA=true)]
		public String Beschreibung
		{
			get { return _beschreibung; }
			set { _beschreibung = value; }
		}

		/// <summary>
		/// Das Zielkapital des Sparziels.
		/// </summary>
		[Fall3PProp(NameGUI = "Zielkapital", PfadGUI = "Zielkapital",
			Kommentar = "Das Zielkapital des Sparziels.", DatenTyp = "Double (nullbar)", UseForComparisonMIRINIA=true)]
		public double? Zielkapital
		{
			get { return _zielkapital; }
			set { _zielkapital = value; }
		}

		/// <summary>
		/// Der Zielzeitpunkt des Sparziels.
		/// </summary>
		[Fall3PProp(NameGUI = "Ziel Zeitpunkt", PfadGUI = "ZielZeitpunkt", Kommentar = "Der Zielzeitpunkt des Sparziels.",
			DatenTyp = "DateTime (nullbar)")]
		public DateTime? ZielZeitpunkt
		{
			get { return _zielZeitpunkt; }
			set { _zielZeitpunkt = value; }
		}

		[Fall3PProp(NameGUI = "Ersatzinvestition geplant?", PfadGUI = "Zielkapital",
			Kommentar = "Die Ersatzinvestition des Sparziels.", DatenTyp = "Boolean (nullbar)")]
		public bool? Ersatzinvestition
		{
			get { return _ersatzinvestitionGeplant; }
			set { _ersatzinvestitionGeplant = value; }
		}

		/// <summary>
		/// Der heute schon vorhandene Sparstand.
		/// </summary>
		public double? VorhandenesKapital
		{
			get { return _aktuellerSparStand; }
			set { _aktuellerSparStand = value; }
		}

		/// <summary>
		/// Kommentar
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Beschreibung "Auto" with Zielkapital 5000 gives "Auto  (5000)" with two spaces. An
			// empty description gives " (5000)", and a null Zielkapital gives empty parentheses.
			// The number is formatted with the current culture.
			return (String.IsNullOrEmpty(Beschreibung) ? "" : Beschreibung + " ") +
					" (" + Zielkapital + ")";
		}
	}
}
