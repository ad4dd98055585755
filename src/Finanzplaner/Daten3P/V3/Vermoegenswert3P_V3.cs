/*
 * Maps an asset entry between this exchange model and the core type VermoegensWert. ConvertToKern
 * passes the IDs, the description and the value to Fall_3PHelper.SetGet with eDirection.toKern,
 * then sets the core kind and owner through the converters. ConvertFromKern makes the same SetGet
 * calls with eDirection.fromKern, rebuilds the kind and owner from the core values and returns
 * this same instance. IsUpdate decides whether an incoming core asset matches this entry, trying
 * the external ID, then FP24ID, then description plus kind. Both conversions stop at once if
 * either argument is null.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;
using System;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Sealed, so the matching and conversion logic below cannot be overridden by a subclass.
    /// </summary>
    public sealed class Vermoegenswert3P_V3 : ListElement3P_V3, IConvertibleToKern<VermoegensWert>, IConvertibleToKern<VermoegensWert, Fall_3PHelper>,
                                                            IConvertibleFromKern<VermoegensWert, Vermoegenswert3P_V3>, IConvertibleFromKern<VermoegensWert, Vermoegenswert3P_V3, Fall_3PHelper>
    {
        public Vermoegenswert3P_V3()
        { }

        /// <summary>
        /// Excluded from the MIRINIA comparison, but it is the first key tried in IsUpdate.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).",DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ExternalID { get; set; }

        #region Vermoegenswert

        /// <summary>
        /// Die Art des Vermögenswertes.
        /// </summary>
        private eArtVermoegenswert3P_V3? artVermoegenswert;
        [Fall3PProp(NameGUI = "Art des Vermögenswerts", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
            Kommentar = "Die Art des Vermögenswerts (Kunst, Schmuck, Sammlung(en), Sonstiges oder undefiniert).",
            DatenTyp = "eArtVermoegenswert3P_V3 (nullbar)")]
        public eArtVermoegenswert3P_V3? ArtVermoegenswert
        {
            get { return artVermoegenswert; }
            set { artVermoegenswert = value; }
        }

        private ePerson3P_V3? eigentuemer;
        [Fall3PProp(NameGUI = "Eigentümer (Zuordnung)", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
            Kommentar = "Die Person des Eigentümers des Vermögenswertes.",
            DatenTyp = "ePerson3P_V3 (nullbar)")]
        public ePerson3P_V3? Eigentuemer
        {
            get { return eigentuemer; }
            set { eigentuemer = value; }
        }

        private string beschreibung;        
        /// <summary>
        /// Eine nähere Beschreibung des Vermögenswertes. 
        /// </summary>
        [Fall3PProp(NameGUI = "Beschreibung", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant",
            Kommentar = "Nähere Beschreibung des Vermögenswertes.",
            DatenTyp = "String")]
        public string Beschreibung
        {
            get { return beschreibung; }
            set { beschreibung = value; }
        }

        /// <summary>
        /// The range 0 to 20.000.000 is declared only in the attribute; the setter itself applies
        /// no check, so any double, including a negative one, is stored.
        /// </summary>
        private double? wert;
        /// <summary>
        /// Der Wert des Vermögenswertes.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", MinValue ="0", MaxValue ="20.000.000",
            Kommentar = "Der Wert des Vermögenswertes (in €).",
            DatenTyp = "Double (nullbar)")]
        public double? Wert
        {
            get { return wert; }
            set { wert = value; }
        }

        #endregion

        /// <summary>
        /// Prüft, ob der übergebene Vermögenswert diesem Objekt entspricht.
        /// In dem Fall wird das angefragte Objekt zu einem Update degradiert.
        /// Bei Vermögenswerten gibt es drei Zuordnungs-Möglichkeiten:
        /// 
        ///     1. über die externe Id,
        ///     2. über die Gemeinsame-ID und 
        ///     3. über die Art des Vermögenswertes im Zusammenspiel mit
        ///        der Beschreibung.
        /// </summary>
        /// <param name="vermoegensWert">
        /// Der zu prüfende Vermögenswert.
        /// </param>
        /// <returns>
        /// true, wenn es sich um einen Update handelt,
        /// ansonsten false.
        /// </returns>
        public bool IsUpdate(VermoegensWert vermoegensWert)
        {
            // A null candidate never matches, so the caller treats it as not an update.
            if (vermoegensWert is null)
            {
                return false;
            }

            // The external ID decides on its own only when both sides have a non-empty value. A
            // mismatch returns false without trying the later keys; for example "A1" against "A2"
            // gives false even if both FP24IDs are equal.
            if (!string.IsNullOrEmpty(ExternalID) && !string.IsNullOrEmpty(vermoegensWert.ExternalID))
            {
                return this.ExternalID == vermoegensWert.ExternalID;
            }

            // Reached only when at least one external ID is null or empty. FP24ID then decides in
            // the same all-or-nothing way.
            if (!string.IsNullOrEmpty(this.FP24ID) && !string.IsNullOrEmpty(vermoegensWert.FP24ID))
            {
                return this.FP24ID == vermoegensWert.FP24ID;
            }

            // The last key needs non-empty descriptions on both sides and a kind set on this side.
            // The core kind may be null.
            if (!string.IsNullOrEmpty(this.Beschreibung) && !string.IsNullOrEmpty(vermoegensWert.Beschreibung) && this.ArtVermoegenswert != null)
            {
                // String == is an ordinal, case-sensitive comparison, so descriptions that differ
                // only in case or in trailing spaces do not match.
                if (this.Beschreibung != vermoegensWert.Beschreibung)
                {
                    return false;
                }

                // Runs the same kind conversion that ConvertToKern applies and compares the result
                // with the core kind. A match therefore means converting would leave the core kind
                // unchanged.
                return ArtVermoegenswert3pConverter.ToArtVermoegenswert(this.ArtVermoegenswert, vermoegensWert.ArtVermoegenswert) == vermoegensWert.ArtVermoegenswert;
            }

            // No key is usable on both sides, so the entry counts as new rather than as an update.
            return false;
        }

        public override string ToString()
        {
            // For example, a description "Ring" gives "Ring " followed by the kind's name. A null
            // kind makes the nullable's ToString return an empty string, so the result can be just
            // the description plus a trailing space, or empty.
            return (string.IsNullOrEmpty(this.Beschreibung) ? "" :  this.Beschreibung + " ") + this.ArtVermoegenswert.ToString();
        }

        #region IConvertible's toKern

        public void ConvertToKern(VermoegensWert vermoegenswert, Fall_3PHelper helper)
        {
            // Returns silently, leaving both objects untouched, when either argument is null.
            if (vermoegenswert is null || helper is null)
            {
                return;
            }

            // The IDs are handed over first, before the content fields, using the static string
            // overload of SetGet.
            Fall_3PHelper.SetGet(this.FP24ID, vermoegenswert.FP24ID, (s) => this.FP24ID = s, (s) => vermoegenswert.FP24ID = s, eDirection.toKern);
            Fall_3PHelper.SetGet(this.ExternalID, vermoegenswert.ExternalID, (s) => this.ExternalID = s, (s) => vermoegenswert.ExternalID = s, eDirection.toKern);

            Fall_3PHelper.SetGet(this.Beschreibung, vermoegenswert.Beschreibung, (s) => this.Beschreibung = s, (s) => vermoegenswert.Beschreibung = s, eDirection.toKern);
            // Wert goes through the instance SetGet on helper rather than the static overload, and
            // maps to the core field Betrag under a different name.
            helper.SetGet(this.Wert, vermoegenswert.Betrag, (n) => this.Wert = n, (d) => vermoegenswert.Betrag = d, eDirection.toKern);
            // Kind and owner bypass SetGet: the core fields are always overwritten with the
            // converter result. The converter also receives the current core value as its second
            // argument.
            vermoegenswert.ArtVermoegenswert = ArtVermoegenswert3pConverter
                                                .ToArtVermoegenswert(this.ArtVermoegenswert,
                                                                        vermoegenswert.ArtVermoegenswert);
            vermoegenswert.Zuordnung = Person3pConverter.ToZuordnung(this.Eigentuemer, vermoegenswert.Zuordnung);
        }

        #endregion

        #region IConvertible's fromKern

        public Vermoegenswert3P_V3 ConvertFromKern(VermoegensWert vermoegenswert, Fall_3PHelper helper)
        {
            // Returns null, not this, when either argument is null, so callers must check the
            // result before using it.
            if (vermoegenswert is null || helper is null)
            {
                return null;
            }

            Fall_3PHelper.SetGet(this.FP24ID, vermoegenswert.FP24ID, (s) => this.FP24ID = s, (s) => vermoegenswert.FP24ID = s, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.ExternalID, vermoegenswert.ExternalID, (s) => this.ExternalID = s, (s) => vermoegenswert.ExternalID = s, eDirection.fromKern);


            Fall_3PHelper.SetGet(this.Beschreibung, vermoegenswert.Beschreibung, (s) => this.Beschreibung = s, (s) => vermoegenswert.Beschreibung = s, eDirection.fromKern);
            helper.SetGet(this.Wert, vermoegenswert.Betrag, (n) => this.Wert = n, (d) => vermoegenswert.Betrag = d, eDirection.fromKern);
            // Kind and owner are always replaced by the converter result, so any values held here
            // before are lost even when the core values are null.
            this.ArtVermoegenswert = ArtVermoegenswert3pConverter.FromArtVermoegenswert(vermoegenswert.ArtVermoegenswert);
            this.Eigentuemer = Person3pConverter.FromZuordnung(vermoegenswert.Zuordnung);
            // Returns the same instance it was called on, now filled in, not a new object.
            return this;
        }

        #endregion
    }
}
