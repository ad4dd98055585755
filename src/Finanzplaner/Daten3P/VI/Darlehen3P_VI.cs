/*
 * Holds one loan entry of the exchange data model and copies it to and from the loan-calculator
 * core object, whose Eingaben carry the matching fields. ConvertToKern and ConvertFromKern go
 * through the same fields in the same order. For most fields they pass the local value, the core
 * value, a setter for each side and eDirection.toKern or eDirection.fromKern to a SetGet call.
 * They map the loan type, repayment mode, payment frequency and borrowers through the converter
 * classes. IsUpdate decides whether an existing core loan is the same loan as this entry by trying
 * the external ID first, then FP24ID, then loan number together with lender and type. The
 * Fall3PProp attributes hold each property's GUI name, GUI path, value range and
 * UseForComparisonMIRINIA flag.
 */
using Finanzplaner.Daten3P.VI.Comparer;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Implements both conversion interfaces with the same context tuple of helper and case. The
    /// core's loan-type, repayment and frequency enums are held here as nullable 3P enums.
    /// </summary>
    public sealed class Darlehen3P_VI : ListElement3P_VI, IConvertibleToKern<Finanzierungsrechner.Finanzierungsrechner, (Fall_3PHelper helper, Fall fall)>, IConvertibleFromKern<Finanzierungsrechner.Finanzierungsrechner, Darlehen3P_VI, (Fall_3PHelper helper, Fall fall)>
    {
        /// <summary>
        /// First key that IsUpdate tries. It is copied to and from Eingaben.ExternalID.
        /// </summary>
        private string externalId;

        /// <summary>
        /// GUI: KEIN
        /// </summary>
        [Fall3PProp(DatenTyp = "String", Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparisonMIRINIA = false)]
        public string ExternalID { get => externalId; set => externalId = value; }

        /// <summary>
        /// Converted with DarlehenTyp3pConverter. IsAr3PType also uses it to check that this
        /// entry's type fits the core's loan type.
        /// </summary>
        private eDarlehenTyp3P_VI? artDesDarlehens;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Angaben zum Darlehen | Darlehenstyp
        /// </summary>
        [Fall3PProp(DatenTyp = "eDarlehenTyp3P_VI (nullbar)", Kommentar = "Die Art des Darlehens.", NameGUI = "Darlehenstyp", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen")]
        public eDarlehenTyp3P_VI? ArtDesDarlehens { get => artDesDarlehens; set => artDesDarlehens = value; }

        /// <summary>
        /// Mapped through VorgabeRueckzahlung3pConverter to and from Eingaben.Art_der_Rueckzahlung.
        /// </summary>
        private eVorgabeRueckzahlung3P_VI? artDerRueckzahlung;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Angaben zum Darlehen | Rückzahlungsart (Tilgungsart)   
        /// </summary>
        [Fall3PProp(DatenTyp = "eDarlehenTyp3P_VI (nullbar)", Kommentar = "Die Vorgabe der Rückzahlung.", NameGUI = "Rückzahlungsart 8Tilgungsart)", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen")]
        public eVorgabeRueckzahlung3P_VI? ArtDerRueckzahlung { get => artDerRueckzahlung; set => artDerRueckzahlung = value; }

        /// <summary>
        /// Mapped through Zahlweise3pConverter to and from Eingaben.Zahlungsweise_Annuitaet.
        /// </summary>
        private eZahlweise3P_VI? zahlungsweiseAnnuitaet;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Angaben zum Darlehen | Zahlweise
        /// </summary>
        [Fall3PProp(DatenTyp = "eZahlweise3P_VI (nullbar)", Kommentar = "Die Zahlweise des Abschlags.", NameGUI = "Zahlweise", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen")]
        public eZahlweise3P_VI? ZahlungsweiseAnnuitaet { get => zahlungsweiseAnnuitaet; set => zahlungsweiseAnnuitaet = value; }

        /// <summary>
        /// Compared with the FP24ID of the properties in the case's Immobilien list. It only
        /// reaches the core when such a property is found.
        /// </summary>
        private string immobilienId;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Angaben zum Darlehen | Immobilie
        /// </summary>
        [Fall3PProp(DatenTyp = "String", Kommentar = "Zuordnung zu einer Immobilie | FP24ID (?)", NameGUI = "Immobilie", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen", UseForComparisonMIRINIA = false)]
        public string ImmobilienID { get => immobilienId; set => immobilienId = value; }

        /// <summary>
        /// In IsUpdate it must equal the core's lender once the loan numbers match, or the entry is
        /// not treated as an update.
        /// </summary>
        private string darlehensgeber;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Angaben zum Darlehen | Darlehensgeber
        /// </summary>
        [Fall3PProp(DatenTyp = "String", Kommentar = "Der Darlehensgeber.", NameGUI = "Darlehensgeber", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen")]
        public string Darlehensgeber { get => darlehensgeber; set => darlehensgeber = value; }

        /// <summary>
        /// Third matching key in IsUpdate and the prefix of ToString.
        /// </summary>
        private string darlehensnummer;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Angaben zum Darlehen | Darlehensnummer
        /// </summary>
        [Fall3PProp(DatenTyp = "String", Kommentar = "Die Darlehensnummer.", NameGUI = "Darlehensnummer", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen", UseForComparisonMIRINIA = true)]
        public string Darlehensnummer { get => darlehensnummer; set => darlehensnummer = value; }

        /// <summary>
        /// Copied to and from Eingaben.RestschuldDIN through the helper instance's SetGet.
        /// </summary>
        private double? aktuelleRestschuld;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Darlehen, Zahlungen
        /// </summary>
        [Fall3PProp(DatenTyp = "Double (nullbar)", Kommentar = "Die aktuelle Restschuld.", NameGUI = "Darlehensstand (aktuelle Restschuld)", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen", UseForComparisonMIRINIA = true)]
        public double? AktuelleRestschuld { get => aktuelleRestschuld; set => aktuelleRestschuld = value; }

        /// <summary>
        /// Copied to and from Eingaben.Annuitaet through the helper instance's SetGet. The
        /// attribute range is 0 to 20.000.000.
        /// </summary>
        private double? annuitaet;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Darlehen, Zahlungen
        /// </summary>
        [Fall3PProp(DatenTyp = "Double (nullbar)", Kommentar = "Die Annuität/Rate innerhalb Sollzinsbindung.", MaxValue = "20.000.000", MinValue = "0", NameGUI = "Annuität / Rate (innerhalb Sollzinsbindung)", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen", UseForComparisonMIRINIA = true)]
        public double? Annuitaet { get => annuitaet; set => annuitaet = value; }

        /// <summary>
        /// Entered as a percentage according to the attribute. It is copied to and from
        /// Eingaben.SollZinssatz through the helper instance's SetGet.
        /// </summary>
        private double? sollzinssatz;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Darlehen, Zahlungen
        /// </summary>
        [Fall3PProp(DatenTyp = "Double (nullbar)", DatenTypErfassungsstecke = eValueType.Prozent, Kommentar = "Der Sollzinssatz p. a.", MaxValue = "20", MinValue = "0", NameGUI = "Sollzinssatz (pro Jahr)", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen", UseForComparisonMIRINIA = false)]
        public double? SollZinssatz { get => sollzinssatz; set => sollzinssatz = value; }

        /// <summary>
        /// Corresponds to Eingaben.Darlehen in the core, not to a field of the same name.
        /// </summary>
        private double? darlehensbetrag;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | ??
        /// </summary>
        [Fall3PProp(DatenTyp = "Double (nullbar)", Kommentar = "Der Darlehensbetrag", MinValue = "0", NameGUI = "Darlehensbetrag", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | ??", UseForComparisonMIRINIA = false)]
        public double? Darlehensbetrag { get => darlehensbetrag; set => darlehensbetrag = value; }

        /// <summary>
        /// Corresponds to Eingaben.Datum_Kapitalauszahlung in the core.
        /// </summary>
        private DateTime? darlehensbeginn;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | ??
        /// </summary>
        [Fall3PProp(DatenTyp = "DateTime (nullbar)", Kommentar = "Der Darlehensbeginn", NameGUI = "Darlehensbeginn", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | ??", UseForComparisonMIRINIA = false)]
        public DateTime? Darlehensbeginn { get => darlehensbeginn; set => darlehensbeginn = value; }

        /// <summary>
        /// The field name differs from its property: it backs RestschuldDatum and maps to
        /// Eingaben.RestschuldDatum.
        /// </summary>
        private DateTime? tilgungsverrechnung;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | ??
        /// </summary>
        [Fall3PProp(DatenTyp = "DateTime (nullbar)", Kommentar = "Der Zeitpunkt des aktuellen Darlehenstandes", NameGUI = "Darlehensstand", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | ??", UseForComparisonMIRINIA = false)]
        public DateTime? RestschuldDatum { get => tilgungsverrechnung; set => tilgungsverrechnung = value; }

        /// <summary>
        /// Corresponds to Eingaben.Datum_erster_Ratenzahlung in the core.
        /// </summary>
        private DateTime? ersteRatenzahlung;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | ??
        /// </summary>
        [Fall3PProp(DatenTyp = "DateTime (nullbar)", Kommentar = "Datum der ersten Ratenzahlung", NameGUI = "Erste Ratenzahlung", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | ??", UseForComparisonMIRINIA = false)]
        public DateTime? ErsteRatenzahlung { get => ersteRatenzahlung; set => ersteRatenzahlung = value; }

        /// <summary>
        /// Converted to Eingaben.Zuordnung by Person3pConverter. When data is taken from the core,
        /// it is replaced with the list that ListFromZuordnung returns.
        /// </summary>
        private List<ePerson3P_VI> darlehensnehmer;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Angaben zum Darlehen | Darlehensnehmer
        /// </summary>
        [Fall3PProp(DatenTyp = "Liste von ePerson3P", Kommentar = "Der Darlehensnehmer.", NameGUI = "Darlehensnehmer", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen")]
        public List<ePerson3P_VI> Darlehensnehmer { get => darlehensnehmer; set => darlehensnehmer = value; }

        /// <summary>
        /// Corresponds to Eingaben.Beschreibung in the core.
        /// </summary>
        private string beschreibung;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Analyserelevant | Angaben zum Darlehen | Bemerkungen
        /// </summary>
        [Fall3PProp(DatenTyp = "String", Kommentar = "Bemerkungen zum Darlehen.", NameGUI = "Bemerkungen", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen", UseForComparisonMIRINIA = false)]
        public string Beschreibung { get => beschreibung; set => beschreibung = value; }

        /// <summary>
        /// Converted through its own ConvertToKern and ConvertFromKern against
        /// Eingaben.Dauer_der_Sollzinsbindung. Sending to the core skips it when null, and taking
        /// data from the core creates it first.
        /// </summary>
        private Dauer3P_VI dauerDerSollzinsbindung;

        /// <summary>
        /// GUI: Darlehens | Bearbeiten | Angabem / Zinsangaben | Zinsangaben
        /// </summary>
        [Fall3PProp(DatenTyp = "Dauer3P_VI", Kommentar = "Die Dauer der Soll­zins­bindung.", NameGUI = "Dauer der Soll­zins­bindung", PfadGUI = "Darlehen | Bearbeiten | Angaben / Zinsangaben | Zinsangaben", UseForComparisonMIRINIA = false)]
        public Dauer3P_VI DauerDerSollzinsbindung { get => dauerDerSollzinsbindung; set => dauerDerSollzinsbindung = value; }

        /// <summary>
        /// Ermittelt, ob das Element als Update anzusehen ist.
        /// </summary>
        /// <param name="darlehen">Darlehen im Finanzierungsrechner.</param>
        /// <returns>wahr, wenn Update.</returns>
        public bool IsUpdate(Finanzierungsrechner.Finanzierungsrechner darlehen)
        {
            // A missing core loan never counts as an update.
            if (darlehen is null)
            {
                return false;
            }

            // The keys are checked in a fixed order, and the first key that is filled on both
            // sides decides the result alone. If both external IDs are set but differ, the method
            // returns false and never compares FP24ID or loan number.
            if ((!string.IsNullOrEmpty(this.ExternalID)) && (!string.IsNullOrEmpty(darlehen.Eingaben.ExternalID)))
            {
                return this.ExternalID == darlehen.Eingaben.ExternalID;
            }

            // Reached only when at least one external ID is null or empty. For example, if the
            // local ExternalID is empty and both FP24IDs are "A", the result is true.
            if ((!string.IsNullOrEmpty(this.FP24ID)) && (!string.IsNullOrEmpty(darlehen.Eingaben.FP24ID)))
            {
                return this.FP24ID == darlehen.Eingaben.FP24ID;
            }

            // The last check needs both loan numbers filled and the local loan type to agree with
            // the core's type according to IsAr3PType. Equal numbers alone are not enough.
            if ((!string.IsNullOrEmpty(this.Darlehensnummer)) && (!string.IsNullOrEmpty(darlehen.Eingaben.Darlehensnummer)) && (this.IsAr3PType(darlehen.Eingaben.DarlehenTyp)))
            {
                if (this.Darlehensnummer == darlehen.Eingaben.Darlehensnummer)
                {
                    // With matching numbers, the lender decides. Number "123" with lender "X"
                    // against "123" with lender "Y" gives false.
                    return darlehen.Eingaben.Darlehensgeber == this.Darlehensgeber;
                }
            }

            // Reached when no key is filled on both sides, or when the loan numbers differ.
            return false;
        }

        /// <summary>
        /// Bekommt die Darlehensnummer und die Art des Darlehens als Ausgabe.
        /// </summary>
        /// <returns>die Darlehensnummer gefolgt von der Art des Darlehens.</returns>
        public override string ToString()
        {
            // A blank or whitespace-only number is left out together with its separating space.
            // Number "123" gives "123 " followed by the converted type text, and a blank number
            // gives only the type text.
            return (string.IsNullOrWhiteSpace(this.Darlehensnummer) ? "" : this.Darlehensnummer + " ")
                + DarlehenTyp3pConverter.ToString(this.ArtDesDarlehens);
        }

        /// <summary>
        /// Überträgt die Daten in den Finanzierungsrechner.
        /// </summary>
        /// <param name="darlehen"> der auszufüllende Finanzierungsrechner.</param>
        /// <param name="helper"> Hilfsobjekt für die Übertragung.</param>
        /// <param name="fall"> Kontext für die Zuordnung der Immobilie.</param>
        public void ConvertToKern(Finanzierungsrechner.Finanzierungsrechner darlehen, Fall_3PHelper helper, Fall fall)
        {
            // Packs the separate arguments into the tuple form that the interface requires and
            // delegates to it.
            this.ConvertToKern(darlehen, (helper, fall));
        }

        /// <summary>
        /// Überträgt die Daten in den Finanzierungsrechner.
        /// </summary>
        /// <param name="darlehen"> der auszufüllende Finanzierungsrechner.</param>
        /// <param name="tuple"> Hilfsobjekt und Kontext für die Zuordnung der Immobilie.</param>
        public void ConvertToKern(Finanzierungsrechner.Finanzierungsrechner darlehen, (Fall_3PHelper helper, Fall fall) tuple)
        {
            // Without a target core loan there is nothing to fill, so the method returns without
            // touching this entry.
            if (darlehen == null)
            {
                return;
            }
            var (helper, fall) = tuple;
            // The numeric fields need the helper instance, so a missing helper stops the transfer
            // before any field is written.
            if (helper == null)
            {
                return;
            }
            // A null DauerDerSollzinsbindung leaves the core's interest-binding period as it is.
            this.DauerDerSollzinsbindung?.ConvertToKern(darlehen.Eingaben.Dauer_der_Sollzinsbindung);
            // Identifiers, lender and loan number go through the static Fall_3PHelper.SetGet with
            // eDirection.toKern. The same calls in ConvertFromKern use eDirection.fromKern.
            Fall_3PHelper.SetGet(this.FP24ID, darlehen.Eingaben.FP24ID, (v) => this.FP24ID = v, (v) => darlehen.Eingaben.FP24ID = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.ExternalID, darlehen.Eingaben.ExternalID, (v) => this.ExternalID = v, (v) => darlehen.Eingaben.ExternalID = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.Darlehensgeber, darlehen.Eingaben.Darlehensgeber, (v) => this.Darlehensgeber = v, (v) => darlehen.Eingaben.Darlehensgeber = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.Darlehensnummer, darlehen.Eingaben.Darlehensnummer, (v) => this.Darlehensnummer = v, (v) => darlehen.Eingaben.Darlehensnummer = v, eDirection.toKern);

            // The nullable amounts and the interest rate go through the helper instance's SetGet
            // rather than the static overload used for strings and dates.
            helper.SetGet(this.AktuelleRestschuld, darlehen.Eingaben.RestschuldDIN, (v) => this.AktuelleRestschuld = v, (v) => darlehen.Eingaben.RestschuldDIN = v, eDirection.toKern);
            helper.SetGet(this.Annuitaet, darlehen.Eingaben.Annuitaet, (v) => this.Annuitaet = v, (v) => darlehen.Eingaben.Annuitaet = v, eDirection.toKern);
            helper.SetGet(this.SollZinssatz, darlehen.Eingaben.SollZinssatz, (v) => this.SollZinssatz = v, (v) => darlehen.Eingaben.SollZinssatz = v, eDirection.toKern);
            helper.SetGet(this.Darlehensbetrag, darlehen.Eingaben.Darlehen, (v) => this.Darlehensbetrag = v, (v) => darlehen.Eingaben.Darlehen = v, eDirection.toKern);

            // The dates use the static overload again. Their core names differ from the local
            // ones, for example Darlehensbeginn goes to Datum_Kapitalauszahlung.
            Fall_3PHelper.SetGet(this.Darlehensbeginn, darlehen.Eingaben.Datum_Kapitalauszahlung, (v) => this.Darlehensbeginn = v, (v) => darlehen.Eingaben.Datum_Kapitalauszahlung = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.ErsteRatenzahlung, darlehen.Eingaben.Datum_erster_Ratenzahlung, (v) => this.ErsteRatenzahlung = v, (v) => darlehen.Eingaben.Datum_erster_Ratenzahlung = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.RestschuldDatum, darlehen.Eingaben.RestschuldDatum, (v) => this.RestschuldDatum = v, (v) => darlehen.Eingaben.RestschuldDatum = v, eDirection.toKern);
            Fall_3PHelper.SetGet(this.Beschreibung, darlehen.Eingaben.Beschreibung, (v) => { this.Beschreibung = v; }, (v) => { darlehen.Eingaben.Beschreibung = v; }, eDirection.toKern);

            // Each converter also receives the core's current value as its second argument, so the
            // core value is available to the conversion when the local value cannot be mapped.
            darlehen.Eingaben.DarlehenTyp = DarlehenTyp3pConverter.ToDarlehenTyp(this.ArtDesDarlehens, darlehen.Eingaben.DarlehenTyp);
            darlehen.Eingaben.Art_der_Rueckzahlung = VorgabeRueckzahlung3pConverter.ToVorgabeRueckzahlung(this.ArtDerRueckzahlung, darlehen.Eingaben.Art_der_Rueckzahlung);
            darlehen.Eingaben.Zahlungsweise_Annuitaet = Zahlweise3pConverter.ToZahlweise(this.ZahlungsweiseAnnuitaet, darlehen.Eingaben.Zahlungsweise_Annuitaet);
            // Borrowers are reduced to the core's Zuordnung value, with the current Zuordnung
            // passed along like the enum fields.
            darlehen.Eingaben.Zuordnung = Person3pConverter.ToZuordnung(this.Darlehensnehmer, darlehen.Eingaben.Zuordnung);
            // The property link is written only when an ImmobilienID is set, a case is given and
            // the case contains a property with that FP24ID. Otherwise the core's ImmobilienFP24ID
            // keeps its previous value.
            if (!(this.ImmobilienID is null))
            {
                if (fall is not null)
                {
                    // FirstOrDefault takes the first property whose FP24ID matches if there are
                    // duplicates, and gives null if none match.
                    var immo = fall.Immobilien.Liste.FirstOrDefault((v) => v.FP24ID == this.ImmobilienID);
                    if (immo != null)
                    {
                        // The stored value is the found property's FP24ID, which equals
                        // this.ImmobilienID because of the match.
                        darlehen.Eingaben.ImmobilienFP24ID = immo.FP24ID;
                    }
                }
            }
        }

        /// <summary>
        /// Übernimmt die Daten aus dem Finanzierungsrechner.
        /// </summary>
        /// <param name="darlehen"> der zu übernehmende Finanzierungsrechner.</param>
        /// <param name="helper"> Hilfsobjekt für die Übertragung.</param>
        /// <param name="fall"> Kontext für die Zuordnung der Immobilie.</param>
        /// <returns>gibt dieses, mit den Daten aufgefüllte Darlehen zurück</returns>
        public Darlehen3P_VI ConvertFromKern(Finanzierungsrechner.Finanzierungsrechner darlehen, Fall_3PHelper helper, Fall fall)
        {
            // Packs the separate arguments into the tuple and returns that overload's result.
            return this.ConvertFromKern(darlehen, (helper, fall));
        }

        /// <summary>
        /// Übernimmt die Daten aus dem Finanzierungsrechner.
        /// </summary>
        /// <param name="darlehen"> der zu übernehmende Finanzierungsrechner.</param>
        /// <param name="tuple"> Hilfsobjekt und Kontext für die Zuordnung der Immobilie.</param>
        /// <returns>gibt dieses, mit den Daten aufgefüllte Darlehen zurück</returns>
        public Darlehen3P_VI ConvertFromKern(Finanzierungsrechner.Finanzierungsrechner darlehen, (Fall_3PHelper helper, Fall fall) tuple)
        {
            // Returns null instead of this when there is no core loan to read from, so callers
            // must check the result.
            if (darlehen == null)
            {
                return null;
            }
            var (helper, fall) = tuple;
            // Unlike ConvertToKern, a missing case also aborts, because the property lookup below
            // reads fall.Immobilien without a null check.
            if (helper == null || fall == null)
            {
                return null;
            }
            // Creates the period object before delegating, so the conversion below always has an
            // instance to write into.
            if (this.DauerDerSollzinsbindung == null)
            {
                this.DauerDerSollzinsbindung = new();
            }
            // The period is converted before the other fields, in the same order as ConvertToKern.
            var dauerDerSollzins = this.DauerDerSollzinsbindung.ConvertFromKern(darlehen.Eingaben.Dauer_der_Sollzinsbindung);

            // These calls copy the same fields as ConvertToKern, with eDirection.fromKern.
            Fall_3PHelper.SetGet(this.FP24ID, darlehen.Eingaben.FP24ID, (v) => this.FP24ID = v, (v) => darlehen.Eingaben.FP24ID = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.ExternalID, darlehen.Eingaben.ExternalID, (v) => this.ExternalID = v, (v) => darlehen.Eingaben.ExternalID = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.Darlehensgeber, darlehen.Eingaben.Darlehensgeber, (v) => this.Darlehensgeber = v, (v) => darlehen.Eingaben.Darlehensgeber = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.Darlehensnummer, darlehen.Eingaben.Darlehensnummer, (v) => this.Darlehensnummer = v, (v) => darlehen.Eingaben.Darlehensnummer = v, eDirection.fromKern);
            helper.SetGet(this.AktuelleRestschuld, darlehen.Eingaben.RestschuldDIN, (v) => this.AktuelleRestschuld = v, (v) => darlehen.Eingaben.RestschuldDIN = v, eDirection.fromKern);
            helper.SetGet(this.Annuitaet, darlehen.Eingaben.Annuitaet, (v) => this.Annuitaet = v, (v) => darlehen.Eingaben.Annuitaet = v, eDirection.fromKern);
            helper.SetGet(this.SollZinssatz, darlehen.Eingaben.SollZinssatz, (v) => this.SollZinssatz = v, (v) => darlehen.Eingaben.SollZinssatz = v, eDirection.fromKern);
            helper.SetGet(this.Darlehensbetrag, darlehen.Eingaben.Darlehen, (v) => this.Darlehensbetrag = v, (v) => darlehen.Eingaben.Darlehen = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.Darlehensbeginn, darlehen.Eingaben.Datum_Kapitalauszahlung, (v) => this.Darlehensbeginn = v, (v) => darlehen.Eingaben.Datum_Kapitalauszahlung = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.ErsteRatenzahlung, darlehen.Eingaben.Datum_erster_Ratenzahlung, (v) => this.ErsteRatenzahlung = v, (v) => darlehen.Eingaben.Datum_erster_Ratenzahlung = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.RestschuldDatum, darlehen.Eingaben.RestschuldDatum, (v) => this.RestschuldDatum = v, (v) => darlehen.Eingaben.RestschuldDatum = v, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.Beschreibung, darlehen.Eingaben.Beschreibung, (v) => { this.Beschreibung = v; }, (v) => { darlehen.Eingaben.Beschreibung = v; }, eDirection.fromKern);

            // The enum fields and borrowers are overwritten unconditionally with the converter
            // results. No local value is passed as a fallback here, unlike the toKern direction.
            this.ArtDesDarlehens = DarlehenTyp3pConverter.FromDarlehenTyp(darlehen.Eingaben.DarlehenTyp);
            this.ArtDerRueckzahlung = VorgabeRueckzahlung3pConverter.FromVorgabeRueckzahlung(darlehen.Eingaben.Art_der_Rueckzahlung);
            this.ZahlungsweiseAnnuitaet = Zahlweise3pConverter.FromZahlweise(darlehen.Eingaben.Zahlungsweise_Annuitaet);
            this.Darlehensnehmer = Person3pConverter.ListFromZuordnung(darlehen.Eingaben.Zuordnung);
            // The property link is only taken over for core loans of type ImmobilienDarlehen. For
            // other types, and when no property in the case has the core's ImmobilienFP24ID,
            // ImmobilienID keeps its earlier value.
            if (darlehen.Eingaben.DarlehenTyp == eDarlehenTyp.ImmobilienDarlehen)
            {
                var immo = fall.Immobilien.Liste.FirstOrDefault((v) => v.FP24ID == darlehen.Eingaben.ImmobilienFP24ID);
                if (immo != null)
                {
                    this.ImmobilienID = immo.FP24ID;
                }
            }

            // Returns the same instance that was filled, so the call can be chained or assigned.
            return this;
        }

        /// <summary>
        /// Tells whether the local loan type fits the given core type. The local ArtDesDarlehens is
        /// converted with the core type passed as the converter's second argument, and the result
        /// must equal that core type exactly.
        /// </summary>
        private bool IsAr3PType(eDarlehenTyp eDarlehenTyp)
        {
            // Uses the same converter call as ConvertToKern, so the check agrees with the type a
            // transfer would set.
            var converted = DarlehenTyp3pConverter.ToDarlehenTyp(this.ArtDesDarlehens, eDarlehenTyp);
            return converted == eDarlehenTyp;
        }
    }
}
