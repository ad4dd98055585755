/*
 * Holds one statutory pension record in the 3P V3 format and maps it to and from the core Vorsorge
 * model. Shared insurance data is inherited from Versicherung3P_V3, and each conversion method
 * runs the base mapping before mapping the fields declared here. Enum-typed values go through
 * converter classes. Scalar values go through Fall_3PHelper.SetGet, which receives both sides'
 * values, a setter for each side and a direction. IsUpdate decides whether an existing core record
 * is the same contract, so a caller can choose between updating it and adding a new one.
 */
using System;
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Allgemein;
using Finanzplaner.Daten3P.V3.Konverter;

namespace Finanzplaner.Daten3P.V3
{

  /// <summary>
  /// 3P-Gesetzliche_Altersvorsorge
  /// </summary>
  public sealed class GesetzlicheAltersvorsorge3P_V3 : Versicherung3P_V3, IConvertibleToKernWithBool<Vorsorge>, IConvertibleFromKernWithBool<Vorsorge, GesetzlicheAltersvorsorge3P_V3>
  {
    /// <summary>
    /// Nullable backing fields, so null means "not supplied", which is different from zero or the
    /// enum default.
    /// </summary>
    private eGesetzlicheAltersvorsorge3P_V3? _artDerVorsorge;
    private string _traeger;
    private ePerson3P_V3? _zuordnung;
    private eWertangabe3P_V3? _wertangabe;
    private double? _altersrente;
    private double? _auszahlungsdynamik;
    private double? _altersrenteHochrechnung1;
    private double? _altersrenteHochrechnung2;
    private double? _erwerbsminderungsrente;
    private double? _berufsunfaehigkeitsrente;
    private DateTime? _rentenbeginn;

    /// <summary>
    /// Every field starts as null, and Traeger starts as a null string.
    /// </summary>
    public GesetzlicheAltersvorsorge3P_V3() { }

    /// <summary>
    /// The Fall3PProp metadata gives the GUI label, the GUI path, allowed ranges and the data type.
    /// Only this property, Zuordnung, Altersrente and Auszahlungsdynamik set UseForComparisonRp.
    /// </summary>
    [Fall3PProp(
      NameGUI = "Vertragsart",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung",
      Kommentar = "Die Art der gesetzlichen Altersvorsorge.",
      DatenTyp = "eGesetzlicheAltersvorsorge3P_V3 (nullbar)",
      UseForComparisonRp = true
    )]
    public eGesetzlicheAltersvorsorge3P_V3? ArtDerVorsorge { get => _artDerVorsorge; set => _artDerVorsorge = value; }
    [Fall3PProp(
      NameGUI = "Träger",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung",
      Kommentar = "Der Name des Versicherungsträgers.",
      DatenTyp = "String"
    )]
    public string Traeger { get => _traeger; set => _traeger = value; }
    [Fall3PProp(
      NameGUI = "Versicherte Person",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung",
      Kommentar = "Die versicherte Person.",
      DatenTyp = "ePerson3P_V3 (nullbar)",
      UseForComparisonRp = true
    )]
    public ePerson3P_V3? Zuordnung { get => _zuordnung; set => _zuordnung = value; }
    [Fall3PProp(
      NameGUI = "Angabe zu Wert(en) / Leistung(en)",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
      Kommentar = "Die Grundlage für die angegebenen Werte und Leistungen.",
      DatenTyp = "eWertangabe3P_V3 (nullbar)"
    )]
    public eWertangabe3P_V3? Wertangabe { get => _wertangabe; set => _wertangabe = value; }
    [Fall3PProp(
      NameGUI = "Gesetzliche Rente",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
      Kommentar = "Die Bruttorente/Bruttoauszahlung gemäß Zahlungsweise.",
      MinValue = "-20.000.000",
      MaxValue = "20.000.000",
      DatenTyp = "Double (nullbar)",
      UseForComparisonRp = true
    )]
    public double? Altersrente { get => _altersrente; set => _altersrente = value; }
    [Fall3PProp(
      NameGUI = "Auszahlungsdynamik",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
      Kommentar = "Auszahlungsdynamik der Bruttorente gemäß Zahlungsweise.",
      MinValue = "0.0",
      MaxValue = "20.0",
      DatenTyp = "Double (nullbar)",
      UseForComparisonRp = true
    )]
    public double? Auszahlungsdynamik { get => _auszahlungsdynamik; set => _auszahlungsdynamik = value; }
    [Fall3PProp(
      NameGUI = "Gesetzliche Rente (Hochrechnung 1%)",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
      Kommentar = "Alternative Hochrechnung 1 der Bruttorente/Bruttoauszahlung.",
      DatenTyp = "Double (nullbar)"
    )]
    public double? AltersrenteHochrechnung1 { get => _altersrenteHochrechnung1; set => _altersrenteHochrechnung1 = value; }
    [Fall3PProp(
      NameGUI = "Gesetzliche Rente (Hochrechnung 2%)",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
      Kommentar = "Alternative Hochrechnung 2 der Bruttorente/Bruttoauszahlung.",
      DatenTyp = "Double (nullbar)"
    )]
    public double? AltersrenteHochrechnung2 { get => _altersrenteHochrechnung2; set => _altersrenteHochrechnung2 = value; }
    [Fall3PProp(
      NameGUI = "Erwerbsminderungsrente",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
      Kommentar = "Die Erwerbsminderungsrente.",
      DatenTyp = "Double (nullbar)"
    )]
    public double? Erwerbsminderungsrente { get => _erwerbsminderungsrente; set => _erwerbsminderungsrente = value; }
    [Fall3PProp(
      NameGUI = "Berufsunfähigkeitsrente",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
      Kommentar = "Die Berufsunfähigkeitsrente.",
      DatenTyp = "Double (nullbar)"
    )]
    public double? Berufsunfaehigkeitsrente { get => _berufsunfaehigkeitsrente; set => _berufsunfaehigkeitsrente = value; }
    /// <summary>
    /// The range bounds are dates written as day.month.year strings, not numbers.
    /// </summary>
    [Fall3PProp(
      NameGUI = "Auszahlung ab (MM.JJJJ)",
      PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)",
      Kommentar = "Monat und Jahr des Auszahlungsbeginns.",
      MinValue = "01.01.1900",
      MaxValue = "01.01.2300",
      DatenTyp = "DateTime (nullbar)"
    )]
    public DateTime? Rentenbeginn { get => _rentenbeginn; set => _rentenbeginn = value; }

    /// <summary>
    /// Identifies a matching core record by checking three keys in a fixed order of priority. For
    /// example, FP24IDs "A" and "B" with ExternalIDs both "X" gives true. ExternalIDs "X" and "Y"
    /// gives false even when the contract numbers match.
    /// </summary>
    public bool IsUpdate(Vorsorge vorsorge)
    {
      if (vorsorge == null)
        return false;

      // Only core records flagged as statutory pensions can match, whatever their IDs.
      if (!vorsorge.IsGesetzlicheAltersvorsorge())
        return false;

      // A matching FP24ID is decisive. If both FP24IDs are present but differ, the check does not
      // stop here; it falls through to ExternalID.
      if (!string.IsNullOrWhiteSpace(FP24ID) && !string.IsNullOrWhiteSpace(vorsorge.FP24ID) && FP24ID == vorsorge.FP24ID)
        return true;

      // If both ExternalIDs are present, their equality is the final answer, and contract numbers
      // are never consulted.
      if (!string.IsNullOrWhiteSpace(ExternalID) && !string.IsNullOrWhiteSpace(vorsorge.ExternalID))
        return ExternalID == vorsorge.ExternalID;

      // Contract numbers are trusted only when both are present and this one does not look
      // pseudonymised. The kind this object would convert to must also equal the core record's
      // kind, and only then are the numbers compared.
      if (!string.IsNullOrWhiteSpace(Vertragsnummer) && !string.IsNullOrWhiteSpace(vorsorge.Vertragsnummer)
        && StringHelper.CouldBePseudonymisedVertragsnummer(Vertragsnummer) == false
        && Enums.GesetzlicheAltersvorsorge3pConverter.ToVorsorgeart(ArtDerVorsorge, vorsorge.Vorsorgeart) == vorsorge.Vorsorgeart
        && Vertragsnummer == vorsorge.Vertragsnummer)
        return true;

      return false;
    }

    /// <summary>
    /// Builds a short label from the parts that are present. Vertragsnummer "123", an empty Traeger
    /// and a null ArtDerVorsorge give "123 ", because a Nullable with no value prints as an empty
    /// string.
    /// </summary>
    public override string ToString()
    {
      string nr = string.IsNullOrWhiteSpace(Vertragsnummer) ? "" : Vertragsnummer + " ";
      string tr = string.IsNullOrWhiteSpace(Traeger) ? "" : Traeger + " ";

      return nr + tr + ArtDerVorsorge.ToString();
    }

    /// <summary>
    /// Writes this object's values into an existing core record. A null record or helper makes the
    /// call do nothing, silently.
    /// </summary>
    public void ConvertToKern(Vorsorge vorsorge, Fall_3PHelper helper, bool overwriteAllFields = true)
    {
      if (vorsorge == null || helper == null)
        return;

      // Base fields are mapped first, even when overwriteAllFields is false. In that case only the
      // base fields change.
      base.ConvertToKern(vorsorge, helper, overwriteAllFields);

      if (overwriteAllFields)
      {
        // The converters receive the core record's current value together with the 3P value.
        vorsorge.Vorsorgeart = GesetzlicheAltersvorsorge3pConverter.ToVorsorgeart(this.ArtDerVorsorge, vorsorge.Vorsorgeart);
        vorsorge.Zuordnung = Person3pConverter.ToZuordnung(this.Zuordnung, vorsorge.Zuordnung);
        vorsorge.Wertangabe = Wertangabe3pConverter.ToWertangabe(this.Wertangabe, vorsorge.Wertangabe);
        // Traeger and Rentenbeginn use the static SetGet overload. The double values use the
        // helper instance passed in.
        Fall_3PHelper.SetGet(Traeger, vorsorge.Gesellschaft, (string v) => Traeger = v, (string v) => vorsorge.Gesellschaft = v, eDirection.toKern);
        // Payout amount, dynamics and start date all live on ZahlungsstromAuszahlungsphase, which
        // is dereferenced without a check and so must be non-null.
        helper.SetGet(Altersrente, vorsorge.ZahlungsstromAuszahlungsphase.Betrag, (v) => Altersrente = v, (v) => vorsorge.ZahlungsstromAuszahlungsphase.Betrag = v, eDirection.toKern);
        helper.SetGet(Auszahlungsdynamik, vorsorge.ZahlungsstromAuszahlungsphase.Dynamik, (v) => Auszahlungsdynamik = v, (v) => vorsorge.ZahlungsstromAuszahlungsphase.Dynamik = v, eDirection.toKern);
        // The two alternative projections and the disability pensions map one-to-one onto the core
        // fields of the same meaning.
        helper.SetGet(AltersrenteHochrechnung1, vorsorge.HochrechnungAlternative1, (v) => AltersrenteHochrechnung1 = v, (v) => vorsorge.HochrechnungAlternative1 = v, eDirection.toKern);
        helper.SetGet(AltersrenteHochrechnung2, vorsorge.HochrechnungAlternative2, (v) => AltersrenteHochrechnung2 = v, (v) => vorsorge.HochrechnungAlternative2 = v, eDirection.toKern);
        helper.SetGet(Erwerbsminderungsrente, vorsorge.RenteErwerbsminderung, (v) => Erwerbsminderungsrente = v, (v) => vorsorge.RenteErwerbsminderung = v, eDirection.toKern);
        helper.SetGet(Berufsunfaehigkeitsrente, vorsorge.RenteBerufsunfaehigkeit, (v) => Berufsunfaehigkeitsrente = v, (v) => vorsorge.RenteBerufsunfaehigkeit = v, eDirection.toKern);
        Fall_3PHelper.SetGet(Rentenbeginn, vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt, (v) => Rentenbeginn = v, (v) => vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = v, eDirection.toKern);
      }
    }

    /// <summary>
    /// Fills this instance from a core record and returns it, or returns null if either argument is
    /// null. It does not create a new object.
    /// </summary>
    public GesetzlicheAltersvorsorge3P_V3 ConvertFromKern(Vorsorge vorsorge, Fall_3PHelper helper, bool overwriteAllFields = true)
    {
      if (vorsorge == null ||  helper == null)
        return null;

      // Base mapping runs first so the inherited fields are set before the type-specific ones.
      Versicherung3P_V3 v3 = base.ConvertFromKern(vorsorge, helper, overwriteAllFields);

      if (overwriteAllFields)
      {
        // Enum values are assigned straight from the converters and replace whatever this object
        // held before, with no fallback to the old value.
        this.ArtDerVorsorge = Enums.GesetzlicheAltersvorsorge3pConverter.FromVorsorgeart(vorsorge.Vorsorgeart);
        this.Zuordnung = Person3pConverter.FromZuordnung(vorsorge.Zuordnung);
        this.Wertangabe = Wertangabe3pConverter.FromWertangabe(vorsorge.Wertangabe);
        // The same SetGet pairs as in ConvertToKern are used here with the direction reversed.
        // Adding a mapped field therefore needs a line in both methods.
        Fall_3PHelper.SetGet(Traeger, vorsorge.Gesellschaft, (string v) => Traeger = v, (string v) => vorsorge.Gesellschaft = v, eDirection.fromKern);
        helper.SetGet(Altersrente, vorsorge.ZahlungsstromAuszahlungsphase.Betrag, (v) => Altersrente = v, (v) => vorsorge.ZahlungsstromAuszahlungsphase.Betrag = v, eDirection.fromKern);
        helper.SetGet(Auszahlungsdynamik, vorsorge.ZahlungsstromAuszahlungsphase.Dynamik, (v) => Auszahlungsdynamik = v, (v) => vorsorge.ZahlungsstromAuszahlungsphase.Dynamik = v, eDirection.fromKern);
        helper.SetGet(AltersrenteHochrechnung1, vorsorge.HochrechnungAlternative1, (v) => AltersrenteHochrechnung1 = v, (v) => vorsorge.HochrechnungAlternative1 = v, eDirection.fromKern);
        helper.SetGet(AltersrenteHochrechnung2, vorsorge.HochrechnungAlternative2, (v) => AltersrenteHochrechnung2 = v, (v) => vorsorge.HochrechnungAlternative2 = v, eDirection.fromKern);
        helper.SetGet(Erwerbsminderungsrente, vorsorge.RenteErwerbsminderung, (v) => Erwerbsminderungsrente = v, (v) => vorsorge.RenteErwerbsminderung = v, eDirection.fromKern);
        helper.SetGet(Berufsunfaehigkeitsrente, vorsorge.RenteBerufsunfaehigkeit, (v) => Berufsunfaehigkeitsrente = v, (v) => vorsorge.RenteBerufsunfaehigkeit = v, eDirection.fromKern);
        // As in ConvertToKern, ZahlungsstromAuszahlungsphase must be non-null for the payout
        // values and the start date to be read.
        Fall_3PHelper.SetGet(Rentenbeginn, vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt, (v) => Rentenbeginn = v, (v) => vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = v, eDirection.fromKern);
      }

      // The caller gets back the same instance it called the method on.
      return this;
    }
  }
}
