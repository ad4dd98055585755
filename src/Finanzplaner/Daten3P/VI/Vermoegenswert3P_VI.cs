/*
 * Represents one asset entry (kind, owner, description and value) and converts it to and from the
 * core VermoegensWert object. ConvertToKern and ConvertFromKern run the same field list in
 * opposite directions. FP24ID, ExternalID and Beschreibung go through the static
 * Fall_3PHelper.SetGet, Wert is paired with the core Betrag through the helper instance, and kind
 * and owner go through their enum converters. The one-argument overloads create a
 * Fall_3PHelper(false) and delegate to the two-argument ones. IsUpdate decides whether a core
 * object is the same asset, trying identifiers first and description plus kind last.
 */
using System;
using System.Runtime.CompilerServices;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI
{
    #region Vermoegenswert

    /// <summary>
    /// Implements each conversion interface both with and without a helper argument. Callers can
    /// therefore convert in either direction with a default helper or with their own.
    /// </summary>
    public sealed class Vermoegenswert3P_VI : ListElement3P_VI, IConvertibleToKern<VermoegensWert>, IConvertibleToKern<VermoegensWert, Fall_3PHelper>, IConvertibleFromKern<VermoegensWert, Vermoegenswert3P_VI>, IConvertibleFromKern<VermoegensWert, Vermoegenswert3P_VI, Fall_3PHelper>
    {
        /// <summary>
        /// IsUpdate gives this identifier top priority: when both sides have one, it alone decides
        /// the match.
        /// </summary>
        private string _ExternalID;
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ExternalID
        {
            get { return _ExternalID; }
            set { _ExternalID = value; }
        }
        private eArtVermoegenswert3P_VI? _ArtVermoegenswert;
        [Fall3PProp(NameGUI = "Art des Vermögenswerts", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", Kommentar = "Die Art des Vermögenswerts (Kunst, Schmuck, Sammlung(en), Sonstiges oder undefiniert).", DatenTyp = "eArtVermoegenswert3P_VI (nullbar)")]
        public eArtVermoegenswert3P_VI? ArtVermoegenswert
        {
            get { return _ArtVermoegenswert; }
            set { _ArtVermoegenswert = value; }
        }
        private ePerson3P_VI? _Eigentuemer;
        [Fall3PProp(NameGUI = "Eigentümer (Zuordnung)", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", Kommentar = "Die Person des Eigentümers des Vermögenswertes.", DatenTyp = "ePerson3P_VI (nullbar)")]
        public ePerson3P_VI? Eigentuemer
        {
            get { return _Eigentuemer; }
            set { _Eigentuemer = value; }
        }

        private string _Beschreibung;
        [Fall3PProp(NameGUI = "Beschreibung", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", Kommentar = "Nähere Beschreibung des Vermögenswertes.", DatenTyp = "String")]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            set { _Beschreibung = value; }
        }
        private double? _Wert;
        /// <summary>
        /// MinValue and MaxValue exist only as attribute text. The setter stores any double,
        /// including negatives or values above the limit, so no range check happens here.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert", PfadGUI = "Vermögenswerte | Bearbeiten | Analyserelevant", Kommentar = "Der Wert des Vermögenswertes (in €).", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "20.000.000")]
        public double? Wert
        {
            get { return _Wert; }
            set { _Wert = value; }
        }

        #region ctor
        public Vermoegenswert3P_VI()
        {

        }
        #endregion
        #region Methoden
        /// <summary>
        /// Betrachte den gegebenen "VermoegensWert" ob er zu diesem hier passt...
        /// </summary>
        /// <param name="vermoegensWert"></param>
        /// <returns></returns>
        public bool IsUpdate(VermoegensWert vermoegensWert)
        {
            // A null candidate never matches.
            if (vermoegensWert == null)
                return false;
            // When both sides carry an ExternalID, this line decides the result: differing IDs
            // return false even if FP24ID or Beschreibung would match. For example, ExternalID A
            // against B with equal FP24IDs gives false.
            if (!string.IsNullOrEmpty(ExternalID) && !string.IsNullOrEmpty(vermoegensWert.ExternalID))
                return ExternalID == vermoegensWert.ExternalID;
            // This check is reached only when one side lacks an ExternalID. The FP24IDs then
            // decide the result alone, in the same way.
            if (!string.IsNullOrEmpty(FP24ID) && !string.IsNullOrEmpty(vermoegensWert.FP24ID))
                return FP24ID == vermoegensWert.FP24ID;
            // The last fallback needs both descriptions and a kind on this side. The other side's
            // kind is a non-nullable enum, so it is always present.
            if (!string.IsNullOrEmpty(Beschreibung) && !string.IsNullOrEmpty(vermoegensWert.Beschreibung)
               && ArtVermoegenswert.HasValue)
            {
                // Descriptions are compared with ordinal, case-sensitive equality, so "Ring" and
                // "ring" do not match.
                if (Beschreibung == vermoegensWert.Beschreibung)
                    return FuncVergleich(vermoegensWert.ArtVermoegenswert);
                return false;
            }
            // With no identifier pair and no usable description pair, the candidate is treated as
            // a different asset.
            return false;
        }

        public override string ToString()
        {
            // For example, Beschreibung "Ring" with no kind yields "Ring " with a trailing space,
            // because a nullable with no value prints as an empty string. An empty Beschreibung
            // with no kind yields "".
            return (string.IsNullOrEmpty(Beschreibung) ? "" : Beschreibung + " ") + ArtVermoegenswert.ToString();
        }

        #endregion
        #region Interface IConvertibleToKern
        /// <summary>
        /// Trivial Implementation
        /// </summary>
        /// <param name="zielobjekt"></param>
        /// <returns></returns>
        public VermoegensWert ConvertToKern(VermoegensWert zielobjekt)
        {
            // The inner result is ignored here. The target is filled in place and returned, and a
            // null target comes back as null because the inner overload returns early.
            ConvertToKern(zielobjekt, new Fall_3PHelper(false));
            return zielobjekt;
        }

        public void ConvertToKern(VermoegensWert vermoegenswert, Fall_3PHelper helper)
        {
            // If either argument is null, the target is left untouched.
            if (vermoegenswert == null || helper == null)
                return;

            // Keep this list in step with ConvertFromKern: each SetGet call there mirrors one
            // here, with only the direction changed.
            Fall_3PHelper.SetGet(FP24ID, vermoegenswert.FP24ID, (v) => FP24ID = v, (v) => vermoegenswert.FP24ID = v, eDirection.toKern);
            Fall_3PHelper.SetGet(ExternalID, vermoegenswert.ExternalID, (v) => ExternalID = v, (v) => vermoegenswert.ExternalID = v, eDirection.toKern);
            Fall_3PHelper.SetGet(Beschreibung, vermoegenswert.Beschreibung, (v) => Beschreibung = v, (v) => vermoegenswert.Beschreibung = v, eDirection.toKern);
            // Wert is paired with the core's Betrag. It is the only field that goes through the
            // helper instance rather than the static SetGet, so the helper passed in is used just
            // for this pair.
            helper.SetGet(Wert, vermoegenswert.Betrag, (v) => Wert = v, (v) => vermoegenswert.Betrag = v, eDirection.toKern);
            // Kind and owner bypass SetGet. Each converter gets the core object's current value as
            // its second argument, and its result is always written back.
            vermoegenswert.ArtVermoegenswert = ArtVermoegenswert3pConverter.ToArtVermoegenswert(ArtVermoegenswert, vermoegenswert.ArtVermoegenswert);
            vermoegenswert.Zuordnung = Person3pConverter.ToZuordnung(Eigentuemer, vermoegenswert.Zuordnung);
        }
        #endregion
        #region Interface IConvertibleFromKern
        /// <summary>
        /// Trivial Implementation
        /// </summary>
        /// <param name="quellobjekt"></param>
        /// <returns></returns>
        public Vermoegenswert3P_VI ConvertFromKern(VermoegensWert quellobjekt)
        {
            return ConvertFromKern(quellobjekt, new Fall_3PHelper(false));
        }

        public Vermoegenswert3P_VI ConvertFromKern(VermoegensWert vermoegenswert, Fall_3PHelper helper)
        {
            // Returns null instead of this when either argument is null, so callers of the
            // one-argument overload also get null for a null source.
            if (vermoegenswert == null || helper == null)
                return null;

            Fall_3PHelper.SetGet(FP24ID, vermoegenswert.FP24ID, (v) => FP24ID = v, (v) => vermoegenswert.FP24ID = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(ExternalID, vermoegenswert.ExternalID, (v) => ExternalID = v, (v) => vermoegenswert.ExternalID = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(Beschreibung, vermoegenswert.Beschreibung, (v) => Beschreibung = v, (v) => vermoegenswert.Beschreibung = v, eDirection.fromKern);
            helper.SetGet(Wert, vermoegenswert.Betrag, (v) => Wert = v, (v) => vermoegenswert.Betrag = v, eDirection.fromKern);
            // Unlike the direction to the core, these converters take only the core value, so the
            // local kind and owner are overwritten whatever they held.
            ArtVermoegenswert = ArtVermoegenswert3pConverter.FromArtVermoegenswert(vermoegenswert.ArtVermoegenswert);
            Eigentuemer = Person3pConverter.FromZuordnung(vermoegenswert.Zuordnung);
            // Returns the receiver itself, filled in place, not a new object.
            return this;
        }
        #endregion

        #region Func
        /// <summary>
        /// IsUpdate calls this once this side's kind has a value. It converts that kind to the core
        /// enum, passing the other object's kind as the converter's second argument, and reports
        /// whether the result equals that kind.
        /// </summary>
        private bool FuncVergleich(eArtVermoegenswert art)
        {
            eArtVermoegenswert? sart = ArtVermoegenswert3pConverter.ToArtVermoegenswert(ArtVermoegenswert, art);
            return sart == art;
        }
        #endregion

    }

    #endregion
}
