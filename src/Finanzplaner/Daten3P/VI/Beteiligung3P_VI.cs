/*
 * Holds one participation ("Beteiligung") entry as it is entered in the planning GUI, and maps it
 * field by field to and from the calculation model's Rechner.Beteiligung. Each property carries a
 * Fall3PProp attribute that gives its GUI label, GUI path, data type, declared range and
 * comparison flags. ConvertToKern and ConvertFromKern make the same series of SetGet calls with
 * opposite eDirection values. Each then translates the enum values and the owner list through the
 * Enums converters and passes the finance-analysis assignment to its own nested object. IsUpdate
 * decides whether a kern object stands for this same entry by comparing ExternalID first and
 * FP24ID second.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;


namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Listed as convertible with and without a Fall_3PHelper. Both conversion methods in this
    /// class take the helper and return early when it is null. Every field starts as null until it
    /// is set or filled from the kern.
    /// </summary>
    public sealed class Beteiligung3P_VI : ListElement3P_VI, IKapitalanlage3P_VI, IVertrag3P_VI,
        IConvertibleToKern<Rechner.Beteiligung>,
        IConvertibleToKern<Rechner.Beteiligung, Fall_3PHelper>,
        IConvertibleFromKern<Rechner.Beteiligung, Beteiligung3P_VI>,
        IConvertibleFromKern<Rechner.Beteiligung, Beteiligung3P_VI, Fall_3PHelper>
    {
        /// <summary>
        /// Identifier from an outside system. IsUpdate matches on it before FP24ID, and it is
        /// copied to and from the kern's ExternalID.
        /// </summary>
        private string _ExternalID;

        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ExternalID { get => _ExternalID; set => _ExternalID = value; }

        /// <summary>
        /// Copied to and from the kern's OBROVIO_ID. Neither IsUpdate nor ToString reads it.
        /// </summary>
        private string _ObrovioID;

        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ObrovioID { get => _ObrovioID; set => _ObrovioID = value; }

        private eBeteiligung3P_VI? _ArtderBeteiligung;

        /// <summary>
        /// One of four properties flagged UseForComparisonRp; the others are Gesellschaft,
        /// WertZumAblauf and Auszahlungsbeginn.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Art der Beteiligung", 
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung",
            Kommentar = "Die Art der Beteiligung.", 
            DatenTyp = "eBeteiligung3P_VI (nullbar)",
            UseForComparisonRp = true)]
        public eBeteiligung3P_VI? ArtderBeteiligung { get => _ArtderBeteiligung; set => _ArtderBeteiligung = value; }

        private string _Gesellschaft;

        [Fall3PProp(
            NameGUI = "Gesellschaft / Institut",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung",
            Kommentar = "Der Name der Gesellschaft bzw. des Instituts.",
            DatenTyp = "String",
            UseForComparisonRp = true)]
        public string Gesellschaft { get => _Gesellschaft; set => _Gesellschaft = value; }

        /// <summary>
        /// Part of the ToString text, where a whitespace-only number is left out.
        /// </summary>
        private string _Vertragsnummer;

        [Fall3PProp(
            NameGUI = "Vertragsnummer",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung",
            Kommentar = "Die Vertragsnummer.",
            DatenTyp = "String")]
        public string Vertragsnummer { get => _Vertragsnummer; set => _Vertragsnummer = value; }

        // Finanzen

        private double? _Einzahlung;

        /// <summary>
        /// MinValue and MaxValue are strings in German notation with dots as thousands separators,
        /// so the declared range here is 0 to twenty million.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Einzahlungsbetrag",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Sparrate & Laufzeit",
            Kommentar = "Der Einzahlungsbetrag (in €).",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "20.000.000")]
        public double? Einzahlung { get => _Einzahlung; set => _Einzahlung = value; }

        /// <summary>
        /// Kern counterpart is Beitraege.Zahlungsweise, translated by Zahlweise3pConverter in both
        /// directions.
        /// </summary>
        private eZahlweise3P_VI? _Zahlweise;

        [Fall3PProp(NameGUI = "Zahlweise",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Sparrate & Laufzeit",
            Kommentar = "Die Zahlweise des Einzahlungsbetrags.",
            DatenTyp = "eZahlweise3P_VI (nullbar)")]
        public eZahlweise3P_VI? Zahlweise { get => _Zahlweise; set => _Zahlweise = value; }

        private eWertangabe3P_VI? _Wertangabe;

        [Fall3PProp(NameGUI = "Angabe(n) zu Wert(en)",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Die Grundlage der Wertangaben (nicht bekannt, lt. VN/VP geschätzt oder lt. Vertrag).",
            DatenTyp = "eWertangabe3P_VI (nullbar)")]
        public eWertangabe3P_VI? Wertangabe { get => _Wertangabe; set => _Wertangabe = value; }

        private double? _AktuellerWert;

        /// <summary>
        /// The declared upper bound is ten million, half that of Einzahlung and WertZumAblauf. The
        /// kern counterpart is Wert.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Der aktuelle Wert (in €).",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "10.000.000")]
        public double? AktuellerWert { get => _AktuellerWert; set => _AktuellerWert = value; }

        private DateTime? _AktuellerWertDatum;

        /// <summary>
        /// The only property in this class with UseForComparisonMIRINIA set to true. Dates are
        /// written day.month.year, so the declared maximum is 1 January 2300, and unlike the four
        /// schedule dates no minimum is declared.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Zeitpunkt",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Datum der Angabe des aktuellen Wertes",
            DatenTyp = "DateTime (nullbar)",
            UseForComparisonMIRINIA = true,
            MaxValue = "01.01.2300")]
        public DateTime? AktuellerWertDatum { get => _AktuellerWertDatum; set => _AktuellerWertDatum = value; }

        private double? _WertZumAblauf;

        /// <summary>
        /// Maps to the kern's Ausschuettungen.Betrag, so it shares the payout block with
        /// Auszahlungsbeginn and Auszahlungsende.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Vertragsende",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Der Wert zum Vertragsende (in €).",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "20.000.000",
            UseForComparisonRp = true)]
        public double? WertZumAblauf { get => _WertZumAblauf; set => _WertZumAblauf = value; }

        private double? _WertZumAblaufAlternative1;

        /// <summary>
        /// Maps to HochrechnungAlternative1. Unlike WertZumAblauf, it declares no range.
        /// </summary>
        [Fall3PProp(NameGUI = "Wert zum Vertragsende (Alternative 1)",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Der Wert zum Vertragsende (Alternative 1; in €).",
            DatenTyp = "Double (nullbar)",
            UseForComparisonMIRINIA = false)]
        public double? WertZumAblaufAlternative1 { get => _WertZumAblaufAlternative1; set => _WertZumAblaufAlternative1 = value; }

        private double? _WertZumAblaufAlternative2;

        [Fall3PProp(NameGUI = "Wert zum Vertragsende (Alternative 2)",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Der Wert zum Vertragsende (Alternative 2; in €).",
            DatenTyp = "Double (nullbar)",
            UseForComparisonMIRINIA = false)]
        public double? WertZumAblaufAlternative2 { get => _WertZumAblaufAlternative2; set => _WertZumAblaufAlternative2 = value; }


        /// <summary>
        /// Translated to and from the kern's RenditeklasseHochrechnung.
        /// </summary>
        private eFinanzAnalyseRenditeKlasse3P_VI? _RenditeKlasse;

        [Fall3PProp(NameGUI = "Renditeklasse",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Die Renditeklasse (gemäß DIN).",
            DatenTyp = "eFinanzAnalyseRenditeKlasse3P_VI (nullbar)",
            UseForComparisonMIRINIA = false)]
        public eFinanzAnalyseRenditeKlasse3P_VI? RenditeKlasse { get => _RenditeKlasse; set => _RenditeKlasse = value; }

        private DateTime? _Einzahlungsbeginn;

        /// <summary>
        /// Shown in the GUI as Vertragsbeginn, but stored in the kern as Beitraege.BeginnZeitpunkt,
        /// the start of the payment schedule; Einzahlungsende likewise maps to
        /// Beitraege.EndZeitpunkt.
        /// </summary>
        [Fall3PProp(NameGUI = "Vertragsbeginn",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Sparrate & Laufzeit",
            Kommentar = "Das Datum, an dem der Vertrag beginnt.",
            DatenTyp = "DateTime (nullbar)",
            MinValue = "01.01.1900", 
            MaxValue = "01.01.2300")]
        public DateTime? Einzahlungsbeginn { get => _Einzahlungsbeginn; set => _Einzahlungsbeginn = value; }

        private DateTime? _Einzahlungsende;

        [Fall3PProp(NameGUI = "Vertragsende",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Sparrate & Laufzeit",
            Kommentar = "Das Datum, an dem der Vertrag endet.",
            DatenTyp = "DateTime (nullbar)",
            MinValue = "01.01.1900", 
            MaxValue = "01.01.2300")]
        public DateTime? Einzahlungsende { get => _Einzahlungsende; set => _Einzahlungsende = value; }

        private DateTime? _Auszahlungsbeginn;

        /// <summary>
        /// Kern counterpart is Ausschuettungen.BeginnZeitpunkt; Auszahlungsende maps to
        /// Ausschuettungen.EndZeitpunkt.
        /// </summary>
        [Fall3PProp(NameGUI = "Auszahlung ab (TT.MM.JJJJ)",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Das Datum, an dem die Auszahlung beginnt.",
            DatenTyp = "DateTime (nullbar)",
            UseForComparisonRp = true,
            MinValue = "01.01.1900", 
            MaxValue = "01.01.2300")]
        public DateTime? Auszahlungsbeginn { get => _Auszahlungsbeginn; set => _Auszahlungsbeginn = value; }

        private DateTime? _Auszahlungsende;

        [Fall3PProp(NameGUI = "Auszahlung bis (TT.MM.JJJJ)",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Wert / Hochrechnung",
            Kommentar = "Das Datum, an dem die Auszahlung endet.",
            DatenTyp = "DateTime (nullbar)",
            MinValue = "01.01.1900", 
            MaxValue = "01.01.2300")]
        public DateTime? Auszahlungsende { get => _Auszahlungsende; set => _Auszahlungsende = value; }

        /// <summary>
        /// Nested object with its own conversion methods. ConvertToKern skips it while it is null,
        /// and ConvertFromKern creates it when it is null.
        /// </summary>
        private FinanzAnalyseNormverwendungszweck3P_VI _FinanzAnalyseNormZuordnung;

        [Fall3PProp(NameGUI = "Zuordnung zu Finanzthema",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Vertragsdaten | Wert / Hochrechnung",
            Kommentar = "Zuordnung Finanzanalyse",
            DatenTyp = "FinanzAnalyseNormv3P_VI",
            UseForComparisonMIRINIA = false)]
        public FinanzAnalyseNormverwendungszweck3P_VI FinanzAnalyseNormZuordnung { get => _FinanzAnalyseNormZuordnung; set => _FinanzAnalyseNormZuordnung = value; }

        /// <summary>
        /// Stays null until it is set or filled by ConvertFromKern, which replaces the whole list
        /// with one built from the kern's Zuordnung.
        /// </summary>
        private List<ePerson3P_VI> _Eigentuemer;

        [Fall3PProp(NameGUI = "Eigentümer",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung",
            Kommentar = "Der/die Eigentümer der Beteiligung (Kunde, Partner oder beide).",
            DatenTyp = "Liste von ePerson3P")]
        public List<ePerson3P_VI> Eigentuemer { get => _Eigentuemer; set => _Eigentuemer = value; }

        private double? _Dynamik;

        /// <summary>
        /// Declared range is -20 to 20. The value goes to the kern's Beitraege.Dynamik through the
        /// helper instance's SetGet.
        /// </summary>
        [Fall3PProp(NameGUI = "Dynamik p. a.",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Sparrate & Laufzeit",
            UseForComparisonMIRINIA = false,
            Kommentar = "Die jährliche Einzahlungsdynamik.",
            DatenTyp = "Double (nullbar)",
            MinValue = "-20",
            MaxValue = "20")]
        public double? Dynamik { get => _Dynamik; set => _Dynamik = value; }

        private string _Beschreibung;

        [Fall3PProp(NameGUI = "Beschreibung / Merkmale",
            PfadGUI = "Vorsorgen + Anlagen | 5. Beteiligungen | Bearbeiten | Schnellerfassung",
            Kommentar = "Die Beschreibung bzw. Merkmale der Beteiligung.",
            DatenTyp = "String",
            UseForComparisonMIRINIA = false)]
        public string Beschreibung { get => _Beschreibung; set => _Beschreibung = value; }


        /// <summary>
        /// Leaves every field null. ConvertFromKern can then fill the instance.
        /// </summary>
        public Beteiligung3P_VI()
        {

        }

        /// <summary>
        /// Presets only the type of participation; every other field stays null.
        /// </summary>
        public Beteiligung3P_VI(eBeteiligung3P_VI? art)
        {
            ArtderBeteiligung = art;
        }

        /// <summary>
        /// Returns true only when an identifier is present on both this entry and the kern object
        /// and the two values are equal. A null kern object gives false.
        /// </summary>
        public bool IsUpdate(Rechner.Beteiligung beteiligung)
        {
            if (beteiligung == null)
                return false;

            // An ExternalID present on both sides decides the result alone. For example,
            // ExternalIDs "A" and "B" give false even when both FP24IDs are equal.
            if (!string.IsNullOrEmpty(ExternalID) && !string.IsNullOrEmpty(beteiligung.ExternalID))
            {
                return ExternalID == beteiligung.ExternalID;
            }

            // Reached only when at least one side has a null or empty ExternalID.
            if (!string.IsNullOrEmpty(FP24ID) && !string.IsNullOrEmpty(beteiligung.FP24ID))
            {
                return FP24ID == beteiligung.FP24ID;
            }

            // Without a shared identifier, the kern object is treated as a different entry.
            return false;
        }

        public override string ToString()
        {
            // Joins contract number, company and type, each followed by a space when present.
            // Example: Vertragsnummer "123", empty Gesellschaft and null ArtderBeteiligung give
            // "123 ", because a null nullable enum prints as an empty string. Gesellschaft is only
            // checked for empty, so a value of spaces is kept.
            return (String.IsNullOrWhiteSpace(Vertragsnummer) ? "" : Vertragsnummer + " ") + (!String.IsNullOrEmpty(Gesellschaft) ? Gesellschaft + " " : "") + ArtderBeteiligung.ToString();
        }

        /// <summary>
        /// Writes this entry's values into an existing kern object. Every SetGet call gets
        /// eDirection.toKern, and the enum converters and the nested assignment run after the
        /// scalar fields.
        /// </summary>
        public void ConvertToKern(Rechner.Beteiligung beteiligung, Fall_3PHelper helper)
        {
            // With either argument null, nothing is written and the caller receives no signal.
            if (beteiligung == null || helper == null)
                return;

            // Identifiers and text use the static SetGet. Each call receives this object's value,
            // the kern's value, a setter for each side and the direction.
            Fall_3PHelper.SetGet(FP24ID, beteiligung.FP24ID, (x) => FP24ID = x, (x) => beteiligung.FP24ID = x, eDirection.toKern);
            Fall_3PHelper.SetGet(ExternalID, beteiligung.ExternalID, (x) => ExternalID = x, (x) => beteiligung.ExternalID = x, eDirection.toKern);
            Fall_3PHelper.SetGet(ObrovioID, beteiligung.OBROVIO_ID, (x) => ObrovioID = x, (x) => beteiligung.OBROVIO_ID = x, eDirection.toKern);
            Fall_3PHelper.SetGet(Gesellschaft, beteiligung.Gesellschaft, (x) => Gesellschaft = x, (x) => beteiligung.Gesellschaft = x, eDirection.toKern);
            Fall_3PHelper.SetGet(Vertragsnummer, beteiligung.Vertragsnummer, (x) => Vertragsnummer = x, (x) => beteiligung.Vertragsnummer = x, eDirection.toKern);
            
            // The nullable double values go through the helper instance's SetGet; apart from the
            // null check, these calls are the only use of the helper argument. Dates and strings
            // use the static overload.
            helper.SetGet(Einzahlung, beteiligung.Beitraege.Betrag, (x)=>Einzahlung = x, (x)=>beteiligung.Beitraege.Betrag=x, eDirection.toKern);
            helper.SetGet(AktuellerWert, beteiligung.Wert, (x)=>AktuellerWert = x, (x)=>beteiligung.Wert=x, eDirection.toKern);
            Fall_3PHelper.SetGet(AktuellerWertDatum, beteiligung.WertDatum, (x)=>AktuellerWertDatum = x, (x)=>beteiligung.WertDatum=x, eDirection.toKern);
            // WertZumAblauf feeds the payout amount, while Einzahlung above feeds the contribution
            // amount.
            helper.SetGet(WertZumAblauf, beteiligung.Ausschuettungen.Betrag, (x)=>WertZumAblauf = x, (x)=>beteiligung.Ausschuettungen.Betrag=x, eDirection.toKern);
            helper.SetGet(WertZumAblaufAlternative1, beteiligung.HochrechnungAlternative1, (x)=>WertZumAblaufAlternative1 = x, (x)=>beteiligung.HochrechnungAlternative1=x, eDirection.toKern);
            helper.SetGet(WertZumAblaufAlternative2, beteiligung.HochrechnungAlternative2, (x)=>WertZumAblaufAlternative2 = x, (x)=>beteiligung.HochrechnungAlternative2=x, eDirection.toKern);
            Fall_3PHelper.SetGet(Einzahlungsbeginn, beteiligung.Beitraege.BeginnZeitpunkt, (x)=>Einzahlungsbeginn = x, (x)=>beteiligung.Beitraege.BeginnZeitpunkt=x, eDirection.toKern);
            Fall_3PHelper.SetGet(Einzahlungsende, beteiligung.Beitraege.EndZeitpunkt, (x)=>Einzahlungsende = x, (x)=>beteiligung.Beitraege.EndZeitpunkt=x, eDirection.toKern);
            Fall_3PHelper.SetGet(Auszahlungsbeginn, beteiligung.Ausschuettungen.BeginnZeitpunkt, (x)=>Auszahlungsbeginn = x, (x)=>beteiligung.Ausschuettungen.BeginnZeitpunkt=x, eDirection.toKern);
            Fall_3PHelper.SetGet(Auszahlungsende, beteiligung.Ausschuettungen.EndZeitpunkt, (x)=>Auszahlungsende = x, (x)=>beteiligung.Ausschuettungen.EndZeitpunkt=x, eDirection.toKern);
            helper.SetGet(Dynamik, beteiligung.Beitraege.Dynamik, (x)=>Dynamik = x, (x)=>beteiligung.Beitraege.Dynamik=x, eDirection.toKern);
            Fall_3PHelper.SetGet(Beschreibung, beteiligung.Beschreibung, (x)=>Beschreibung = x, (x)=>beteiligung.Beschreibung=x, eDirection.toKern);

            // Each converter receives this object's value and the kern's current value as its
            // second argument, and its result is written back to the kern.
            beteiligung.Beteiligungsart = Enums.Beteiligung3pConverter.ToBeteiligungsart(ArtderBeteiligung, beteiligung.Beteiligungsart);
            // Eigentuemer may still be null here and is passed to the converter as it is.
            beteiligung.Zuordnung = Enums.Person3pConverter.ToZuordnung(Eigentuemer, beteiligung.Zuordnung);
            beteiligung.Beitraege.Zahlungsweise = Enums.Zahlweise3pConverter.ToZahlweise(Zahlweise, beteiligung.Beitraege.Zahlungsweise);
            beteiligung.Wertangabe = Enums.Wertangabe3pConverter.ToWertangabe(Wertangabe, beteiligung.Wertangabe);
            beteiligung.RenditeklasseHochrechnung = Enums.FinanzAnalyseRenditeKlasse3pConverter.ToFinanzAnalyseRenditeKlasse(RenditeKlasse, beteiligung.RenditeklasseHochrechnung);

            // When the nested assignment is null, the kern's FinanzAnalyseNormZuordnung is left
            // untouched.
            FinanzAnalyseNormZuordnung?.ConvertToKern(beteiligung.FinanzAnalyseNormZuordnung);
        }

        /// <summary>
        /// Fills this instance from a kern object and returns it, so a call can be chained or used
        /// inline.
        /// </summary>
        public Beteiligung3P_VI ConvertFromKern(Rechner.Beteiligung beteiligung, Fall_3PHelper helper)
        {
            // Returns null rather than this when either argument is missing, so callers that use
            // the return value must check for null.
            if (beteiligung == null || helper == null)
                return null;

            // Same field pairs as ConvertToKern, in the same order, only with eDirection.fromKern.
            // A field added to one method needs the matching line in the other.
            Fall_3PHelper.SetGet(FP24ID, beteiligung.FP24ID, (x) => FP24ID = x, (x) => beteiligung.FP24ID = x, eDirection.fromKern);
            Fall_3PHelper.SetGet(ExternalID, beteiligung.ExternalID, (x) => ExternalID = x, (x) => beteiligung.ExternalID = x, eDirection.fromKern);
            Fall_3PHelper.SetGet(ObrovioID, beteiligung.OBROVIO_ID, (x) => ObrovioID = x, (x) => beteiligung.OBROVIO_ID = x, eDirection.fromKern);
            Fall_3PHelper.SetGet(Gesellschaft, beteiligung.Gesellschaft, (x) => Gesellschaft = x, (x) => beteiligung.Gesellschaft = x, eDirection.fromKern);
            Fall_3PHelper.SetGet(Vertragsnummer, beteiligung.Vertragsnummer, (x) => Vertragsnummer = x, (x) => beteiligung.Vertragsnummer = x, eDirection.fromKern);
            
            helper.SetGet(Einzahlung, beteiligung.Beitraege.Betrag, (x)=>Einzahlung = x, (x)=>beteiligung.Beitraege.Betrag=x, eDirection.fromKern);
            helper.SetGet(AktuellerWert, beteiligung.Wert, (x)=>AktuellerWert = x, (x)=>beteiligung.Wert=x, eDirection.fromKern);
            Fall_3PHelper.SetGet(AktuellerWertDatum, beteiligung.WertDatum, (x)=>AktuellerWertDatum = x, (x)=>beteiligung.WertDatum=x, eDirection.fromKern);
            helper.SetGet(WertZumAblauf, beteiligung.Ausschuettungen.Betrag, (x)=>WertZumAblauf = x, (x)=>beteiligung.Ausschuettungen.Betrag=x, eDirection.fromKern);
            helper.SetGet(WertZumAblaufAlternative1, beteiligung.HochrechnungAlternative1, (x)=>WertZumAblaufAlternative1 = x, (x)=>beteiligung.HochrechnungAlternative1=x, eDirection.fromKern);
            helper.SetGet(WertZumAblaufAlternative2, beteiligung.HochrechnungAlternative2, (x)=>WertZumAblaufAlternative2 = x, (x)=>beteiligung.HochrechnungAlternative2=x, eDirection.fromKern);
            Fall_3PHelper.SetGet(Einzahlungsbeginn, beteiligung.Beitraege.BeginnZeitpunkt, (x)=>Einzahlungsbeginn = x, (x)=>beteiligung.Beitraege.BeginnZeitpunkt=x, eDirection.fromKern);
            Fall_3PHelper.SetGet(Einzahlungsende, beteiligung.Beitraege.EndZeitpunkt, (x)=>Einzahlungsende = x, (x)=>beteiligung.Beitraege.EndZeitpunkt=x, eDirection.fromKern);
            Fall_3PHelper.SetGet(Auszahlungsbeginn, beteiligung.Ausschuettungen.BeginnZeitpunkt, (x)=>Auszahlungsbeginn = x, (x)=>beteiligung.Ausschuettungen.BeginnZeitpunkt=x, eDirection.fromKern);
            Fall_3PHelper.SetGet(Auszahlungsende, beteiligung.Ausschuettungen.EndZeitpunkt, (x)=>Auszahlungsende = x, (x)=>beteiligung.Ausschuettungen.EndZeitpunkt=x, eDirection.fromKern);
            helper.SetGet(Dynamik, beteiligung.Beitraege.Dynamik, (x)=>Dynamik = x, (x)=>beteiligung.Beitraege.Dynamik=x, eDirection.fromKern);

            Fall_3PHelper.SetGet(Beschreibung, beteiligung.Beschreibung, (x) => Beschreibung = x, (x) => beteiligung.Beschreibung = x, eDirection.fromKern);

            // Unlike the other direction, these assignments take only the kern value.
            // ArtderBeteiligung, Eigentuemer, Zahlweise, Wertangabe and RenditeKlasse are
            // therefore replaced on every call.
            ArtderBeteiligung = Enums.Beteiligung3pConverter.FromBeteiligungsart(beteiligung.Beteiligungsart);
            Eigentuemer = Enums.Person3pConverter.ListFromZuordnung(beteiligung.Zuordnung);
            Zahlweise = Enums.Zahlweise3pConverter.FromZahlweise(beteiligung.Beitraege.Zahlungsweise);
            Wertangabe = Enums.Wertangabe3pConverter.FromWertangabe(beteiligung.Wertangabe);
            RenditeKlasse = Enums.FinanzAnalyseRenditeKlasse3pConverter.FromFinanzAnalyseRenditeKlasse(beteiligung.RenditeklasseHochrechnung);

            // Created on demand so the nested conversion below always has a target, even for an
            // instance built with the default constructor.
            if (FinanzAnalyseNormZuordnung == null)
                FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck3P_VI();

            FinanzAnalyseNormZuordnung.ConvertFromKern(beteiligung.FinanzAnalyseNormZuordnung);


            // Returns the same instance that was filled, not a new object.
            return this;
        }
    }
}
