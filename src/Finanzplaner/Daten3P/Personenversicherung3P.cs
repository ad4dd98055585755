/*
 * Carries a person-insurance contract across the 3P data interface: its sparte, insurer, insured
 * persons, policyholder and one benefit block per kind of cover. Each property has a Fall3PProp
 * attribute that gives its GUI name, GUI path, comment and data type. IsUpdate compares such a
 * record with an existing SonstigeVersicherung, so the caller can either update that contract or
 * create a new one. It tries the identifiers in a fixed order: FP24ID, then ExternalID, then the
 * contract number behind a sparte check. FP24ID, ExternalID and Vertragsnummer are inherited,
 * since this sealed class declares none of them.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.Enums;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// 3P-Datenschnittstelle für alle Personenversicherungen.
	/// </summary>
	public sealed class Personenversicherung3P : Versicherung3P
	{
		#region Properties

		/// <summary>
		/// Die Art der Personenversicherung.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Vertragsart",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Die Art der Personenversicherung.",
			DatenTyp = "ePersonenversicherung3P (nullbar)")]
		public ePersonenversicherung3P? Versicherungssparte { get; set; }

		/// <summary>
		/// Die Versicherungsgesellschaft.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Gesellschaft",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Die Versicherungsgesellschaft.",
			DatenTyp = nameof(String))]
		public string Gesellschaft { get; set; }

		/// <summary>
		/// Die versicherte(n) Person(en).
		/// </summary>
		[Fall3PProp(
			NameGUI = "Versicherte Person(en)",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Die versicherte(n) Person(en).",
			DatenTyp = "Liste von " + nameof(ePerson3P))]
		public List<ePerson3P> VersichertePersonen { get; set; }

		/// <summary>
		/// Der Versicherungsnehmer.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Versicherungsnehmer",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | ...",
			Kommentar = "Der Versicherungsnehmer.",
			DatenTyp = nameof(ePerson3P) + " (nullbar)")]
		public ePerson3P? Versicherungsnehmer { get; set; }

		/// <summary>
		/// Die Leistungen von Erwerbs- und Berufsunfähigkeitsversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) EU/BU",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Erwerbs- und Berufsunfähigkeitsversicherungen.",
			DatenTyp = nameof(LeistungenEUBU3P))]
		public LeistungenEUBU3P LeistungenEUBU { get; set; }

		/// <summary>
		/// Die Leistungen von Pflegeversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Pflege",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Pflegeversicherungen.",
			DatenTyp = nameof(LeistungenPflege3P))]
		public LeistungenPflege3P LeistungenPflege { get; set; }

		/// <summary>
		/// Die Leistungen von Krankenversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) KV",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Krankenversicherungen.",
			DatenTyp = nameof(LeistungenKV3P))]
		public LeistungenKV3P LeistungenKV { get; set; }

		/// <summary>
		/// Die Leistungen von Unfallversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Unfall",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Unfallversicherungen.",
			DatenTyp = nameof(LeistungenUnfall3P))]
		public LeistungenUnfall3P LeistungenUnfall { get; set; }

		/// <summary>
		/// Die Leistungen von Dread-Disease-Versicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Dread-Disease",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Dread-Disease-Versicherungen.",
			DatenTyp = nameof(LeistungenDD3P))]
		public LeistungenDD3P LeistungenDD { get; set; }

		/// <summary>
		/// Die Leistungen von Versicherungen zur Hinterbliebenenabsicherung.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Hinterbliebenenabsicherung",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Versicherungen zur Hinterbliebenenabsicherung.",
			DatenTyp = nameof(LeistungenHinterbliebenenabsicherung3P))]
		public LeistungenHinterbliebenenabsicherung3P LeistungenHinterbliebenenabsicherung { get; set; }

		/// <summary>
		/// Die Leistungen von Grundfähigkeitsversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Grundfähigkeit",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Grundfähigkeitsversicherungen.",
			DatenTyp = nameof(LeistungenGrundfaehigkeit3P))]
		public LeistungenGrundfaehigkeit3P LeistungenGrundfaehigkeit { get; set; }

		/// <summary>
		/// Die Leistungen von Invaliditätsversicherungen.
		/// </summary>
		[Fall3PProp(
			NameGUI = "Leistung(en) Invalidität",
			PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant",
			Kommentar = "Die Leistungen von Invaliditätsversicherungen.",
			DatenTyp = nameof(LeistungenInvaliditaet3P))]
		public LeistungenInvaliditaet3P LeistungenInvaliditaet { get; set; }

		#endregion Properties

		#region Methoden

		/// <summary>
		/// Gibt <c>true</c> zurück, falls das 3P-Objekt dieselbe Versicherung repräsentiert, wie die gegebene SonstigeVersicherung.
		/// </summary>
		/// <param name="sv">Das FP-Objekt.</param>
		/// <returns><c>true</c> = Update, <c>false</c> -> neue Versicherung.</returns>
		public bool IsUpdate(SonstigeVersicherung sv)
		{
			// A missing target, or one that is not a person insurance, can never be an update, so
			// the 3P record is treated as a new contract.
			if (sv == null || !sv.IsPersonenversicherung())
				return false;

			// Equal non-empty FP24IDs settle the match at once. Differing or missing ones do not
			// reject it: FP24ID "A" against "B" falls through to the ExternalID check.
			if (!string.IsNullOrEmpty(FP24ID) &&
			    !string.IsNullOrEmpty(sv.FP24ID) &&
			    FP24ID == sv.FP24ID)
				return true;

			// Once both sides carry an ExternalID, that comparison alone decides. Unequal IDs
			// return false even if the contract numbers below would match, so the Vertragsnummer
			// check runs only when at least one ExternalID is null or empty.
			if (!string.IsNullOrEmpty(ExternalID) &&
			    !string.IsNullOrEmpty(sv.ExternalID))
				return ExternalID == sv.ExternalID;

			// The contract number counts only when both numbers are present and the converter,
			// given this record's nullable Versicherungssparte and the target's current one,
			// returns the target's own sparte. Equal numbers under a sparte that fails this check
			// do not count as the same contract.
			if (!string.IsNullOrEmpty(Vertragsnummer) &&
			    !string.IsNullOrEmpty(sv.Vertragsnummer) &&
			    Personenversicherung3pConverter.ToVersicherungssparte(Versicherungssparte, sv.Versicherungssparte) == sv.Versicherungssparte)
				return Vertragsnummer == sv.Vertragsnummer;

			// Reached when no identifier pair was usable or the sparte check failed, so the record
			// is reported as a new insurance and not as an update.
			return false;
		}
		#endregion Methoden
	}
}
