/*
 * Models one holding as a data object for a transfer format, and decides whether it refers to the
 * same holding as an existing business object. Every property is a nullable auto-property that
 * starts as null, so "not supplied" stays distinct from zero or an empty string. Each property
 * carries a Fall3PProp attribute that records its GUI label, GUI path, comment, data type and, for
 * some, a value range. IsUpdate matches this object to a Beteiligung by ExternalID first and then
 * by the inherited FP24ID. No other field takes part in the match.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.Enums;
using Finanzplaner.Rechner;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Bildet eine Beteiligung ab.
    /// </summary>
    public sealed class Beteiligung3P : ListElement3P
    {
        /// <summary>
        /// Does no work of its own, so every property keeps its null initializer until a caller
        /// assigns it.
        /// </summary>
        public Beteiligung3P() : base()
        {
            
        }

       /// <summary>
       /// Externe ID.
       /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparison = false)]
        public string ExternalID
        {
            // Although the attribute sets UseForComparison to false, IsUpdate still uses this
            // value as its first matching key.
            get;
            set;
        } = null;

        /// <summary>
        /// Art der Beteiligung.
        /// </summary>
        [Fall3PProp(NameGUI = "Art der Beteiligung", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung", Kommentar = "Die Art der Beteiligung.", DatenTyp = "eBeteiligung3P (nullbar)")]
        public eBeteiligung3P? ArtderBeteiligung
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Eigentümer (Kunde, Partner oder beide).
        /// </summary>
        [Fall3PProp(NameGUI = "Eigentümer", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung", Kommentar = "Der/die Eigentümer der Beteiligung (Kunde, Partner oder beide).", DatenTyp = "Liste von ePerson3P")]
        public List<ePerson3P> Eigentuemer
        {
            // Starts as null rather than as an empty list, so code that reads the owners must
            // handle a null reference.
            get;
            set;
        } = null;

        /// <summary>
        /// Gesellschaft.
        /// </summary>
        [Fall3PProp(NameGUI = "Gesellschaft / Institut", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung", Kommentar = "Der Name der Gesellschaft bzw. des Instituts.", DatenTyp = "String")]
        public string Gesellschaft
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Vertragsnummer.
        /// </summary>
        [Fall3PProp(NameGUI = "Vertragsnummer", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung", Kommentar = "Die Vertragsnummer.", DatenTyp = "String")]
        public string Vertragsnummer
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Einzahlung.
        /// </summary>
        [Fall3PProp(NameGUI = "Einzahlungsbetrag", MaxValue = "20.000.000", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Sparrate & Laufzeit", Kommentar = "Der Einzahlungsbetrag (in €).", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? Einzahlung
        {
            // The attribute states a range of 0 to 20.000.000 as strings in German thousands
            // notation. The auto-property setter does not check it, so out-of-range values are
            // stored unchanged.
            get;
            set;
        } = null;

        /// <summary>
        /// Zahlweise.
        /// </summary>
        [Fall3PProp(NameGUI = "Zahlweise", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Sparrate & Laufzeit", Kommentar = "Die Zahlweise des Einzahlungsbetrags.", DatenTyp = "eZahlweise3P (nullbar)")]
        public eZahlweise3P? Zahlweise
        {
            // Describes how the Einzahlung amount is paid. Either value may be null independently
            // of the other.
            get;
            set;
        } = null;

        /// <summary>
        /// Angabe(n) zu Wert(en).
        /// </summary>
        [Fall3PProp(NameGUI = "Angabe(n) zu Wert(en)", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung", Kommentar = "Die Grundlage der Wertangaben (nicht bekannt, lt. VN/VP geschätzt oder lt. Vertrag).", DatenTyp = "eWertangabe3P (nullbar)")]
        public eWertangabe3P? Wertangabe
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Wert.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert", MaxValue = "10.000.000", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung", Kommentar = "Der aktuelle Wert (in €).", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? AktuellerWert
        {
            // The attribute caps this value at 10.000.000, while Einzahlung and WertZumAblauf are
            // capped at 20.000.000.
            get;
            set;
        } = null;

        /// <summary>
        /// Prognosewert.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Vertragsende", MaxValue = "20.000.000", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung", Kommentar = "Der Wert zum Vertragsende (in €).", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? WertZumAblauf
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Prognosewert mit Steigerung 1.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Vertragsende (Alternative 1)", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung", Kommentar = "Der Wert zum Vertragsende (Alternative 1; in €).", DatenTyp = "Double (nullbar)")]
        public double? WertZumAblaufAlternative1
        {
            // Unlike WertZumAblauf, neither alternative value declares a MinValue or MaxValue in
            // its attribute.
            get;
            set;
        } = null;

        /// <summary>
        /// Prognosewert mit Steigerung 2.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Vertragsende (Alternative 2)", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung", Kommentar = "Der Wert zum Vertragsende (Alternative 2; in €).", DatenTyp = "Double (nullbar)")]
        public double? WertZumAblaufAlternative2
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Renditeklasse
        /// </summary>
        [Fall3PProp(NameGUI = "Renditeklasse", PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung", Kommentar = "Die Renditeklasse.", DatenTyp = "eFinanzAnalyseRenditeKlasse3P (nullbar)")]
        public eFinanzAnalyseRenditeKlasse3P? RenditeKlasse
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Einzahlungsbeginn.
        /// </summary>
        [Fall3PProp(NameGUI = "Einzahlungsbeginn", MaxValue = "01.01.2300", Kommentar = "Einzahlungsbeginn", DatenTyp = "DateTime (nullbar)", MinValue = "01.01.1900")]
        public DateTime? Einzahlungsbeginn
        {
            // The range strings use the dd.MM.yyyy format. These four date properties have no
            // PfadGUI, unlike the other displayed properties.
            get;
            set;
        } = null;

        /// <summary>
        /// Einzahlungsende.
        /// </summary>
        [Fall3PProp(NameGUI = "Einzahlungsende", MaxValue = "01.01.2300", Kommentar = "Einzahlungsende", DatenTyp = "DateTime (nullbar)", MinValue = "01.01.1900")]
        public DateTime? Einzahlungsende
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Auszahlungsbeginn.
        /// </summary>
        [Fall3PProp(NameGUI = "Auszahlungsbeginn", MaxValue = "01.01.2300", Kommentar = "Auszahlungsbeginn", DatenTyp = "DateTime (nullbar)", MinValue = "01.01.1900")]
        public DateTime? Auszahlungsbeginn
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Auszahlungsende.
        /// </summary>
        [Fall3PProp(NameGUI = "Auszahlungsende", MaxValue = "01.01.2300", Kommentar = "Auszahlungsende", DatenTyp = "DateTime (nullbar)", MinValue = "01.01.1900")]
        public DateTime? Auszahlungsende
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Bestimmt, ob ein übergebenes Beteiligungs-Objekt für dasselbe GF wie diese 3P-Informationen gedacht
        /// sind.
        /// </summary>
        /// <param name="beteiligung">Das Beteiligungs-Objekt des Geschäftfalls.</param>
        /// <returns>True, bei Identität. Andernfalls bzw. im Fehlerfalle False.</returns>
        public bool IsUpdate(Beteiligung beteiligung)
        {
            // A null argument returns false before any property of it is read.
            if (beteiligung == null)
            { // Kann nicht funktionieren.
                return false;
            }

            // Interne Felder per ID überprüfen.
            if (!string.IsNullOrEmpty(ExternalID))
            {
                // The ExternalID rule applies only when both sides have a non-empty ExternalID. If
                // the other object lacks one, control falls through to the FP24ID check.
                if (!string.IsNullOrEmpty(beteiligung.ExternalID))
                {
                    // When both ExternalIDs are present, this comparison alone decides the result,
                    // even if the FP24IDs would match. Example: this has "A", the other has "B",
                    // and both share an FP24ID; the method returns false.
                    return ExternalID == beteiligung.ExternalID;
                }
            }
            // FP24ID is not declared here and is read from the base class. It serves as the second
            // key only when the ExternalID rule did not decide.
            if (!string.IsNullOrEmpty(FP24ID))
            {
                if (!string.IsNullOrEmpty(beteiligung.FP24ID))
                {
                    // The comparison is ordinal and case-sensitive, as the string == operator is.
                    // If either FP24ID is empty, the method reaches the final false.
                    return FP24ID == beteiligung.FP24ID;
                }
            }
            // Sonstige Eigenschaften können nicht geprüft werden, weil verschiedene Attribute dasselbe repräsentieren könnten.

            return false; // Kann nicht entschieden werden.
        }
    }
}
