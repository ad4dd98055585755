/*
 * Maps a statutory pension record between this flat, attribute-annotated form and the core
 * Vorsorge model, in both directions. ConvertToKern lets the base class write its shared fields
 * first. When overwriteAllFields is true, it then translates the three nullable enums through
 * converter extension methods and passes each scalar field through SetGet with direction toKern.
 * ConvertFromKern follows the same order with fromKern and returns this instance. IsUpdate decides
 * whether an existing Vorsorge corresponds to this record by checking identifiers in a fixed order
 * of precedence, and ToString builds a short label from contract number, carrier and type.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;


namespace Finanzplaner.Daten3P.VI
{
    public sealed class GesetzlicheAltersvorsorge3P_VI : Versicherung3P_VI, IConvertibleToKernWithBool<Vorsorge>, IConvertibleFromKernWithBool<Vorsorge, GesetzlicheAltersvorsorge3P_VI>
    {
        /// <summary>
        /// Translated to and from vorsorge.Vorsorgeart in both conversions, and also used inside
        /// IsUpdate to check that contract types agree before contract numbers are compared.
        /// </summary>
        [Fall3PProp(NameGUI = "Vertragsart", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Die Art der gesetzlichen Altersvorsorge.",
             DatenTyp = "eGesetzlicheAltersvorsorge3P_VI (nullbar)", UseForComparisonRp = true)]
        public eGesetzlicheAltersvorsorge3P_VI? ArtDerVorsorge { get; set; } = null;

        /// <summary>
        /// Carried to and from vorsorge.Gesellschaft by the static Fall_3PHelper.SetGet overload
        /// rather than the helper instance.
        /// </summary>
        [Fall3PProp(NameGUI = "Träger", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Der Name des Versicherungsträgers.", DatenTyp = "String")]
        public string Traeger { get; set; }

        [Fall3PProp(NameGUI = "Versicherte Person", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Die versicherte Person.",
             DatenTyp = "ePerson3P_VI (nullbar)", UseForComparisonRp = true)]
        public ePerson3P_VI? Zuordnung { get; set; } = null;

        [Fall3PProp(NameGUI = "Angabe zu Wert(en) / Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Grundlage für die angegebenen Werte und Leistungen.",
             DatenTyp = "eWertangabe3P_VI (nullbar)")]
        public eWertangabe3P_VI? Wertangabe { get; set; } = null;

        /// <summary>
        /// The range of -20,000,000 to 20,000,000 is stated only in the attribute metadata, and the
        /// property itself accepts any double. The value maps to
        /// ZahlungsstromAuszahlungsphase.Betrag.
        /// </summary>
        [Fall3PProp(NameGUI = "Gesetzliche Rente", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "-20.000.000", MaxValue = "20.000.000",
            DatenTyp = "Double (nullbar)", Kommentar = "Die Bruttorente/Bruttoauszahlung gemäß Zahlungsweise.", UseForComparisonRp = true)]
        public double? Altersrente { get; set; } = null;

        [Fall3PProp(NameGUI = "Auszahlungsdynamik", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0.0", MaxValue = "20.0",
            DatenTyp = "Double (nullbar)", Kommentar = "Auszahlungsdynamik der Bruttorente gemäß Zahlungsweise.")]
        public double? Auszahlungsdynamik { get; set; } = null;

        /// <summary>
        /// Maps to vorsorge.HochrechnungAlternative1, and the next property maps to
        /// HochrechnungAlternative2.
        /// </summary>
        [Fall3PProp(NameGUI = "Gesetzliche Rente (Hochrechnung 1%)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", Kommentar = "Alternative Hochrechnung 1 der Bruttorente/Bruttoauszahlung.")]
        public double? AltersrenteHochrechnung1 { get; set; }

        [Fall3PProp(NameGUI = "Gesetzliche Rente (Hochrechnung 2%)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", Kommentar = "Alternative Hochrechnung 2 der Bruttorente/Bruttoauszahlung.")]
        public double? AltersrenteHochrechnung2 { get; set; }

        [Fall3PProp(NameGUI = "Erwerbsminderungsrente", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", Kommentar = "Die Erwerbsminderungsrente.")]
        public double? Erwerbsminderungsrente { get; set; }

        [Fall3PProp(NameGUI = "Berufsunfähigkeitsrente", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)", Kommentar = "Die Berufsunfähigkeitsrente.")]
        public double? Berufsunfaehigkeitsrente { get; set; }

        /// <summary>
        /// Maps to ZahlungsstromAuszahlungsphase.BeginnZeitpunkt through the static SetGet
        /// overload, like Traeger.
        /// </summary>
        [Fall3PProp(NameGUI = "Auszahlung ab (MM.JJJJ)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "01.01.1900", MaxValue = "01.01.2300",
            DatenTyp = "DateTime (nullbar)", Kommentar = "Monat und Jahr des Auszahlungsbeginns.", UseForComparisonRp = true)]
        public DateTime? Rentenbeginn { get; set; }

        public bool IsUpdate(Vorsorge vorsorge)
        {
            // A null target, or one that is not a statutory pension, never counts as a match, so
            // no other kind of provision can be updated from this record.
            if (vorsorge == null || !vorsorge.IsGesetzlicheAltersvorsorge())
                return false;

            // FP24ID has the highest precedence, but only equality is decisive here. If both IDs
            // are set and differ, the check falls through to ExternalID instead of returning
            // false.
            if (!string.IsNullOrWhiteSpace(FP24ID) && !string.IsNullOrWhiteSpace(vorsorge.FP24ID))
            {
                if (FP24ID == vorsorge.FP24ID)
                    return true;
            }

            // Once both sides have an ExternalID, its comparison is final, whether equal or not,
            // and the contract number is never consulted.
            if (!string.IsNullOrWhiteSpace(ExternalID) && !string.IsNullOrWhiteSpace(vorsorge.ExternalID))
            {
                return ExternalID == vorsorge.ExternalID;
            }

            // The contract number is used only if both numbers are non-blank, this number is not
            // one StringHelper flags as possibly pseudonymised, and converting ArtDerVorsorge with
            // the target's current Vorsorgeart as second argument yields exactly that Vorsorgeart.
            if (!string.IsNullOrWhiteSpace(Vertragsnummer) && !string.IsNullOrWhiteSpace(vorsorge.Vertragsnummer)
                && !StringHelper.CouldBePseudonymisedVertragsnummer(Vertragsnummer)
                && ArtDerVorsorge.ToVorsorgeart(vorsorge.Vorsorgeart) == vorsorge.Vorsorgeart)
            {
                return Vertragsnummer == vorsorge.Vertragsnummer;
            }

            // Reached when no identifier pair was usable, so the records are treated as different.
            return false;
        }

        public override string ToString()
        {
            // Blank parts are dropped, and each part that is kept ends with a space. For example,
            // Vertragsnummer "123" with a blank Traeger and a null ArtDerVorsorge gives "123 "
            // plus "" (a null nullable's ToString returns an empty string), so the result is "123
            // ".
            string tmpResult = string.IsNullOrWhiteSpace(Vertragsnummer) ? "" : Vertragsnummer + " ";
            string tmpTraeger = string.IsNullOrWhiteSpace(Traeger) ? "" : Traeger + " ";
            return tmpResult + tmpTraeger + ArtDerVorsorge.ToString();
        }

        public void ConvertToKern(Vorsorge vorsorge, Fall_3PHelper helper, bool overwriteAllFields = true)
        {
            // With a null argument the method does nothing at all, not even the base conversion.
            if (vorsorge == null || helper == null)
                return;

            // The base part always runs, whatever overwriteAllFields is. When the flag is false,
            // only the shared base fields reach the core object.
            base.ConvertToKern(vorsorge, helper, overwriteAllFields);

            if (overwriteAllFields)
            {
                // Each enum conversion receives the core object's current value along with the
                // local nullable value.
                vorsorge.Vorsorgeart = ArtDerVorsorge.ToVorsorgeart(vorsorge.Vorsorgeart);
                vorsorge.Zuordnung = Zuordnung.ToZuordnung(vorsorge.Zuordnung);
                vorsorge.Wertangabe = Wertangabe.ToWertangabe(vorsorge.Wertangabe);

                //Felder

                Fall_3PHelper.SetGet(Traeger, vorsorge.Gesellschaft, value => Traeger = value,
                    value => vorsorge.Gesellschaft = value, eDirection.toKern);

                // SetGet receives both current values and a setter for each side, and the
                // eDirection argument selects which side gets written. The same field pairs appear
                // in ConvertFromKern, so a new field has to be added to both methods.
                helper.SetGet(Altersrente, vorsorge.ZahlungsstromAuszahlungsphase.Betrag, value => Altersrente = value,
                    value => vorsorge.ZahlungsstromAuszahlungsphase.Betrag = value, eDirection.toKern);

                helper.SetGet(Auszahlungsdynamik, vorsorge.ZahlungsstromAuszahlungsphase.Dynamik, value => Auszahlungsdynamik = value,
                    value => vorsorge.ZahlungsstromAuszahlungsphase.Dynamik = value, eDirection.toKern);

                helper.SetGet(AltersrenteHochrechnung1, vorsorge.HochrechnungAlternative1, value => AltersrenteHochrechnung1 = value,
                    value => vorsorge.HochrechnungAlternative1 = value, eDirection.toKern);

                helper.SetGet(AltersrenteHochrechnung2, vorsorge.HochrechnungAlternative2, value => AltersrenteHochrechnung2 = value,
                    value => vorsorge.HochrechnungAlternative2 = value, eDirection.toKern);

                helper.SetGet(Erwerbsminderungsrente, vorsorge.RenteErwerbsminderung, value => Erwerbsminderungsrente = value,
                    value => vorsorge.RenteErwerbsminderung = value, eDirection.toKern);

                helper.SetGet(Berufsunfaehigkeitsrente, vorsorge.RenteBerufsunfaehigkeit, value => Berufsunfaehigkeitsrente = value,
                    value => vorsorge.RenteBerufsunfaehigkeit = value, eDirection.toKern);

                // Writes the payout start into the core payout-phase cash flow, the same object
                // that receives Betrag and Dynamik above.
                Fall_3PHelper.SetGet(Rentenbeginn, vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt, value => Rentenbeginn = value,
                    value => vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = value, eDirection.toKern);
            }
        }

        public GesetzlicheAltersvorsorge3P_VI ConvertFromKern(Vorsorge vorsorge, Fall_3PHelper helper, bool overwriteAllFields = true)
        {
            // Returns null rather than this when either argument is null, so callers must check
            // the result.
            if (vorsorge == null || helper == null)
                return null;

            // The base class copies its shared fields into this instance before the type-specific
            // fields are set.
            var locBase = base.ConvertFromKern(vorsorge, helper, overwriteAllFields);

            if (overwriteAllFields)
            {
                // Unlike ConvertToKern, these conversions take only the core value, so the local
                // enum values are replaced by whatever the core holds.
                ArtDerVorsorge = vorsorge.Vorsorgeart.FromVorsorgeart();
                Zuordnung = vorsorge.Zuordnung.FromZuordnung();
                Wertangabe = vorsorge.Wertangabe.FromWertangabe();

                //Felder

                Fall_3PHelper.SetGet(Traeger, vorsorge.Gesellschaft, value => Traeger = value,
                    value => vorsorge.Gesellschaft = value, eDirection.fromKern);

                // These are the same pairs as in ConvertToKern, here with fromKern, so values flow
                // from the Vorsorge into this object's properties.
                helper.SetGet(Altersrente, vorsorge.ZahlungsstromAuszahlungsphase.Betrag, value => Altersrente = value,
                    value => vorsorge.ZahlungsstromAuszahlungsphase.Betrag = value, eDirection.fromKern);

                helper.SetGet(Auszahlungsdynamik, vorsorge.ZahlungsstromAuszahlungsphase.Dynamik, value => Auszahlungsdynamik = value,
                    value => vorsorge.ZahlungsstromAuszahlungsphase.Dynamik = value, eDirection.fromKern);

                helper.SetGet(AltersrenteHochrechnung1, vorsorge.HochrechnungAlternative1, value => AltersrenteHochrechnung1 = value,
                    value => vorsorge.HochrechnungAlternative1 = value, eDirection.fromKern);

                helper.SetGet(AltersrenteHochrechnung2, vorsorge.HochrechnungAlternative2, value => AltersrenteHochrechnung2 = value,
                    value => vorsorge.HochrechnungAlternative2 = value, eDirection.fromKern);

                helper.SetGet(Erwerbsminderungsrente, vorsorge.RenteErwerbsminderung, value => Erwerbsminderungsrente = value,
                    value => vorsorge.RenteErwerbsminderung = value, eDirection.fromKern);

                helper.SetGet(Berufsunfaehigkeitsrente, vorsorge.RenteBerufsunfaehigkeit, value => Berufsunfaehigkeitsrente = value,
                    value => vorsorge.RenteBerufsunfaehigkeit = value, eDirection.fromKern);

                Fall_3PHelper.SetGet(Rentenbeginn, vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt, value => Rentenbeginn = value,
                    value => vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = value, eDirection.fromKern);
            }

            // This instance is updated in place and returned; no new object is created.
            return this;
        }
    }
}
