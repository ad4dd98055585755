/*
 * Represents a money investment for the 3P interface and copies it to and from a core Vorsorge.
 * IsUpdate decides which existing Vorsorge an incoming object belongs to. ConvertToKern then
 * writes this object's values into that Vorsorge, and ConvertFromKern fills this instance from one
 * and returns it. Both conversions walk the same fields in the same order: identity keys, then
 * type, owners and valuation, then the payment-in and payout streams, and last the
 * building-savings details. Streams are only read or written when the Vorsorge already has them,
 * and no conversion here creates one.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Eine Geldanlage (Konto, Depot, Sparplan, Bausparvertrag, ...); im Kern eine
    /// <see cref="Vorsorge"/> mit einer Vorsorgeart der Geldanlagen.
    /// </summary>
    public sealed class Geldanlage3P_VI : ListElement3P_VI, IConvertibleToKern<Vorsorge>, IConvertibleToKern<Vorsorge, Fall_3PHelper>, IConvertibleFromKern<Vorsorge, Geldanlage3P_VI>, IConvertibleFromKern<Vorsorge, Geldanlage3P_VI, Fall_3PHelper>
    {
        #region Properties

        /// <summary>
        /// Excluded from comparison. It is the first key IsUpdate tries, and both conversions copy
        /// it between this object and Vorsorge.ExternalID.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ExternalID { get; set; }

        /// <summary>
        /// Geldanlage3pConverter translates this into Vorsorge.Vorsorgeart. In ConvertFromKern, the
        /// value Bausparvertrag also decides whether LeistungenBausparvertrag is built, and
        /// ToString prints this value last.
        /// </summary>
        [Fall3PProp(NameGUI = "Art der Geldanlage", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Die Art der Geldanlage.", DatenTyp = "eGeldanlage3P_VI (nullbar)")]
        public eGeldanlage3P_VI? ArtDerGeldanlage { get; set; }

        /// <summary>
        /// When this list is null, ConvertToKern leaves Vorsorge.Zuordnung untouched.
        /// ConvertFromKern always replaces the list with one built from the Zuordnung.
        /// </summary>
        [Fall3PProp(NameGUI = "Kontoinhaber", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Der/die Kontoinhaber.", DatenTyp = "Liste von ePerson3P")]
        public List<ePerson3P_VI> Kontoinhaber { get; set; }

        /// <summary>
        /// Maps to Vorsorge.Gesellschaft in both directions.
        /// </summary>
        [Fall3PProp(NameGUI = "Institut", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Das Institut.", DatenTyp = "String")]
        public string Institut { get; set; }

        [Fall3PProp(NameGUI = "Vertragsnummer", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Die Vertrags- bzw. Kontonummer.", DatenTyp = "String")]
        public string Vertragsnummer { get; set; }

        /// <summary>
        /// Stored as the Betrag of the Vorsorge's payment-in stream, so it is neither written nor
        /// read when ZahlungsstromEinzahlungsphase is null.
        /// </summary>
        [Fall3PProp(NameGUI = "Einzahlung", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Der Einzahlungsbetrag (in €).", DatenTyp = "Double (nullbar)")]
        public double? Einzahlung { get; set; }

        /// <summary>
        /// Maps to Vorsorge.Rueckkaufswert in both directions.
        /// </summary>
        [Fall3PProp(NameGUI = "Aktueller Wert", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Der aktuelle Wert (in €).", DatenTyp = "Double (nullbar)")]
        public double? AktuellerWert { get; set; }

        [Fall3PProp(NameGUI = "Wert zum Ablauf", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Der Wert zum Ablauf (in €).", DatenTyp = "Double (nullbar)")]
        public double? WertZumAblauf { get; set; }

        /// <summary>
        /// Maps to Vorsorge.HochrechnungAlternative1, just as Alternative2 below maps to
        /// HochrechnungAlternative2.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Ablauf (Alternative 1)", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Der Wert zum Ablauf der 1. Hochrechnung (in €).", DatenTyp = "Double (nullbar)")]
        public double? WertZumAblaufAlternative1 { get; set; }

        [Fall3PProp(NameGUI = "Wert zum Ablauf (Alternative 2)", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Der Wert zum Ablauf der 2. Hochrechnung (in €).", DatenTyp = "Double (nullbar)")]
        public double? WertZumAblaufAlternative2 { get; set; }

        /// <summary>
        /// Kept as the Betrag of the payout stream and skipped when ZahlungsstromAuszahlungsphase
        /// is null.
        /// </summary>
        [Fall3PProp(NameGUI = "Auszahlung", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Der Auszahlungsbetrag (in €).", DatenTyp = "Double (nullbar)")]
        public double? Auszahlung { get; set; }

        /// <summary>
        /// Converted into the Zahlungsweise of the payment-in stream, so it needs that stream to
        /// exist.
        /// </summary>
        [Fall3PProp(NameGUI = "Zahlweise", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Die Zahlweise der Einzahlung.", DatenTyp = "eZahlweise3P_VI (nullbar)")]
        public eZahlweise3P_VI? Zahlweise { get; set; }

        [Fall3PProp(NameGUI = "Wertangabe", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Die Grundlage der angegebenen Werte.", DatenTyp = "eWertangabe3P_VI (nullbar)")]
        public eWertangabe3P_VI? Wertangabe { get; set; }

        [Fall3PProp(NameGUI = "Renditeklasse", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Die Renditeklasse der Hochrechnung.", DatenTyp = "eFinanzAnalyseRenditeKlasse3P_VI (nullbar)")]
        public eFinanzAnalyseRenditeKlasse3P_VI? RenditeKlasse { get; set; }

        /// <summary>
        /// ConvertFromKern fills this only when ArtDerGeldanlage is Bausparvertrag. ConvertToKern
        /// uses it whenever it is set, whatever the type.
        /// </summary>
        [Fall3PProp(NameGUI = "Weitere Angaben - Bausparvertrag", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen eines Bausparvertrags.", DatenTyp = "LeistungenBausparvertrag3P")]
        public LeistungenBausparvertrag3P_VI LeistungenBausparvertrag { get; set; }

        /// <summary>
        /// The four dates live on the two streams: Einzahlungsbeginn and Einzahlungsende on the
        /// payment-in stream, Auszahlungsbeginn and Auszahlungsende on the payout stream, as
        /// BeginnZeitpunkt and EndZeitpunkt.
        /// </summary>
        [Fall3PProp(NameGUI = "Einzahlungsbeginn", Kommentar = "Der Beginn der Einzahlungen.", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Einzahlungsbeginn { get; set; }

        [Fall3PProp(NameGUI = "Einzahlungsende", Kommentar = "Das Ende der Einzahlungen.", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Einzahlungsende { get; set; }

        [Fall3PProp(NameGUI = "Auszahlungsbeginn", Kommentar = "Der Beginn der Auszahlungen.", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Auszahlungsbeginn { get; set; }

        [Fall3PProp(NameGUI = "Auszahlungsende", Kommentar = "Das Ende der Auszahlungen.", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Auszahlungsende { get; set; }

        #endregion

        #region Methoden

        /// <summary>
        /// Gibt true zurück, wenn diese Geldanlage die gegebene Vorsorge des Kerns darstellt. Der
        /// erste auf beiden Seiten gefüllte Schlüssel (ExternalID, FP24ID, Vertragsnummer mit Art)
        /// entscheidet allein.
        /// </summary>
        public bool IsUpdate(Vorsorge vorsorge)
        {
            // A Vorsorge that is not a money investment never matches, so a Geldanlage is never
            // mapped onto a contract of another kind even when the IDs agree.
            if (vorsorge is null || !vorsorge.IsGeldanlage())
                return false;
            // When both sides have an ExternalID, the result is final. ExternalID "A" against "B"
            // returns false even if the FP24IDs are equal. If only one side has an ExternalID, the
            // FP24ID pair is tried next.
            if (!string.IsNullOrEmpty(ExternalID) && !string.IsNullOrEmpty(vorsorge.ExternalID))
                return ExternalID == vorsorge.ExternalID;
            if (!string.IsNullOrEmpty(FP24ID) && !string.IsNullOrEmpty(vorsorge.FP24ID))
                return FP24ID == vorsorge.FP24ID;
            // Matching by contract number also requires the type check. It uses the same
            // expression ConvertToKern assigns to Vorsorgeart, so a match means converting would
            // leave the core type unchanged.
            if (!string.IsNullOrEmpty(Vertragsnummer) && !string.IsNullOrEmpty(vorsorge.Vertragsnummer))
                return Geldanlage3pConverter.ToVorsorgeart(ArtDerGeldanlage, vorsorge.Vorsorgeart) == vorsorge.Vorsorgeart
                    && Vertragsnummer == vorsorge.Vertragsnummer;
            // With no key filled on both sides, the objects count as different, so an entry
            // without IDs or contract number never updates an existing Vorsorge.
            return false;
        }

        public override string ToString()
        {
            // Blank parts are dropped together with their space. A null ArtDerGeldanlage prints as
            // empty, e.g. Vertragsnummer "123" with no institute and no type gives "123 ".
            string vertragsnummer = string.IsNullOrWhiteSpace(Vertragsnummer) ? "" : Vertragsnummer + " ";
            string institut = string.IsNullOrWhiteSpace(Institut) ? "" : Institut + " ";
            return vertragsnummer + institut + ArtDerGeldanlage.ToString();
        }

        public void ConvertToKern(Vorsorge vorsorge, Fall_3PHelper helper)
        {
            // Returns without changing either side when the target or the helper is missing.
            if (vorsorge == null || helper == null)
                return;

            // Identity keys come first. Each SetGet pairs this object's property with the Vorsorge
            // field, gets a setter for each side and is marked toKern. Strings and dates use the
            // static Fall_3PHelper.SetGet, while amounts use the instance call on helper.
            Fall_3PHelper.SetGet(FP24ID, vorsorge.FP24ID, v => FP24ID = v, v => vorsorge.FP24ID = v, eDirection.toKern);
            Fall_3PHelper.SetGet(ExternalID, vorsorge.ExternalID, v => ExternalID = v, v => vorsorge.ExternalID = v, eDirection.toKern);
            Fall_3PHelper.SetGet(Vertragsnummer, vorsorge.Vertragsnummer, v => Vertragsnummer = v, v => vorsorge.Vertragsnummer = v, eDirection.toKern);
            Fall_3PHelper.SetGet(Institut, vorsorge.Gesellschaft, v => Institut = v, v => vorsorge.Gesellschaft = v, eDirection.toKern);
            // The current Vorsorgeart is handed to the converter together with ArtDerGeldanlage,
            // and IsUpdate compares against this same expression.
            vorsorge.Vorsorgeart = Geldanlage3pConverter.ToVorsorgeart(ArtDerGeldanlage, vorsorge.Vorsorgeart);
            if (Kontoinhaber != null)
                vorsorge.Zuordnung = Person3pConverter.ToZuordnung(Kontoinhaber, vorsorge.Zuordnung);
            // Wertangabe and Renditeklasse likewise pass the existing core value next to the 3P
            // value.
            vorsorge.Wertangabe = Wertangabe3pConverter.ToWertangabe(Wertangabe, vorsorge.Wertangabe);
            vorsorge.RenditeklasseHochrechnung = FinanzAnalyseRenditeKlasse3pConverter.ToFinanzAnalyseRenditeKlasse(RenditeKlasse, vorsorge.RenditeklasseHochrechnung);
            helper.SetGet(AktuellerWert, vorsorge.Rueckkaufswert, v => AktuellerWert = v, v => vorsorge.Rueckkaufswert = v, eDirection.toKern);
            helper.SetGet(WertZumAblaufAlternative1, vorsorge.HochrechnungAlternative1, v => WertZumAblaufAlternative1 = v, v => vorsorge.HochrechnungAlternative1 = v, eDirection.toKern);
            helper.SetGet(WertZumAblaufAlternative2, vorsorge.HochrechnungAlternative2, v => WertZumAblaufAlternative2 = v, v => vorsorge.HochrechnungAlternative2 = v, eDirection.toKern);

            // The lambdas below capture this local, so their setters write into this stream
            // object.
            Zahlungsstrom ein = vorsorge.ZahlungsstromEinzahlungsphase;
            // Without a payment-in stream, Zahlweise, Einzahlung and both payment dates are not
            // transferred at all.
            if (ein != null)
            {
                ein.Zahlungsweise = Zahlweise3pConverter.ToZahlweise(Zahlweise, ein.Zahlungsweise);
                helper.SetGet(Einzahlung, ein.Betrag, v => Einzahlung = v, v => ein.Betrag = v, eDirection.toKern);
                Fall_3PHelper.SetGet(Einzahlungsbeginn, ein.BeginnZeitpunkt, v => Einzahlungsbeginn = v, v => ein.BeginnZeitpunkt = v, eDirection.toKern);
                Fall_3PHelper.SetGet(Einzahlungsende, ein.EndZeitpunkt, v => Einzahlungsende = v, v => ein.EndZeitpunkt = v, eDirection.toKern);
            }
            Zahlungsstrom aus = vorsorge.ZahlungsstromAuszahlungsphase;
            // The same applies to the payout stream and its amount and dates.
            if (aus != null)
            {
                helper.SetGet(Auszahlung, aus.Betrag, v => Auszahlung = v, v => aus.Betrag = v, eDirection.toKern);
                Fall_3PHelper.SetGet(Auszahlungsbeginn, aus.BeginnZeitpunkt, v => Auszahlungsbeginn = v, v => aus.BeginnZeitpunkt = v, eDirection.toKern);
                Fall_3PHelper.SetGet(Auszahlungsende, aus.EndZeitpunkt, v => Auszahlungsende = v, v => aus.EndZeitpunkt = v, eDirection.toKern);
            }
            // Building-savings details are written in two steps: first against the Vorsorge
            // itself, then against its Bausparvertrag object with the helper. Both steps are
            // skipped when LeistungenBausparvertrag is null.
            LeistungenBausparvertrag?.ConvertToKern(vorsorge);
            LeistungenBausparvertrag?.ConvertToKern(vorsorge.Bausparvertrag, helper);
        }

        public Geldanlage3P_VI ConvertFromKern(Vorsorge vorsorge, Fall_3PHelper helper)
        {
            // Returns null and leaves this instance unchanged when an input is missing.
            if (vorsorge == null || helper == null)
                return null;

            // Uses the same field order as ConvertToKern, marked fromKern. This instance is filled
            // in place, so values the Vorsorge does not supply may stay from before.
            Fall_3PHelper.SetGet(FP24ID, vorsorge.FP24ID, v => FP24ID = v, v => vorsorge.FP24ID = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(ExternalID, vorsorge.ExternalID, v => ExternalID = v, v => vorsorge.ExternalID = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(Vertragsnummer, vorsorge.Vertragsnummer, v => Vertragsnummer = v, v => vorsorge.Vertragsnummer = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(Institut, vorsorge.Gesellschaft, v => Institut = v, v => vorsorge.Gesellschaft = v, eDirection.fromKern);
            // Type, owners, Wertangabe and Renditeklasse are always replaced, with whatever the
            // converters return for the core values.
            ArtDerGeldanlage = Geldanlage3pConverter.FromVorsorgeart(vorsorge.Vorsorgeart);
            Kontoinhaber = Person3pConverter.ListFromZuordnung(vorsorge.Zuordnung);
            Wertangabe = Wertangabe3pConverter.FromWertangabe(vorsorge.Wertangabe);
            RenditeKlasse = FinanzAnalyseRenditeKlasse3pConverter.FromFinanzAnalyseRenditeKlasse(vorsorge.RenditeklasseHochrechnung);
            helper.SetGet(AktuellerWert, vorsorge.Rueckkaufswert, v => AktuellerWert = v, v => vorsorge.Rueckkaufswert = v, eDirection.fromKern);
            helper.SetGet(WertZumAblaufAlternative1, vorsorge.HochrechnungAlternative1, v => WertZumAblaufAlternative1 = v, v => vorsorge.HochrechnungAlternative1 = v, eDirection.fromKern);
            helper.SetGet(WertZumAblaufAlternative2, vorsorge.HochrechnungAlternative2, v => WertZumAblaufAlternative2 = v, v => vorsorge.HochrechnungAlternative2 = v, eDirection.fromKern);

            Zahlungsstrom ein = vorsorge.ZahlungsstromEinzahlungsphase;
            // When the Vorsorge has no payment-in stream, Zahlweise, Einzahlung and the two dates
            // keep whatever this instance held before.
            if (ein != null)
            {
                Zahlweise = Zahlweise3pConverter.FromZahlweise(ein.Zahlungsweise);
                helper.SetGet(Einzahlung, ein.Betrag, v => Einzahlung = v, v => ein.Betrag = v, eDirection.fromKern);
                Fall_3PHelper.SetGet(Einzahlungsbeginn, ein.BeginnZeitpunkt, v => Einzahlungsbeginn = v, v => ein.BeginnZeitpunkt = v, eDirection.fromKern);
                Fall_3PHelper.SetGet(Einzahlungsende, ein.EndZeitpunkt, v => Einzahlungsende = v, v => ein.EndZeitpunkt = v, eDirection.fromKern);
            }
            Zahlungsstrom aus = vorsorge.ZahlungsstromAuszahlungsphase;
            if (aus != null)
            {
                helper.SetGet(Auszahlung, aus.Betrag, v => Auszahlung = v, v => aus.Betrag = v, eDirection.fromKern);
                Fall_3PHelper.SetGet(Auszahlungsbeginn, aus.BeginnZeitpunkt, v => Auszahlungsbeginn = v, v => aus.BeginnZeitpunkt = v, eDirection.fromKern);
                Fall_3PHelper.SetGet(Auszahlungsende, aus.EndZeitpunkt, v => Auszahlungsende = v, v => aus.EndZeitpunkt = v, eDirection.fromKern);
            }
            // Only a building-savings contract gets a new LeistungenBausparvertrag. For other
            // types, any earlier value is kept.
            if (ArtDerGeldanlage == eGeldanlage3P_VI.Bausparvertrag)
            {
                // The new object is first filled from the Vorsorge and then from
                // vorsorge.Bausparvertrag with the helper, mirroring the two calls in
                // ConvertToKern.
                LeistungenBausparvertrag = new LeistungenBausparvertrag3P_VI().ConvertFromKern(vorsorge);
                LeistungenBausparvertrag.ConvertFromKern(vorsorge.Bausparvertrag, helper);
            }
            // Returning this lets callers write new Geldanlage3P_VI().ConvertFromKern(vorsorge,
            // helper) in one expression.
            return this;
        }

        #endregion
    }
}
