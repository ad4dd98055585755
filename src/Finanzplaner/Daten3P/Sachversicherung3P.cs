/*
 * Carries a property-insurance contract across the 3P data interface: its sparte, insurer, insured
 * persons, insured risks, policyholder and one benefit block per kind of property cover. Each
 * property has Fall3PProp metadata for its GUI name, path and data type. VersicherteRisiken is the
 * only property here flagged UseForComparison = false. IsUpdate follows the same identifier order
 * as the person-insurance class: FP24ID, then ExternalID, then contract number. It differs in that
 * it accepts only targets that report themselves as property insurance and checks the sparte with
 * the property-insurance converter.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.Enums;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// 3P-Datenschnittstelle für alle Sachversicherungen.
	/// </summary>
	public sealed class Sachversicherung3P : Versicherung3P
	{
		#region Properties

		/// <summary>
		/// Die Art der Sachversicherung.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Vertragsart",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Die Art der Sachversicherung.",
			DatenTyp = nameof(eSachversicherung3P) + " (nullbar)")]
		public eSachversicherung3P? Versicherungssparte { get; set; }

		/// <summary>
		/// Die Versicherungsgesellschaft.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Gesellschaft",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Die Versicherungsgesellschaft.",
			DatenTyp = nameof(String))]
		public string Gesellschaft { get; set; }

		/// <summary>
		/// Die versicherte(n) Person(en).
		/// </summary>
		[Fall3PProp(
			NameGUI = "Versicherte Person(en)",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Die versicherte(n) Person(en).",
			DatenTyp = "Liste von " + nameof(ePerson3P))]
		public List<ePerson3P> VersichertePersonen { get; set; }

		/// <summary>
		/// Liste der versicherten Risiken (KFZs, Immobilien, ...)
		/// </summary>
		[Fall3PProp(
			NameGUI = "versicherte Risiken",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Liste der versicherten Risiken (KFZs, Immobilien, ...)",
			DatenTyp = "Liste von " + nameof(VersichertesRisiko3P),
			UseForComparison = false)]
		public List<VersichertesRisiko3P> VersicherteRisiken { get; set; }

		/// <summary>
		/// Der Versicherungsnehmer.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Versicherungsnehmer",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Der Versicherungsnehmer.",
			DatenTyp = nameof(ePerson3P) + " (nullbar)")]
		public ePerson3P? Versicherungsnehmer { get; set; }

		/// <summary>
		/// Die Leistungen von Haftpflichtversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Haftpflicht",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Haftpflichtversicherungen.",
			DatenTyp = nameof(LeistungenHaftpflicht3P))]
		public LeistungenHaftpflicht3P LeistungenHaftpflicht { get; set; }

		/// <summary>
		/// Die Leistungen von Hausratversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Hausrat",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Hausratversicherungen.",
			DatenTyp = nameof(LeistungenHausrat3P))]
		public LeistungenHausrat3P LeistungenHausrat { get; set; }

		/// <summary>
		/// Die Leistungen von Wohngebäudeversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Wohngebäude",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Wohngebäudeversicherungen.",
			DatenTyp = nameof(LeistungenWohngebaeude3P))]
		public LeistungenWohngebaeude3P LeistungenWohngebaeude { get; set; }

		/// <summary>
		/// Die Leistungen von Rechtsschutzversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Rechtsschutz",
			PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Rechtsschutzversicherungen.",
			DatenTyp = nameof(LeistungenRechtsschutz3P))]
		public LeistungenRechtsschutz3P LeistungenRechtsschutz { get; set; }

		#endregion Properties

		#region Methoden

		/// <summary>
		/// Gibt <c>true</c> zurück, falls das 3P-Objekt dieselbe Versicherung repräsentiert, wie die gegebene SonstigeVersicherung.
		/// </summary>
		/// <param name="sv">Das FP-Objekt.</param>
		/// <returns><c>true</c> = Update, <c>false</c> -> neue Versicherung.</returns>
		public bool IsUpdate(SonstigeVersicherung sv)
		{
			// A null target, or a SonstigeVersicherung that is not a property insurance, is
			// rejected, so a non-property contract is never matched through the identifier checks
			// below.
			if (sv == null || !sv.IsSachversicherung())
				return false;

			// Equal non-empty FP24IDs are a definite match. A mismatch is not a rejection and
			// falls through to the next identifier.
			if (!string.IsNullOrEmpty(FP24ID) &&
			    !string.IsNullOrEmpty(sv.FP24ID) &&
			    FP24ID == sv.FP24ID)
				return true;

			// With ExternalIDs on both sides the result is final: "X" against "Y" returns false
			// without looking at contract numbers at all.
			if (!string.IsNullOrEmpty(ExternalID) &&
			    !string.IsNullOrEmpty(sv.ExternalID))
				return ExternalID == sv.ExternalID;

			// Contract numbers decide only if both are set and the converter, given both sparten,
			// returns the target's own Versicherungssparte. Otherwise this step is skipped.
			if (!string.IsNullOrEmpty(Vertragsnummer) &&
			    !string.IsNullOrEmpty(sv.Vertragsnummer) &&
			    Sachversicherung3pConverter.ToVersicherungssparte(Versicherungssparte, sv.Versicherungssparte) == sv.Versicherungssparte)
				return Vertragsnummer == sv.Vertragsnummer;

			// No usable identifier matched, so the caller treats the record as a new insurance.
			return false;
		}
		#endregion Methoden
	}
}
