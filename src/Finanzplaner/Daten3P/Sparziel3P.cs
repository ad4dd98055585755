/*
 * Stores one savings goal: whether it is active, which person it belongs to, a description, a
 * target amount and date, a replacement-investment flag, and the capital already on hand. Unlike
 * the other data classes here, its properties carry no Fall3PPropAttribute, so there is no screen
 * label or range text.
 */
using Finanzplaner.Daten3P.Enums;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// Datencontainer für die Daten eines Sparzieles.
	/// </summary>
	public sealed class Sparziel3P : ListElement3P
	{
		#region Felder

		private System.Nullable<System.Boolean> m_Aktiv;
		/// <summary>
		/// Not nullable, so a new goal starts with the enum's zero value rather than an unset
		/// state.
		/// </summary>
		private ePerson3P m_Zuordnung;
		private System.String m_Beschreibung;
		private System.Nullable<System.Double> m_Zielkapital;
		private System.Nullable<System.DateTime> m_ZielZeitpunkt;
		private System.Nullable<System.Boolean> m_Ersatzinvestition;
		private System.Nullable<System.Double> m_Vorhandenkapital;

		#endregion Felder
    
		public System.Nullable<System.Boolean> Aktiv { get { return m_Aktiv; } set { m_Aktiv = value; } }

		public ePerson3P Zuordnung { get { return m_Zuordnung; } set { m_Zuordnung = value; } }

		public System.String Beschreibung { get { return m_Beschreibung; } set { m_Beschreibung = value; } }

		public System.Nullable<System.Double> Zielkapital { get { return m_Zielkapital; } set { m_Zielkapital = value; } }

		public System.Nullable<System.DateTime> ZielZeitpunkt { get { return m_ZielZeitpunkt; } set { m_ZielZeitpunkt = value; } }

		public System.Nullable<System.Boolean> Ersatzinvestition { get { return m_Ersatzinvestition; } set { m_Ersatzinvestition = value; } }

		/// <summary>
		/// Backed by m_Vorhandenkapital; the field and the property are spelled differently.
		/// </summary>
		public System.Nullable<System.Double> VorhandenesKapital { get { return m_Vorhandenkapital; } set { m_Vorhandenkapital = value; } }
	}
}
