/*
 * Maps one loan between this flat record and a Finanzierungsrechner, whose data sits in its
 * Eingaben object, in both directions. ConvertToKern writes this record's values into the
 * calculator and ConvertFromKern fills this record from it; both make the same field pairings
 * through Fall_3PHelper.SetGet and differ only in the eDirection argument. The enum and person
 * fields go through dedicated converters, and the link to a property is resolved against the
 * Immobilien list of a Fall. IsUpdate decides whether an existing calculator already holds this
 * loan, so a caller can pick between updating one and creating a new one.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// The conversion context is a (Fall_3PHelper, Fall) tuple: the helper is needed for the
    /// numeric fields, and the Fall is needed to look up the property this loan belongs to.
    /// </summary>
    public sealed class Darlehen3P_V3 : ListElement3P_V3, IConvertibleToKern<
                                                   Finanzierungsrechner.Finanzierungsrechner,
                                                   (Fall_3PHelper helper, Fall fall)>,
		                           IConvertibleFromKern<
                                                   Finanzierungsrechner.Finanzierungsrechner,
                                                   Darlehen3P_V3,
                                                   (Fall_3PHelper helper, Fall fall)>
    {
        [Fall3PPropAttribute(Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
                             DatenTyp = "String",
                             UseForComparisonMIRINIA = false)]
        public string ExternalID { get; set; }

        [Fall3PPropAttribute(
            NameGUI = "Darlehenstyp",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Die Art des Darlehens.",
            DatenTyp = "eDarlehenTyp3P_V3 (nullbar)")]
        public eDarlehenTyp3P_V3? ArtDesDarlehens { get; set; }

        [Fall3PPropAttribute(
            NameGUI = "Rückzahlungsart 8Tilgungsart)",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Die Vorgabe der Rückzahlung.",
            DatenTyp = "eDarlehenTyp3P_V3 (nullbar)")]
        public eVorgabeRueckzahlung3P_V3? ArtDerRueckzahlung { get; set; }

        [Fall3PPropAttribute(
            NameGUI = "Zahlweise",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Die Zahlweise des Abschlags.",
            DatenTyp = "eZahlweise3P_V3 (nullbar)")]
        public eZahlweise3P_V3? ZahlungsweiseAnnuitaet { get; set; }

        /// <summary>
        /// Conversion checks this value only against FP24ID values in fall.Immobilien.Liste, so an
        /// ID with no match there is never carried across.
        /// </summary>
        [Fall3PPropAttribute(
            NameGUI = "Immobilie",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Zuordnung zu einer Immobilie | FP24ID (?)",
            DatenTyp = "String",
            UseForComparisonMIRINIA = false)]
        public string ImmobilienID { get; set; }

        [Fall3PPropAttribute(
            NameGUI = "Darlehensgeber",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Der Darlehensgeber.",
            DatenTyp = "String")]
        public string Darlehensgeber { get; set; } = null;

        [Fall3PPropAttribute(
            NameGUI = "Darlehensnummer",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Die Darlehensnummer.",
            DatenTyp = "String",
            UseForComparisonMIRINIA = true)]
       public string Darlehensnummer { get; set; } = null;

        [Fall3PPropAttribute(
            NameGUI = "Darlehensstand (aktuelle Restschuld)",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen",
            Kommentar = "Die aktuelle Restschuld.",
            DatenTyp = "Double (nullbar)",
            UseForComparisonMIRINIA = true)]
        public double? AktuelleRestschuld { get; set; } = null;

        [Fall3PPropAttribute(
            NameGUI = "Annuität / Rate (innerhalb Sollzinsbindung)",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen",
            Kommentar = "Die Annuität/Rate innerhalb Sollzinsbindung.",
            UseForComparisonMIRINIA = true,
            MinValue = "0", MaxValue = "20.000.000",
            DatenTyp = "Double (nullbar)")]
        public double? Annuitaet { get; set; } = null;

        [Fall3PPropAttribute(
            NameGUI = "Sollzinssatz (pro Jahr)",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen",
            Kommentar = "Der Sollzinssatz p. a.",
            UseForComparisonMIRINIA = false,
            DatenTypErfassungsstecke = Comparer.eValueType.Prozent,
            MinValue = "0",
            MaxValue = "20",
            DatenTyp = "Double (nullbar)")]
        public double? SollZinssatz { get; set; } = null;

        [Fall3PPropAttribute(
            NameGUI = "Darlehensbetrag",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | ??",
            Kommentar = "Der Darlehensbetrag",
            UseForComparisonMIRINIA = false,
            MinValue = "0",
            DatenTyp = "Double (nullbar)")]
        public double? Darlehensbetrag { get; set; } = null;

        [Fall3PPropAttribute(
            NameGUI = "Darlehensbeginn",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | ??",
            Kommentar = "Der Darlehensbeginn",
            UseForComparisonMIRINIA = false,
            DatenTyp = "DateTime (nullbar)")]
        public DateTime? Darlehensbeginn { get; set; } = null;

        [Fall3PPropAttribute(
            NameGUI = "Darlehensstand",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | ??",
            Kommentar = "Der Zeitpunkt des aktuellen Darlehenstandes",
            UseForComparisonMIRINIA = false,
            DatenTyp = "DateTime (nullbar)")]
        public DateTime? RestschuldDatum { get; set; } = null;

        [Fall3PPropAttribute(
            NameGUI = "Erste Ratenzahlung",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | ??",
            Kommentar = "Datum der ersten Ratenzahlung",
            UseForComparisonMIRINIA = false,
            DatenTyp = "DateTime (nullbar)")]
        public DateTime? ErsteRatenzahlung { get; set; } = null;

        /// <summary>
        /// A null list is handed to Person3pConverter.ToZuordnung as is, together with the
        /// calculator's current Zuordnung.
        /// </summary>
        [Fall3PPropAttribute(
            NameGUI = "Darlehensnehmer",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Der Darlehensnehmer.",
            DatenTyp = "Liste von ePerson3P")]
        public List<ePerson3P_V3> Darlehensnehmer { get; set; } = null;
        public Darlehen3P_V3() { }
        /// <summary>
        /// Matches by the first identifier that is non-empty on both sides, in this order:
        /// ExternalID, FP24ID, Darlehensnummer. The first such pair alone decides the result: with
        /// ExternalID "A" against "B" the result is false even if the FP24IDs match.
        /// </summary>
        public bool IsUpdate(Finanzierungsrechner.Finanzierungsrechner darlehen)
        {
            if (darlehen == null) { return false; }

            // A lower-ranked key is consulted only when this key is empty on either side.
            if (!string.IsNullOrEmpty(ExternalID))
            {
                if (!string.IsNullOrEmpty(darlehen.Eingaben.ExternalID))
                {
                    return ExternalID == darlehen.Eingaben.ExternalID;
                }
            }
            if (!string.IsNullOrEmpty(FP24ID))
            {
                if (!string.IsNullOrEmpty(darlehen.Eingaben.FP24ID))
                {
                    return FP24ID == darlehen.Eingaben.FP24ID;
                }
            }
            // A loan number alone is too weak a match, so the type and the lender must also agree.
            if (!string.IsNullOrEmpty(Darlehensnummer))
            {
                if (!string.IsNullOrEmpty(darlehen.Eingaben.Darlehensnummer))
                {
                    if (this.CheckDarlehensTypenGleichheit(darlehen.Eingaben.DarlehenTyp))
                    {
                        // Darlehensgeber is compared with ==, so two null lenders count as equal.
                        return Darlehensnummer == darlehen.Eingaben.Darlehensnummer && darlehen.Eingaben.Darlehensgeber == Darlehensgeber;
                    }
                }
            }
            // Reached when no identifier is present on both sides, or when the loan types differ.
            return false;
        }
        public override string ToString()
        {
            // With Darlehensnummer "123" this gives "123 " followed by the type text; a blank
            // number leaves only the type text.
            return (string.IsNullOrWhiteSpace(Darlehensnummer) ? "" : Darlehensnummer + " ") 
                  + DarlehenTyp3pConverter.ToString(ArtDesDarlehens);
        }
        /// <summary>
        /// Converts ArtDesDarlehens with A as the second argument and reports whether the result is
        /// A itself.
        /// </summary>
        bool CheckDarlehensTypenGleichheit(eDarlehenTyp A)
        {
            return DarlehenTyp3pConverter.ToDarlehenTyp(ArtDesDarlehens, A) == A;
        }
        /// <summary>
        /// Overload that packs the two context values into the tuple the interface method takes.
        /// </summary>
        public void ConvertToKern(Finanzierungsrechner.Finanzierungsrechner darlehen, Fall_3PHelper helper, Fall fall)
        {
            ConvertToKern(darlehen, (helper, fall));
        }
        /// <summary>
        /// Writes this record into the calculator. A null fall is allowed and only skips the
        /// property link at the end.
        /// </summary>
        public void ConvertToKern(Finanzierungsrechner.Finanzierungsrechner darlehen, (Fall_3PHelper helper, Fall fall) tuple)
        {
            // Returns without change when either the calculator or the helper is missing.
            if (darlehen == null) { return; }
            (Fall_3PHelper helper, Fall fall) = tuple;
            // The helper cannot be skipped because the four double fields below call its instance
            // SetGet, while the string and date fields use the static one.
            if (helper == null) { return; }
            Fall_3PHelper.SetGet(FP24ID, darlehen.Eingaben.FP24ID, (A) => this.FP24ID = A, (A) => darlehen.Eingaben.FP24ID = A, eDirection.toKern);
            Fall_3PHelper.SetGet(ExternalID, darlehen.Eingaben.ExternalID, (A) => this.ExternalID = A, (A) => darlehen.Eingaben.ExternalID = A, eDirection.toKern);
            Fall_3PHelper.SetGet(Darlehensgeber, darlehen.Eingaben.Darlehensgeber, (A) => this.Darlehensgeber = A, (A) => darlehen.Eingaben.Darlehensgeber = A, eDirection.toKern);
            Fall_3PHelper.SetGet(Darlehensnummer, darlehen.Eingaben.Darlehensnummer, (A) => this.Darlehensnummer = A, (A) => darlehen.Eingaben.Darlehensnummer = A, eDirection.toKern);
            // The current remaining debt is stored as the calculator's RestschuldDIN, and
            // Darlehensbetrag is stored as Eingaben.Darlehen.
            helper.SetGet(AktuelleRestschuld, darlehen.Eingaben.RestschuldDIN, (A) => this.AktuelleRestschuld = A, (A) => darlehen.Eingaben.RestschuldDIN = A, eDirection.toKern);
            helper.SetGet(Annuitaet, darlehen.Eingaben.Annuitaet, (A) => this.Annuitaet = A, (A) => darlehen.Eingaben.Annuitaet = A, eDirection.toKern);
            helper.SetGet(SollZinssatz, darlehen.Eingaben.SollZinssatz, (A) => this.SollZinssatz = A, (A) => darlehen.Eingaben.SollZinssatz = A, eDirection.toKern);
            helper.SetGet(Darlehensbetrag, darlehen.Eingaben.Darlehen, (A) => this.Darlehensbetrag = A, (A) => darlehen.Eingaben.Darlehen = A, eDirection.toKern);
            Fall_3PHelper.SetGet(Darlehensbeginn, darlehen.Eingaben.Datum_Kapitalauszahlung, (A) => this.Darlehensbeginn = A, (A) => darlehen.Eingaben.Datum_Kapitalauszahlung = A, eDirection.toKern);
            Fall_3PHelper.SetGet(ErsteRatenzahlung, darlehen.Eingaben.Datum_erster_Ratenzahlung, (A) => this.ErsteRatenzahlung = A, (A) => darlehen.Eingaben.Datum_erster_Ratenzahlung = A, eDirection.toKern);
            Fall_3PHelper.SetGet(RestschuldDatum, darlehen.Eingaben.RestschuldDatum, (A) => this.RestschuldDatum = A, (A) => darlehen.Eingaben.RestschuldDatum = A, eDirection.toKern);
          
            // Each enum converter is also given the calculator's current value, so what comes out
            // can depend on what the calculator already holds.
            darlehen.Eingaben.DarlehenTyp = DarlehenTyp3pConverter.ToDarlehenTyp(ArtDesDarlehens, darlehen.Eingaben.DarlehenTyp);
            darlehen.Eingaben.Art_der_Rueckzahlung = VorgabeRueckzahlung3pConverter.ToVorgabeRueckzahlung(ArtDerRueckzahlung, darlehen.Eingaben.Art_der_Rueckzahlung);
            darlehen.Eingaben.Zahlungsweise_Annuitaet = Zahlweise3pConverter.ToZahlweise(ZahlungsweiseAnnuitaet, darlehen.Eingaben.Zahlungsweise_Annuitaet);
            darlehen.Eingaben.Zuordnung = Person3pConverter.ToZuordnung(Darlehensnehmer, darlehen.Eingaben.Zuordnung);
            // Sets ImmobilienFP24ID only when the property exists in this Fall; otherwise the
            // calculator keeps its previous link.
            if ((ImmobilienID != null) && (fall != null))
            {
                var immo = fall.Immobilien.Liste.FirstOrDefault((A) => A.FP24ID == ImmobilienID);
                if (immo != null)
                {
                    darlehen.Eingaben.ImmobilienFP24ID = immo.FP24ID;
                }
            }
        }
        /// <summary>
        /// Overload that packs the two context values into the tuple the interface method takes.
        /// </summary>
        public Darlehen3P_V3 ConvertFromKern(Finanzierungsrechner.Finanzierungsrechner darlehen, Fall_3PHelper helper, Fall fall)
        {
            return ConvertFromKern(darlehen, (helper, fall));
        }
        /// <summary>
        /// Fills this instance from the calculator and returns it, so the caller receives the same
        /// object it called the method on.
        /// </summary>
        public Darlehen3P_V3 ConvertFromKern(Finanzierungsrechner.Finanzierungsrechner darlehen, (Fall_3PHelper helper, Fall fall) tuple)
        {
            if (darlehen == null) { return null; }
            (Fall_3PHelper helper, Fall fall) = tuple;
            // Unlike ConvertToKern, a missing Fall aborts the whole conversion with null, before
            // any field is touched.
            if ((helper == null) || (fall == null)) { return null; }
            Fall_3PHelper.SetGet(FP24ID, darlehen.Eingaben.FP24ID, (A) => this.FP24ID = A, (A) => darlehen.Eingaben.FP24ID = A, eDirection.fromKern);
            Fall_3PHelper.SetGet(ExternalID, darlehen.Eingaben.ExternalID, (A) => this.ExternalID = A, (A) => darlehen.Eingaben.ExternalID = A, eDirection.fromKern);
            Fall_3PHelper.SetGet(Darlehensgeber, darlehen.Eingaben.Darlehensgeber, (A) => this.Darlehensgeber = A, (A) => darlehen.Eingaben.Darlehensgeber = A, eDirection.fromKern);
            Fall_3PHelper.SetGet(Darlehensnummer, darlehen.Eingaben.Darlehensnummer, (A) => this.Darlehensnummer = A, (A) => darlehen.Eingaben.Darlehensnummer = A, eDirection.fromKern);
            helper.SetGet(AktuelleRestschuld, darlehen.Eingaben.RestschuldDIN, (A) => this.AktuelleRestschuld = A, (A) => darlehen.Eingaben.RestschuldDIN = A, eDirection.fromKern);
            helper.SetGet(Annuitaet, darlehen.Eingaben.Annuitaet, (A) => this.Annuitaet = A, (A) => darlehen.Eingaben.Annuitaet = A, eDirection.fromKern);
            helper.SetGet(SollZinssatz, darlehen.Eingaben.SollZinssatz, (A) => this.SollZinssatz = A, (A) => darlehen.Eingaben.SollZinssatz = A, eDirection.fromKern);
            helper.SetGet(Darlehensbetrag, darlehen.Eingaben.Darlehen, (A) => this.Darlehensbetrag = A, (A) => darlehen.Eingaben.Darlehen = A, eDirection.fromKern);
            Fall_3PHelper.SetGet(Darlehensbeginn, darlehen.Eingaben.Datum_Kapitalauszahlung, (A) => this.Darlehensbeginn = A, (A) => darlehen.Eingaben.Datum_Kapitalauszahlung = A, eDirection.fromKern);
            Fall_3PHelper.SetGet(ErsteRatenzahlung, darlehen.Eingaben.Datum_erster_Ratenzahlung, (A) => this.ErsteRatenzahlung = A, (A) => darlehen.Eingaben.Datum_erster_Ratenzahlung = A, eDirection.fromKern);
            Fall_3PHelper.SetGet(RestschuldDatum, darlehen.Eingaben.RestschuldDatum, (A) => this.RestschuldDatum = A, (A) => darlehen.Eingaben.RestschuldDatum = A, eDirection.fromKern);
            // The enum and person fields are overwritten outright from the calculator and do not
            // pass through SetGet.
            ArtDesDarlehens = DarlehenTyp3pConverter.FromDarlehenTyp(darlehen.Eingaben.DarlehenTyp);
            ArtDerRueckzahlung = VorgabeRueckzahlung3pConverter.FromVorgabeRueckzahlung(darlehen.Eingaben.Art_der_Rueckzahlung);
            ZahlungsweiseAnnuitaet = Zahlweise3pConverter.FromZahlweise(darlehen.Eingaben.Zahlungsweise_Annuitaet);
            Darlehensnehmer = Person3pConverter.ListFromZuordnung(darlehen.Eingaben.Zuordnung);
            // The property link is read only for property loans. For any other type, ImmobilienID
            // keeps whatever value it held before.
            if (darlehen.Eingaben.DarlehenTyp == eDarlehenTyp.ImmobilienDarlehen)
            {
                // A stored ImmobilienFP24ID that matches no property in this Fall leaves
                // ImmobilienID unchanged.
                var immo = fall.Immobilien.Liste.FirstOrDefault(A => A.FP24ID == darlehen.Eingaben.ImmobilienFP24ID);
                if (immo != null)
                {
                    ImmobilienID = immo.FP24ID;
                }
            }
            return this;
        }
    }
}
