/*
 * Groups a person's postal address and contact channels: one nested Anschrift3P plus five strings
 * for private phone, business phone, mobile, and private and business email. Each property passes
 * straight through to its field without trimming, format checks or length limits.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Finanzplaner.Daten3P
{
	public sealed class Kontaktdaten3P
	{
		/// <summary>
		/// Null after construction, so code reaching into address fields must allow for a missing
		/// Anschrift3P.
		/// </summary>
		private Anschrift3P m_Anschrift;
		private System.String m_TelefonPrivat;
		private System.String m_TelefonGeschaeftlich;
		private System.String m_Mobil;
		private System.String m_EMailPrivat;
		private System.String m_EMailGeschaeftlich;
	
		public Kontaktdaten3P()
		{
		}

		/// <summary>
		/// Stores the given reference. An Anschrift3P shared between two contact records therefore
		/// changes in both.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Anschrift",
			PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
			Kommentar = "Die Anschrift (vorzugsweise die Privatanschrift) der betreffenden Person.", DatenTyp = "Anschrift3P")]
		public Anschrift3P Anschrift { get { return m_Anschrift; } set { m_Anschrift = value; } }

		/// <summary>
		/// The 100-character limit here and on the four strings below is attribute text only.
		/// Longer strings are stored unchanged.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Telefon privat", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
			MinValue = "0 Zeichen", MaxValue = "100 Zeichen",
			Kommentar = "Die private Telefonnummer (vorzugsweise im Festnetz; falls kein Festnetzanschluss vorhanden, die private Mobilfunknummer).", DatenTyp = "String")]
		public System.String TelefonPrivat { get { return m_TelefonPrivat; } set { m_TelefonPrivat = value; } }

		[Fall3PPropAttribute(NameGUI = "Telefon geschäftlich", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
			MinValue = "0 Zeichen", MaxValue = "100 Zeichen",
			Kommentar = "Die geschäftliche Telefonnummer (vorzugsweise im Festnetz; falls kein Festnetzanschluss vorhanden, die geschäftliche Mobilfunknummer).", DatenTyp = "String")]
		public System.String TelefonGeschaeftlich { get { return m_TelefonGeschaeftlich; } set { m_TelefonGeschaeftlich = value; } }

		[Fall3PPropAttribute(NameGUI = "Mobil", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
			MinValue = "0 Zeichen", MaxValue = "100 Zeichen",
			Kommentar = "Die (vorzugsweise private) Mobilfunknummer.", DatenTyp = "String")]
		public System.String Mobil { get { return m_Mobil; } set { m_Mobil = value; } }

		[Fall3PPropAttribute(NameGUI = "E-Mail privat", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
			MinValue = "0 Zeichen", MaxValue = "100 Zeichen",
			Kommentar = "Die private E-Mail-Adresse.", DatenTyp = "String")]
		public System.String EMailPrivat { get { return m_EMailPrivat; } set { m_EMailPrivat = value; } }

		[Fall3PPropAttribute(NameGUI = "E-Mail geschäftlich", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
			MinValue = "0 Zeichen", MaxValue = "100 Zeichen",
			Kommentar = "Die geschäftliche E-Mail-Adresse.", DatenTyp = "String")]
		public System.String EMailGeschaeftlich { get { return m_EMailGeschaeftlich; } set { m_EMailGeschaeftlich = value; } }
	}
}
