/*
 * Represents an animal held as an asset (type, owner, description, call name and listed-dog flag)
 * and maps it to and from the core VermoegensWert type. IsUpdate decides whether a core asset is
 * the same animal by trying ExternalID, then FP24ID, then description, call name and the
 * listed-dog flag, in that order. The converters copy identifiers and text fields via
 * Fall_3PHelper.SetGet with a direction flag. They translate type and owner with
 * ArtTier3pConverter and Person3pConverter.
 */
using Finanzplaner.Daten3P.V3.Comparer;
using Finanzplaner.Daten3P.V3.Enums;
using Newtonsoft.Json;
using System;
using Finanzplaner.Daten3P.V3.Konverter;

namespace Finanzplaner.Daten3P.V3
{
	/// <summary>
	/// Ein Tier Vermögenswert (Hund, Pferd etc.).
	/// </summary>
	public sealed class Tier3P_V3 : ListElement3P_V3 , ISimpleConvertibleToKern<VermoegensWert>, ISimpleConvertibleFromKern<VermoegensWert, Tier3P_V3>
	{


		#region private 

		/// <summary>
		/// Identifier from the external side; when both sides have one, IsUpdate decides on it
		/// alone.
		/// </summary>
		private String _externalID;
		private eArtTier3P_V3? _artTier;
		private ePerson3P_V3? _eigentuemer;
		private String _description;
		private string _rufname;
		/// <summary>
		/// Nullable; when null, IsUpdate cannot use the listed-dog rule.
		/// </summary>
		private bool? _listenhund;

		#endregion

		#region constructors

		/// <summary>
		/// Konstruktor ohne Parameter
		/// </summary>
		public Tier3P_V3()
		{
		}

		#endregion region
		#region public fields
				/// <summary>externalID</summary>
		[Fall3PProp(
Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
		public String ExternalID
		{
			get { return _externalID; }
			set { _externalID = value; }
		}
		/// <summary>Art des Tieres (Pferd oder Hund)</summary>
		[Fall3PProp(NameGUI = "Art des Vermögenswerts", 
PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
Kommentar = "Die Art des Tieres (Pferd oder Hund).",
DatenTyp = "eArtTier3P_V3 (nullbar)"
)]
		public eArtTier3P_V3? ArtTier
		{
			get { return _artTier; }
			set { _artTier = value; }
		}
		/// <summary>Eigentuemer des Pferds oder Hundes</summary>
		[Fall3PProp(NameGUI = "Eigentümer (Zuordnung)",
PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
Kommentar = "Die Person des Eigentümers des Tieres.",
DatenTyp = "ePerson3P_V3 (nullbar)"
)]
		public ePerson3P_V3? Eigentuemer
		{
			get { return _eigentuemer; }
			set { _eigentuemer = value; }
		}

		/// <summary>Beschreibung</summary>
		[Fall3PProp(NameGUI = "Beschreibung", 
PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
Kommentar = "Nähere Beschreibung des Tieres (z. B. Rasse, Geschlecht ...).",
DatenTyp = "String", UseForComparisonMIRINIA = false)]
		public String Beschreibung
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>Rufname DES Tieres</summary>
		[Fall3PProp(NameGUI = "Rufname", 
PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
Kommentar = "Rufname des Tieres",
DatenTyp = "String")]
		public String Rufname
		{
			get { return _rufname; }
			set { _rufname = value; }
		}


		/// <summary>Ist ListenHund?</summary>
		[Fall3PProp(NameGUI = "Listenhund",
PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
Kommentar = "Angabe, ob es sich um einen Listenhund handelt",
DatenTyp = "String")]
		public bool? Listenhund
		{
			get { return _listenhund; }
			set { _listenhund = value; }
		}
		#endregion
		#region IsUpdate
		/// <summary>
		/// Nimmt einen VermoegensWert entgegen und überprüft anhand der Properties, ob es
		/// einen matching Vorschlag gibt.
		/// Hier gilt folgende Richtlinie:
		/// Es wird geprüft, ob beide Seiten (3p und Kern) eine passende ExternalID haben. 
		/// Falls nein, FP24ID wird geprüft
		/// Falls nein. Beschreibung+Tierart, Rufname+Tierart, Listenhund wird geprüft
		/// </summary>
		/// <returns>Ist update?</returns>
		public bool IsUpdate(VermoegensWert vermoegensWert)
		{
			if (vermoegensWert == null)
				return false;
			// Core assets that are not animals never match, whatever their IDs.
			if (!vermoegensWert.isTier())
				return false;
			// The first rule whose values are present decides and there is no fall-through: with
			// ExternalID "A" here and "B" on the core side the result is false even if the FP24ID
			// values are equal.
			if (!String.IsNullOrEmpty(ExternalID) && !String.IsNullOrEmpty(vermoegensWert.ExternalID))
				return ExternalID == vermoegensWert.ExternalID;
			if (!String.IsNullOrEmpty(FP24ID) && !String.IsNullOrEmpty(vermoegensWert.FP24ID))
				return FP24ID == vermoegensWert.FP24ID;
			// The description rule applies only when ArtTier is set on this side, and a match also
			// needs the core asset type to agree via isTierart.
			if (!String.IsNullOrEmpty(Beschreibung) && !String.IsNullOrEmpty(vermoegensWert.Beschreibung) && ArtTier != null)
				return Beschreibung == vermoegensWert.Beschreibung && isTierart(vermoegensWert.ArtVermoegenswert);
			// Reached only when neither ID rule nor the description rule applied; equal call names
			// count only if isTierart also holds.
			if (!String.IsNullOrEmpty(Rufname) && !String.IsNullOrEmpty(vermoegensWert.Rufname))
				return Rufname == vermoegensWert.Rufname && isTierart(vermoegensWert.ArtVermoegenswert);
			// Only this side's flag must be set, so true here and false on the core side gives
			// false.
			if (Listenhund != null)
				return Listenhund == vermoegensWert.ListenHund && isTierart(vermoegensWert.ArtVermoegenswert);

			// No rule applied, so the core asset is treated as a different animal.
			return false;
		}
		#endregion

		#region public Methoden


		/// <summary>
		/// Kommentar
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// A null ArtTier prints as empty, leaving just the description and its trailing space.
			return (String.IsNullOrEmpty(Beschreibung) ? "" : Beschreibung + " ") + ArtTier.ToString();
		}
		#endregion

		#region convert

		public void ConvertToKern(VermoegensWert vermoegensWert)
		{


			// Nothing is written for a null target; without a helper argument every field goes
			// through the static SetGet.
			if (vermoegensWert == null)
				return;

			Fall_3PHelper.SetGet(FP24ID, vermoegensWert.FP24ID, val => FP24ID = val, val => vermoegensWert.FP24ID = val, eDirection.toKern);
			Fall_3PHelper.SetGet(ExternalID, vermoegensWert.ExternalID, val => ExternalID = val, val => vermoegensWert.ExternalID = val, eDirection.toKern);
			Fall_3PHelper.SetGet(Beschreibung, vermoegensWert.Beschreibung, val => Beschreibung = val, val => vermoegensWert.Beschreibung = val, eDirection.toKern);
			Fall_3PHelper.SetGet(Rufname, vermoegensWert.Rufname, val => Rufname = val, val => vermoegensWert.Rufname = val, eDirection.toKern);
			Fall_3PHelper.SetGet(Listenhund, vermoegensWert.ListenHund, val => Listenhund = val, val => vermoegensWert.ListenHund = val, eDirection.toKern);

			Fall_3PHelper.SetGet(Rufname, vermoegensWert.Rufname, val => Rufname = val, val => vermoegensWert.Rufname = val, eDirection.toKern);

			// Type and owner bypass SetGet: each converter gets this side's value and the core's
			// current value, and its result always replaces the core field.
			vermoegensWert.ArtVermoegenswert = ArtTier3pConverter.ToArtVermoegenswert(ArtTier, vermoegensWert.ArtVermoegenswert);
			vermoegensWert.Zuordnung = Person3pConverter.ToZuordnung(Eigentuemer, vermoegensWert.Zuordnung);


			return;
		}

		public Tier3P_V3 ConvertFromKern(VermoegensWert vermoegensWert)
		{
			if (vermoegensWert == null)
				return null;

			Fall_3PHelper.SetGet(FP24ID, vermoegensWert.FP24ID, val => FP24ID = val, val => vermoegensWert.FP24ID = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(ExternalID, vermoegensWert.ExternalID, val => ExternalID = val, val => vermoegensWert.ExternalID = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(Beschreibung, vermoegensWert.Beschreibung, val => Beschreibung = val, val => vermoegensWert.Beschreibung = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(Rufname, vermoegensWert.Rufname, val => Rufname = val, val => vermoegensWert.Rufname = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(Listenhund, vermoegensWert.ListenHund, val => Listenhund = val, val => vermoegensWert.ListenHund = val, eDirection.fromKern);

			Fall_3PHelper.SetGet(Rufname, vermoegensWert.Rufname, val => Rufname = val, val => vermoegensWert.Rufname = val, eDirection.fromKern);
			
			// Type and owner are taken solely from the converters' results, overwriting this
			// object's previous values.
			ArtTier = ArtTier3pConverter.FromArtVermoegenswert(vermoegensWert.ArtVermoegenswert);
			Eigentuemer = Person3pConverter.FromZuordnung(vermoegensWert.Zuordnung);
			// Returns the same instance it filled, so the call mutates the object it is invoked
			// on.
			return this;
		}

		#endregion
		/// <summary>
		/// Converts this object's ArtTier with the core type as the second argument and compares
		/// the result with that core type, so the check holds when the conversion yields the core's
		/// own value.
		/// </summary>
		private bool isTierart(eArtVermoegenswert artVermoegenswert)
		{
			return ArtTier3pConverter.ToArtVermoegenswert(ArtTier, artVermoegenswert) == artVermoegenswert;
		}

		
	}
}
