/*
 * Holds one animal entry from the asset list (kind, owner, description, call name, listed-dog flag
 * and an external identifier) and maps it to and from the kern VermoegensWert. ConvertToKern
 * writes this entry's values into a VermoegensWert, and ConvertFromKern fills this entry from one
 * and returns it. Both sync the string and flag fields through Fall_3PHelper.SetGet with a
 * direction, and map kind and owner through ArtTier3pConverter and Person3pConverter. IsUpdate
 * decides whether a given VermoegensWert is the counterpart of this entry, comparing identifiers
 * first and falling back to descriptive fields.
 */
using System;

using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Comparer;
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI
{
    public sealed class Tier3P_VI : ListElement3P_VI, ISimpleConvertibleToKern<VermoegensWert>, ISimpleConvertibleFromKern<VermoegensWert, Tier3P_VI>
    {
        /// <summary>
        /// ExternalID is marked as excluded from the MIRINIA comparison and does not appear in the
        /// GUI, yet IsUpdate checks it before anything else.
        /// </summary>
        private string _ExternalID;
        [Fall3PProp(
                DatenTyp = "String",
                UseForComparisonMIRINIA = false,
                Kommentar = "Ist internes Feld (erscheint nicht im GUI)."
            )]
        public string ExternalID
        {
            get { return _ExternalID; }
            set { _ExternalID = value; }
        }

        private eArtTier3P_VI? _artTier;
        [Fall3PProp(NameGUI = "Art des Vermögenswerts",
            PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
            DatenTyp = "eArtTier3P_VI (nullbar)",
            Kommentar = "Die Art des Tieres (Pferd oder Hund)."
            )]
        public eArtTier3P_VI? ArtTier
        {
            get { return _artTier; }
            set { _artTier = value; }
        }

        /// <summary>
        /// In both conversions, Eigentuemer maps to the kern's Zuordnung field.
        /// </summary>
        private ePerson3P_VI? _eigentuemer;
        /// <summary>
        /// hier wird die Zuordnung als Eigentümer interpretiert
        /// </summary>
        [Fall3PProp(NameGUI = "Eigentümer (Zuordnung)",
            PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
            DatenTyp = "ePerson3P_VI (nullbar)",
            Kommentar = "Die Person des Eigentümers des Tieres."
            )]
        public ePerson3P_VI? Eigentuemer { get { return _eigentuemer; } set { _eigentuemer = value; } }

        private string _beschreibung;
        [Fall3PProp(NameGUI = "Beschreibung",
            PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
            DatenTyp = "String",
            Kommentar = "Nähere Beschreibung des Tieres (z. B. Rasse, Geschlecht ...).",
            UseForComparisonMIRINIA = false
            )]
        public string Beschreibung { get { return _beschreibung; } set { _beschreibung = value; } }

        private string _rufname;
        [Fall3PProp(NameGUI = "Rufname",
            PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
            DatenTyp = "String",
            Kommentar = "Rufname des Tieres"
            )]
        public string Rufname { get { return _rufname; } set { _rufname = value; } }

        private bool? _listenhund;
        [Fall3PProp(
                NameGUI = "Listenhund",
                PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
                DatenTyp = "String",
                Kommentar = "Angabe, ob es sich um einen Listenhund handelt"
            )]
        public bool? Listenhund
        {
            get { return _listenhund; }
            set { _listenhund = value; }
        }

        /// <summary>
        /// damit kann man prüfen, was gerade gelesen wurde,
        /// es ist eine verbesserte MIRINIA Funktion, weil die harten MIRINIA verborgene Abhängigkeiten haben.
        /// </summary>
        public bool IsUpdate(VermoegensWert vermoegensWert)
        {
            if (vermoegensWert == null)
                return false;
            // Kern values for which isTier() is false never match, whatever their identifiers.
            if (!vermoegensWert.isTier())
                return false;

            // Keys are tried in a fixed order, and each level decides only when both sides hold a
            // non-empty value; otherwise the next level is tried. Example: ExternalID "A" here but
            // empty on the kern object, with equal FP24IDs, returns true without comparing any
            // description.
            if (!string.IsNullOrEmpty(ExternalID))
                if (!string.IsNullOrEmpty(vermoegensWert.ExternalID))
                    return ExternalID == vermoegensWert.ExternalID;
            if (!string.IsNullOrEmpty(FP24ID))
                if (!string.IsNullOrEmpty(vermoegensWert.FP24ID))
                    return FP24ID == vermoegensWert.FP24ID;

            // The description is compared only when this entry has a kind. A match also needs that
            // kind to agree with the kern's asset type through ArtTierAsserted.
            if (!string.IsNullOrEmpty(Beschreibung))
                if (!string.IsNullOrEmpty(vermoegensWert.Beschreibung))
                    if (ArtTier != null)
                        return Beschreibung == vermoegensWert.Beschreibung && ArtTierAsserted(vermoegensWert.ArtVermoegenswert);
            if (!string.IsNullOrEmpty(Rufname))
                if (!string.IsNullOrEmpty(vermoegensWert.Rufname))
                    return Rufname == vermoegensWert.Rufname && ArtTierAsserted(vermoegensWert.ArtVermoegenswert);
            // The listed-dog flag is the last key and decides only when both flags are equal;
            // unequal flags fall through to false. So two entries without identifiers, description
            // or call name but with equal flags and an agreeing kind count as the same.
            if (Listenhund != null)
                if (Listenhund == vermoegensWert.ListenHund)
                    return ArtTierAsserted(vermoegensWert.ArtVermoegenswert);
            return false;
        }

        public Tier3P_VI()
        {

        }

        public override string ToString()
        {
            return (string.IsNullOrEmpty(Beschreibung) ? "" : Beschreibung + " ") + ArtTier.ToString();
        }


        public void ConvertToKern(VermoegensWert vermoegensWert)
        {
            // A null target is ignored and nothing on this entry changes.
            if (vermoegensWert is null)
                return;

            // Every field here goes through the static SetGet, so this conversion needs no helper
            // instance.
            Fall_3PHelper.SetGet(FP24ID, vermoegensWert.FP24ID, (s) => FP24ID = s, (s) => vermoegensWert.FP24ID = s, eDirection.toKern);
            Fall_3PHelper.SetGet(ExternalID, vermoegensWert.ExternalID, (s) => ExternalID = s, (s) => vermoegensWert.ExternalID = s, eDirection.toKern);
            Fall_3PHelper.SetGet(Beschreibung, vermoegensWert.Beschreibung, (s) => Beschreibung = s, (s) => vermoegensWert.Beschreibung = s, eDirection.toKern);
            Fall_3PHelper.SetGet(Rufname, vermoegensWert.Rufname, (s) => Rufname = s, (s) => vermoegensWert.Rufname = s, eDirection.toKern);
            Fall_3PHelper.SetGet(Listenhund, vermoegensWert.ListenHund, (b) => Listenhund = b, (b) => vermoegensWert.ListenHund = b, eDirection.toKern);
            Fall_3PHelper.SetGet(Rufname, vermoegensWert.Rufname, (s) => Rufname = s, (s) => vermoegensWert.Rufname = s, eDirection.toKern);

            // The kern's current asset type and owner go into the converters together with this
            // entry's values, and the results overwrite both kern fields.
            vermoegensWert.ArtVermoegenswert = ArtTier3pConverter.ToArtVermoegenswert(this.ArtTier, vermoegensWert.ArtVermoegenswert);
            vermoegensWert.Zuordnung = Person3pConverter.ToZuordnung(Eigentuemer, vermoegensWert.Zuordnung);
        }
        public Tier3P_VI ConvertFromKern(VermoegensWert vermoegensWert)
        {
            // Returns null for null input; otherwise it returns this same instance, updated in
            // place.
            if (vermoegensWert is null)
                return null;   

            Fall_3PHelper.SetGet(FP24ID, vermoegensWert.FP24ID, (s) => FP24ID = s, (s) => vermoegensWert.FP24ID = s, eDirection.fromKern);
            Fall_3PHelper.SetGet(ExternalID, vermoegensWert.ExternalID, (s) => ExternalID = s, (s) => vermoegensWert.ExternalID = s, eDirection.fromKern);
            Fall_3PHelper.SetGet(Beschreibung, vermoegensWert.Beschreibung, (s) => Beschreibung = s, (s) => vermoegensWert.Beschreibung = s, eDirection.fromKern);
            Fall_3PHelper.SetGet(Rufname, vermoegensWert.Rufname, (s) => Rufname = s, (s) => vermoegensWert.Rufname = s, eDirection.fromKern);
            Fall_3PHelper.SetGet(Listenhund, vermoegensWert.ListenHund, (b) => Listenhund = b, (b) => vermoegensWert.ListenHund = b, eDirection.fromKern);
            Fall_3PHelper.SetGet(Rufname, vermoegensWert.Rufname, (s) => Rufname = s, (s) => vermoegensWert.Rufname = s, eDirection.fromKern);

            // Kind and owner are always overwritten from the kern's values; this entry's previous
            // values play no part.
            ArtTier = Daten3P.VI.Enums.ArtTier3pConverter.FromArtVermoegenswert(vermoegensWert.ArtVermoegenswert);
            Eigentuemer = Daten3P.VI.Enums.Person3pConverter.FromZuordnung(vermoegensWert.Zuordnung);

            return this;

        }
        /// <summary>
        /// True when converting this entry's ArtTier, with the kern's asset type as the second
        /// argument, yields that same asset type. The description, call-name and flag levels of
        /// IsUpdate use it.
        /// </summary>
        private bool ArtTierAsserted(eArtVermoegenswert art)
        {
            return Daten3P.VI.Enums.ArtTier3pConverter.ToArtVermoegenswert(this.ArtTier, art) == art;
        }
    }
}
