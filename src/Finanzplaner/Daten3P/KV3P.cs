/*
 * Holds one person's health insurance data. The type, the three PKV amounts, the GKV add-on and
 * the childless flag are nullable and stay null until set, and the insurer name is a plain string.
 * Each property reads and writes its private field directly, with no checks or side effects. The
 * Fall3PPropAttribute on each property carries a screen label, a screen path, range text, a German
 * description and a type name as strings, and nothing in this class reads them. Kind3P holds one
 * instance of this class for a child's insurance.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Windows.Media;
using Finanzplaner.Daten3P.Enums;
using Finanzplaner.Ressourcen;
using Brush = System.Windows.Media.Brush;
using FontFamily = System.Windows.Media.FontFamily;

namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// Datencontainer für die Daten der Krankenversicherung einer Person.
	/// </summary>
	public sealed class KV3P
	{
		/// <summary>
		/// Nullable, so "no type chosen" is kept apart from every enum value. Nothing here ties the
		/// PKV and GKV fields to this type, so all of them can hold values whatever type is set.
		/// </summary>
		private System.Nullable<eKrankenversicherung3P> m_Versicherungstyp;
		private System.Nullable<System.Double> m_PKV_BeitragBasisleistungen;
		private System.Nullable<System.Double> m_PKV_BeitragKomfortleistungen;
		private System.Nullable<System.Double> m_PKV_BeitragPflege;
		private System.Nullable<System.Double> m_GKV_Zusatzbeitrag;
		private System.Nullable<System.Boolean> m_GKV_KinderlosAb23;
		private System.String m_Beschreibung;

		/// <summary>
		/// Sets nothing, so a new instance has every field null, which reads as nothing entered
		/// yet.
		/// </summary>
		public KV3P()
		{
		}

    [Fall3PPropAttribute(NameGUI = "Kranken\u00ADversicherungs\u00ADtyp",
PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...",
Kommentar = "Der Krankenversicherungsstatus der Person (pflichtvers., freiwillig gesetzlich vers., privat vers. ...).",
DatenTyp = "eKrankenversicherung3P (nullbar)")]
    public System.Nullable<eKrankenversicherung3P> Versicherungstyp { get { return m_Versicherungstyp; } set { m_Versicherungstyp = value; } }

    /// <summary>
    /// The range "0" to "5000" exists only as attribute text. The setter stores any double,
    /// including negatives, NaN or amounts above 5000.
    /// </summary>
    [Fall3PPropAttribute(NameGUI = "PKV-Beitrag Basis-/...leistungen mtl.",
PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...",
MinValue = "0", MaxValue = "5000",
Kommentar = "Mtl. Beitrag zu den Basisleistungen (inkl. eines eventuell vorhandenen AG-Zuschusses; ausgeblendet, wenn keine priv. KV).",
DatenTyp = "Double (nullbar)")]
    public System.Nullable<System.Double> PKV_BeitragBasisleistungen { get { return m_PKV_BeitragBasisleistungen; } set { m_PKV_BeitragBasisleistungen = value; } }

    [Fall3PPropAttribute(NameGUI = "PKV-Beitrag .../Komfort\u00ADleistungen mtl.", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...",
MinValue = "0", MaxValue = "5000",
Kommentar = "Mtl. Beitrag zu den Komfortleistungen (inkl. eines eventuell vorhandenen AG-Zuschusses); ausgeblendet, wenn keine priv. KV).",
DatenTyp = "Double (nullbar)")]
    public System.Nullable<System.Double> PKV_BeitragKomfortleistungen { get { return m_PKV_BeitragKomfortleistungen; } set { m_PKV_BeitragKomfortleistungen = value; } }

    /// <summary>
    /// The stated upper bound here is 500, a tenth of the 5000 on the two PKV contribution
    /// properties above. As with those, the setter does not check it.
    /// </summary>
    [Fall3PPropAttribute(NameGUI = "Pflege-Gesamt\u00ADbeitrag mtl.",
PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...",
MinValue = "0", MaxValue = "500",
Kommentar = "Mtl. Beitrag zur Pflegeversicherung (inkl. eines eventuell vorhandenen AG-Zuschusses; ausgeblendet, wenn keine priv. KV).",
DatenTyp = "Double (nullbar)")]
    public System.Nullable<System.Double> PKV_BeitragPflege { get { return m_PKV_BeitragPflege; } set { m_PKV_BeitragPflege = value; } }

    /// <summary>
    /// The stated range is 0 to 2000, but the setter does not check it either. The attribute text
    /// says the value is hidden when there is no statutory insurance, and the class does not
    /// enforce that.
    /// </summary>
    [Fall3PPropAttribute(NameGUI = ".../GKV Zusatz\u00ADbeitrag",
PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...",
MinValue = "0", MaxValue = "2000",
Kommentar = "Arbeitnehmer-Zusatzbeitrag (ausgeblendet, wenn keine gesetzl. KV).",
DatenTyp = "Double (nullbar)")]
    public System.Nullable<System.Double> GKV_Zusatzbeitrag { get { return m_GKV_Zusatzbeitrag; } set { m_GKV_Zusatzbeitrag = value; } }

    /// <summary>
    /// Has three states: true, false, or null when the question has not been answered.
    /// </summary>
    [Fall3PPropAttribute(NameGUI = "Kinderlos, ab 23 Jahre",
PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...",
Kommentar = "Gibt an, ob die Person keine Kinder hat und älter als 23 Jahre ist (ausgeblendet, wenn keine gesetzl. KV oder Kinder vorhanden sind).",
DatenTyp = "Boolean (nullbar)")]
    public System.Nullable<System.Boolean> GKV_KinderlosAb23 { get { return m_GKV_KinderlosAb23; } set { m_GKV_KinderlosAb23 = value; } }

    /// <summary>
    /// Null until assigned. Null and an empty string are stored as different values.
    /// </summary>
    [Fall3PPropAttribute(NameGUI = "Kranken\u00ADversicherung",
PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...",
Kommentar = "Name der Krankenkasse.",
DatenTyp = "String")]
    public System.String Beschreibung { get { return m_Beschreibung; } set { m_Beschreibung = value; } }

  }
}
