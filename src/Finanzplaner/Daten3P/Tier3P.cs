/*
 * Represents one pet as a list element and decides whether an existing VermoegensWert record
 * describes the same animal. IsUpdate first rejects null records and records that are not animals.
 * It then compares by the first key that both sides have filled: ExternalID, then FP24ID, then
 * description together with animal kind. The last step defers to
 * ArtVermoegenswertIstDeckungsfaehig, which maps the pet's kind onto the record's kind through
 * ArtTier3pConverter.
 */
using System;

using Finanzplaner.Daten3P.Enums;

namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// beschreibt ein Haustier.
	/// </summary>
	public sealed class Tier3P : ListElement3P
	{
		private String _externalID;

		/// <summary>
		/// Its attribute sets UseForComparison to false, yet IsUpdate still uses this value as its
		/// first matching key.
		/// </summary>
		[Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false, DatenTyp = "String")]
		public String ExternalID
		{
			get { return _externalID; }
			set { _externalID = value; }
		}

		private eArtTier3P? _artTier;

		[Fall3PProp(NameGUI = "Art des Vermögenswerts", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", 
			Kommentar = "Die Art des Tieres (Pferd oder Hund).", DatenTyp = "eArtTier3P (nullbar)")]
		public eArtTier3P? ArtTier
		{
			get { return _artTier; }
			set { _artTier = value; }
		}

		private ePerson3P? _eigentuemer;

		[Fall3PProp(NameGUI = "Eigentümer (Zuordnung)", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", 
			Kommentar = "Die Person des Eigentümers des Tieres.", DatenTyp = "ePerson3P (nullbar)")]
		public ePerson3P? Eigentuemer
		{
			get { return _eigentuemer; }
			set { _eigentuemer = value; }
		}

		private String _beschreibung;

		[Fall3PProp(NameGUI = "Beschreibung", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", 
			Kommentar = "Nähere Beschreibung des Tieres (z. B. Rasse, Geschlecht ...).", DatenTyp = "String")]
		public String Beschreibung
		{
			get { return _beschreibung; }
			set { _beschreibung = value; }
		}

		#region Einzelmethoden

		/// <summary>
		/// Returns false for any record for which isTier() is false, whatever its IDs or
		/// description say.
		/// </summary>
		public Boolean IsUpdate(VermoegensWert vermoegensWert)
		{
			if ((vermoegensWert == null) || !vermoegensWert.isTier())
			{
				return false;
			}

			// Versuche einen Vergleich über den Identifier
			if (!String.IsNullOrEmpty(this.ExternalID))
			{
				// When both sides have an ExternalID, equality decides outright. For example, "A"
				// against "B" returns false without trying FP24ID, even if the FP24IDs match.
				if (!String.IsNullOrEmpty(vermoegensWert.ExternalID))
				{
					return this.ExternalID == vermoegensWert.ExternalID;
				}
			}

			// Versuche einen Vergleich über die ID
			if (!String.IsNullOrEmpty(this.FP24ID))
			{
				// FP24ID is inherited, since this class does not declare it. It is reached only
				// when either ExternalID is empty, and its equality is again final.
				if (!String.IsNullOrEmpty(vermoegensWert.FP24ID))
				{
					return this.FP24ID == vermoegensWert.FP24ID;
				}
			}

			if (!String.IsNullOrEmpty(this.Beschreibung))
			{
				if (!String.IsNullOrEmpty(vermoegensWert.Beschreibung))
				{
					// The description path needs a set animal kind. With ArtTier null, matching
					// descriptions still fall through to false. The string comparison is ordinal
					// and case-sensitive.
					if (this.ArtTier.HasValue)
					{
						return (this.Beschreibung == vermoegensWert.Beschreibung) && ArtVermoegenswertIstDeckungsfaehig(vermoegensWert.ArtVermoegenswert);
					}
				}
			}

			// Reached when no key is filled on both sides.
			return false;
		}

		/// <summary>
		/// Converts the pet's ArtTier into an eArtVermoegenswert, passing the record's current kind
		/// as the second argument. The kinds count as compatible only if the result equals that
		/// current kind exactly.
		/// </summary>
		private Boolean ArtVermoegenswertIstDeckungsfaehig(eArtVermoegenswert currentArtVermoegenswert)
		{
			var artVermoegenswert = ArtTier3pConverter.ToArtVermoegenswert(this.ArtTier, currentArtVermoegenswert);
			return (artVermoegenswert == currentArtVermoegenswert);
		}

		#endregion

	}
}
