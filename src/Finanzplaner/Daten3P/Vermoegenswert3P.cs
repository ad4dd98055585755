/*
 * Represents one asset as a list element and decides whether an existing VermoegensWert record is
 * the same asset. IsUpdate compares by the first key that both sides have filled: ExternalID, then
 * FP24ID, then description together with asset kind. The kind check maps this object's kind onto
 * the record's kind through ArtVermoegenswert3pConverter.
 */
using System;

using Finanzplaner.Daten3P.Enums;

namespace Finanzplaner.Daten3P
{
	public sealed class Vermoegenswert3P : ListElement3P
	{
		private String _externalID;

		/// <summary>
		/// UseForComparison is false in the attribute, but IsUpdate still matches on this value
		/// first.
		/// </summary>
		[Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false, DatenTyp = "String")]
		public String ExternalID
		{
			get { return _externalID; }
			set { _externalID = value; }
		}

		private eArtVermoegenswert3P? _art;

		[Fall3PProp(NameGUI = "Art des Vermögenswerts", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", 
			Kommentar = "Die Art des Vermögenswerts (Kunst, Schmuck, Sammlung(en), Sonstiges oder undefiniert).", 
			DatenTyp = "eArtVermoegenswert3P (nullbar)")]
		public eArtVermoegenswert3P? ArtVermoegenswert
		{
			get { return _art; }
			set { _art = value; }
		}

		private ePerson3P? _eigentuemer;

		[Fall3PProp(NameGUI = "Eigentümer (Zuordnung)", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", 
			Kommentar = "Die Person des Eigentümers des Vermögenswertes.", DatenTyp = "ePerson3P (nullbar)")]
		public ePerson3P? Eigentuemer
		{
			get { return _eigentuemer; }
			set { _eigentuemer = value; }
		}

		private String _beschreibung;

		[Fall3PProp(NameGUI = "Beschreibung", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", 
			Kommentar = "Nähere Beschreibung des Vermögenswertes.", DatenTyp = "String")]
		public String Beschreibung
		{
			get { return _beschreibung; }
			set { _beschreibung = value; }
		}

		private double? _wert;
		/// <summary>
		/// The range of 0 to 20,000,000 is only declared in the attribute's strings. The setter
		/// accepts any double, or null.
		/// </summary>
		[Fall3PProp(NameGUI = "Wert", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", 
			Kommentar = "Der Wert des Vermögenswertes (in €).", DatenTyp = "Double (nullbar)", MaxValue = "20.000.000", MinValue = "0")]
		public double? Wert
		{
			get { return _wert; }
			set { _wert = value; }
		}

		#region Einzelmethoden

		/// <summary>
		/// Only null is rejected before the keys are compared. The record's kind is tested only on
		/// the description path.
		/// </summary>
		public Boolean IsUpdate(VermoegensWert vermoegensWert)
		{
			if (vermoegensWert == null)
			{
				return false;
			}

			// Versuche einen Vergleich über den Identifier
			if (!String.IsNullOrEmpty(this.ExternalID))
			{
				// If both ExternalIDs are present, their equality is final. Differing IDs return
				// false even when the FP24IDs or descriptions would match.
				if (!String.IsNullOrEmpty(vermoegensWert.ExternalID))
				{
					return this.ExternalID == vermoegensWert.ExternalID;
				}
			}

			// Versuche einen Vergleich über die ID
			if (!String.IsNullOrEmpty(this.FP24ID))
			{
				// FP24ID is inherited rather than declared here. This step is reached only when an
				// ExternalID is missing on either side.
				if (!String.IsNullOrEmpty(vermoegensWert.FP24ID))
				{
					return this.FP24ID == vermoegensWert.FP24ID;
				}
			}

			if (!String.IsNullOrEmpty(this.Beschreibung))
			{
				if (!String.IsNullOrEmpty(vermoegensWert.Beschreibung))
				{
					// Without a set ArtVermoegenswert, equal descriptions still yield false. The
					// description comparison is ordinal and case-sensitive.
					if (this.ArtVermoegenswert.HasValue)
					{
						return (this.Beschreibung == vermoegensWert.Beschreibung) && ArtVermoegenswertCompatible(vermoegensWert.ArtVermoegenswert);
					}
				}
			}

			// Reached when no key is filled on both sides.
			return false;
		}

		/// <summary>
		/// Converts this object's kind into an eArtVermoegenswert, passing the record's current
		/// kind as the second argument. The kinds count as compatible only when the result equals
		/// that current kind.
		/// </summary>
		private Boolean ArtVermoegenswertCompatible(eArtVermoegenswert currentArtVermoegenswert)
		{
			var artVermoegenswert = ArtVermoegenswert3pConverter.ToArtVermoegenswert(this.ArtVermoegenswert, currentArtVermoegenswert);
			return (artVermoegenswert == currentArtVermoegenswert);
		}

		#endregion

	}
}
