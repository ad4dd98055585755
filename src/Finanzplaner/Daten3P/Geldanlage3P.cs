/*
 * Holds the data of one money investment (Geldanlage) as nullable properties annotated with
 * Fall3PProp, and decides whether an existing Vorsorge describes the same contract. Each attribute
 * carries a GUI label, a GUI path, an optional value range and a type description, all as strings.
 * The only behaviour is IsUpdate, which compares a Vorsorge with this object by ExternalID, then
 * FP24ID, then contract number plus contract type. The first of these keys that is filled on both
 * sides decides the result.
 */
using Finanzplaner.Daten3P.Enums;
using System;
using System.Collections.Generic;
namespace Finanzplaner.Daten3P
{
    public sealed class Geldanlage3P : ListElement3P
    {
        /// <summary>
        /// This is the only property here marked UseForComparison = false, yet IsUpdate still uses
        /// it as its first and decisive matching key.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false, DatenTyp = "String")]
        public string ExternalID { get; set; }
        #region eGeldanlage3P
        [Fall3PProp(NameGUI = "Vertragsart", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Die Vertragsart/Art der Geldanlage.", DatenTyp = "eGeldanlage3P (nullbar)")]
        public eGeldanlage3P? ArtDerGeldanlage { get; set; }
        #endregion
        #region List<ePerson3P>
        /// <summary>
        /// A list rather than a single ePerson3P, so more than one holder can be recorded; nothing
        /// in this class initialises it, so it is null until set.
        /// </summary>
        [Fall3PProp(NameGUI = "Kontoinhaber", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Die Person des Kontoinhabers.", DatenTyp = "Liste von ePerson3P")]
        public List<ePerson3P> Kontoinhaber { get; set; }
        #endregion
        #region String
        /// <summary>
        /// Der Name der Sparkasse/des sonstigen Geldinstituts.
        /// </summary>
        [Fall3PProp(NameGUI = "Gesellschaft", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Der Name der Sparkasse/des sonstigen Geldinstituts.", DatenTyp = "String")]
        public string Institut { get; set; }

        [Fall3PProp(NameGUI = "Vertragsnummer", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Die Vertragsnummer.", DatenTyp = "String")]
        public string Vertragsnummer { get; set; }
        #endregion
        #region Double (nullbar)
        /// <summary>
        /// Sparrate
        /// </summary>
        [Fall3PProp(NameGUI = "Sparrate", MinValue = "-20.000.000", MaxValue = "20.000.000", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Sparrate & Laufzeit", Kommentar = "Die Sparrate/der Einzahlungsbetrag (in €).", DatenTyp = "Double (nullbar)")]
        public double? Einzahlung { get; set; }

        /// <summary>
        /// Der aktuelle/letztbekannte Wert.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert", MinValue = "0", MaxValue = "10.000.000", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Wert / Hochrechnung", Kommentar = "Der aktuelle Wert (in €).", DatenTyp = "Double (nullbar)")]
        public double? AktuellerWert { get; set; }

        /// <summary>
        /// Der Wert zum Vertragsende.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Vertragsende", MinValue = "-20.000.000", MaxValue = "20.000.000", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Wert / Hochrechnung", Kommentar = "Der Wert zum Vertragsende (in €).", DatenTyp = "Double (nullbar)")]
        public double? WertZumAblauf { get; set; }
        /// <summary>
        /// Unlike WertZumAblauf, the two alternative end values give no MinValue or MaxValue in
        /// their attribute.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Vertragsende (Alternative 1)", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Wert / Hochrechnung", Kommentar = "Der Wert zum Vertragsende (Alternative 1; in €).", DatenTyp = "Double (nullbar)")]
        public double? WertZumAblaufAlternative1 { get; set; }
        [Fall3PProp(NameGUI = "Wert zum Vertragsende (Alternative 2)", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Wert / Hochrechnung", Kommentar = "Der Wert zum Vertragsende (Alternative 2; in €).", DatenTyp = "Double (nullbar)")]
        public double? WertZumAblaufAlternative2 { get; set; }
        #endregion
        #region eZahlweise3P (nullbar)
        /// <summary>
        /// According to its attribute, Zahlweise gives the payment period of Einzahlung; nothing in
        /// this class combines the two values.
        /// </summary>
        [Fall3PProp(NameGUI = "Zahlweise", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Sparrate & Laufzeit", Kommentar = "Die Zahlweise der Sparrate/des Einzahlungsbetrags.", DatenTyp = "eZahlweise3P (nullbar)")]
        public eZahlweise3P? Zahlweise { get; set; }
        #endregion

        #region eWertangabe3P
        [Fall3PProp(NameGUI = "Angabe(n) zu Wert(en)", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Wert / Hochrechnung", Kommentar = "Die Grundlage der Wertangaben (nicht bekannt, lt. VN/VP geschätzt oder lt. Vertrag).", DatenTyp = "eWertangabe3P (nullbar)")]
        public eWertangabe3P? Wertangabe { get; set; }
        #endregion
        #region eFinanzAnalyseRenditeKlasse3P
        [Fall3PProp(NameGUI = "Renditeklasse", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Wert / Hochrechnung", Kommentar = "Die Renditeklasse.", DatenTyp = "eFinanzAnalyseRenditeKlasse3P (nullbar)")]
        public eFinanzAnalyseRenditeKlasse3P? RenditeKlasse { get; set; }
        #endregion
        #region LeistungenBausparvertrag3P
        /// <summary>
        /// A reference to a nested object; nothing in this class creates it, so it stays null until
        /// it is assigned.
        /// </summary>
        [Fall3PProp(NameGUI = "Weitere Angaben - Bausparvertrag", PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant", Kommentar = "Weitere Angaben zum Bausparvertrag.", DatenTyp = "LeistungenBausparvertrag3P")]
        public LeistungenBausparvertrag3P LeistungenBausparvertrag { get; set; }
        #endregion
        #region DateTime (nullbar)
        /// <summary>
        /// The four date bounds are strings in day.month.year form, and unlike the other annotated
        /// properties these attributes give no PfadGUI.
        /// </summary>
        [Fall3PProp(NameGUI = "Einzahlungsbeginn", MinValue = "01.01.1900", MaxValue = "01.01.2300", Kommentar = "Einzahlungsbeginn", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Einzahlungsbeginn { get; set; }

        [Fall3PProp(NameGUI = "Einzahlungsende", MinValue = "01.01.1900", MaxValue = "01.01.2300", Kommentar = "Einzahlungsende", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Einzahlungsende { get; set; }

        [Fall3PProp(NameGUI = "Auszahlungsbeginn", MinValue = "01.01.1900", MaxValue = "01.01.2300", Kommentar = "Auszahlungsbeginn", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Auszahlungsbeginn { get; set; }

        [Fall3PProp(NameGUI = "Auszahlungsende", MinValue = "01.01.1900", MaxValue = "01.01.2300", Kommentar = "Auszahlungsende", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Auszahlungsende { get; set; }
        #endregion

        /// <summary>
        /// True if vorsorge is the same as this.
        /// </summary>
        public bool IsUpdate(Vorsorge vorsorge)
        {
            // A null Vorsorge, or one that is not an investment, can never be an update of this
            // record, so the check ends before any key is read.
            if (vorsorge is null || !vorsorge.IsGeldanlage())
            {
                return false;
            }
            // ExternalID is decisive when both sides have one: a mismatch returns false even if
            // FP24ID or the contract number would match. For example, ExternalID "A" against "B"
            // with equal FP24IDs gives false.
            if (!string.IsNullOrEmpty(ExternalID) && !string.IsNullOrEmpty(vorsorge.ExternalID))
            {
                return ExternalID == vorsorge.ExternalID;
            }
            // FP24ID is only reached when at least one side lacks an ExternalID, and once both
            // sides have it, it settles the result either way.
            if (!string.IsNullOrEmpty(FP24ID) && !string.IsNullOrEmpty(vorsorge.FP24ID))
            {
                return FP24ID == vorsorge.FP24ID;
            }
            // This is the fallback key, and the contract number counts only together with a
            // matching contract type.
            if (!string.IsNullOrEmpty(Vertragsnummer) && !string.IsNullOrEmpty(vorsorge.Vertragsnummer))
            {
                // The converter maps ArtDerGeldanlage to a Vorsorgeart and also receives the other
                // side's Vorsorgeart. The result must equal that Vorsorgeart, and the contract
                // numbers must also be equal.
                return Geldanlage3pConverter.ToVorsorgeart(ArtDerGeldanlage, vorsorge.Vorsorgeart) == vorsorge.Vorsorgeart
                    && Vertragsnummer == vorsorge.Vertragsnummer;
            }
            // No key is filled on both sides, so the records count as different; two records whose
            // keys are all empty never match.
            return false;
        }
    }
}
