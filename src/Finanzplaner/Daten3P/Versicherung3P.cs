using Finanzplaner.Daten3P.Comparer;
using Finanzplaner.Daten3P.Enums;
using Finanzplaner.SharedEnums;

using System;
namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Die Klasse {Versicherung3P} dient der Angabe der Versicherungsdaten einer versicherten Person oder einer Sachversicherung.
    /// </summary>
    public class Versicherung3P : ListElement3P
    {
        /// <summary>
        /// Die {ExternalID} ist ein internes Feld und enthält eine Nummer, anhand derer beim Update die Zuordnung der Inhalte auf der {Versicherung3P} vorgenommen wird.
        /// Dieses Feld wird nur innerhalb der Importe aus Drittprogrammen ausgefüllt und hat daher keinen Bezug zur {ExternalID} eines {Objekt3P}.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false, DatenTyp = "String")]
        public String ExternalID { get; set; }

        /// <summary>
        /// Contract number kept as a string, so leading zeros and letters pass through unchanged.
        /// </summary>
        [Fall3PProp(NameGUI = "Vertragsnummer",
					Kommentar = "Die Vertragsnummer.",
					PfadGUI = "Vorsorgen + Anlagen | ... | Bearbeiten | Analyserelevant | ...",
					DatenTyp = "String")]
		public String Vertragsnummer { get; set; }

		/// <summary>
		/// Nullable, so a payment mode the source left empty stays null and is not mistaken for the
		/// first enum value.
		/// </summary>
		[Fall3PProp(NameGUI = "Zahlweise",
					Kommentar = "Die Zahlweise des Beitrags/der Prämie.",
					PfadGUI = "Vorsorgen + Anlagen | ... | Bearbeiten | Analyserelevant | Beitrag / Laufzeit",
					DatenTyp = "eZahlweise3P (nullbar)")]
		public eZahlweise3P? Zahlweise { get; set; }

		/// <summary>
		/// Limits are given as strings in German date notation (day.month.year); start and end
		/// share the same 1900–2300 range.
		/// </summary>
		[Fall3PProp(NameGUI = "Versicherungsbeginn",
					Kommentar = "Der Versicherungsbeginn.",
					PfadGUI = "Vorsorgen + Anlagen | ... | Bearbeiten | Analyserelevant | Beitrag / Laufzeit",
					MinValue = "01.01.1900",
					MaxValue = "01.01.2300",
					DatenTyp = "DateTime (nullbar)")]
		public DateTime? Versicherungsbeginn { get; set; }

		[Fall3PProp(NameGUI = "Versicherungsablauf",
					Kommentar = "Der Versicherungsablauf.",
					PfadGUI = "Vorsorgen + Anlagen | ... | Bearbeiten | Analyserelevant | Beitrag / Laufzeit",
					MinValue = "01.01.1900",
					MaxValue = "01.01.2300",
					DatenTyp = "DateTime (nullbar)")]
		public DateTime? Versicherungsablauf { get; set; }

		/// <summary>
		/// Limits are written with dots as thousand separators and include negatives, so anything
		/// from −20,000,000 to 20,000,000 € passes.
		/// </summary>
		[Fall3PProp(NameGUI = "Beitrag / Prämie",
					Kommentar = "Der Beitrag bzw. die Prämie (in €).",
					PfadGUI = "Vorsorgen + Anlagen | ... | Bearbeiten | Analyserelevant | Beitrag / Laufzeit",
					MinValue = "-20.000.000",
					MaxValue = "20.000.000",
					DatenTyp = "Double (nullbar)")]
		public Double? Beitrag { get; set; }

		/// <summary>
		/// Internal flag with no GUI path; being a plain Boolean, it is false unless the import
		/// sets it.
		/// </summary>
		[Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "Boolean")]
		public Boolean AlleFelderUeberschreibbar { get; set; }
	}
}
