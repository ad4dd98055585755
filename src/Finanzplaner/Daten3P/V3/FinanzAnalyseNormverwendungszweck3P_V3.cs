/*
 * Carries a financial-analysis purpose in the 3P V3 model and maps it to and from the kern
 * FinanzAnalyseNormverwendungszweck. The topic and the person assignment go through dedicated
 * converters, while the two FP24ID links are copied through Fall_3PHelper.SetGet with
 * eDirection.toKern or fromKern. ConvertFromKern fills this instance and returns it, so the same
 * object is reused. Both directions stop at a null kern object.
 */
using System.Collections.Generic;
using Finanzplaner.Daten3P.V3.Comparer;
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;

namespace Finanzplaner.Daten3P.V3
{
  public class FinanzAnalyseNormverwendungszweck3P_V3 : 
    ISimpleConvertibleToKern<FinanzAnalyseNormverwendungszweck>,
    ISimpleConvertibleFromKern<FinanzAnalyseNormverwendungszweck, FinanzAnalyseNormverwendungszweck3P_V3>
  {
    #region Eigenschaften

    private eVerwendungszweckNorm3P_V3? _Finanzthema;

    [Fall3PPropAttribute(
      NameGUI = "Finanzthema",
      Kommentar = "Finanzthema",
      DatenTyp = "eVerwendungszweckNorm3P_V3")]
    public eVerwendungszweckNorm3P_V3? Finanzthema
    {
      get { return _Finanzthema; }
      set { _Finanzthema = value; }
    }

    /// <summary>
    /// May be null; ConvertFromKern replaces this reference with the list ListFromZuordnung returns
    /// rather than adding to the existing list.
    /// </summary>
    private List<ePerson3P_V3> _Zuordnung;

    [Fall3PPropAttribute(
      NameGUI = "Zuordnung",
      Kommentar = "Die Zuordung",
      DatenTyp = "Liste von ePerson3P",
      DatenTypErfassungsstecke = eValueType.List)]
    public List<ePerson3P_V3> Zuordnung
    {
      get { return _Zuordnung; }
      set { _Zuordnung = value; }
    }

    private string _ImmobilienFP24ID;

    [Fall3PPropAttribute(
      NameGUI = "Zuordnung Immobilie",
      Kommentar = "Zuordnung Immobilie",
      DatenTyp = "String")]
    public string ImmobilienFP24ID
    {
      get { return _ImmobilienFP24ID; }
      set { _ImmobilienFP24ID = value; }
    }

    private string _SparzielFP24ID;

    [Fall3PPropAttribute(
      NameGUI = "Zuordnung Sparziel",
      Kommentar = "Zuordnung Sparziel",
      DatenTyp = "String")]
    public string SparzielFP24ID
    {
      get { return _SparzielFP24ID; }
      set { _SparzielFP24ID = value; }
    }
    #endregion


    public void ConvertToKern(FinanzAnalyseNormverwendungszweck verwendungszweck)
    {
      if (verwendungszweck == null)
        return;
      // Both converters receive the kern's current value as a second argument, as
      // FileType3pConverter.ToFileType does for documents, so the result can depend on what the
      // kern already holds.
      verwendungszweck.Zuordnung = Person3pConverter.ToZuordnung(this.Zuordnung, verwendungszweck.Zuordnung);
      verwendungszweck.Finanzthema = VerwendungszweckNorm3pConverter.ToVerwendungszweckNorm(this.Finanzthema, verwendungszweck.Finanzthema);
      Fall_3PHelper.SetGet(this.ImmobilienFP24ID, verwendungszweck.ImmobilienFP24ID, (System.Action<string>) (_ => this.ImmobilienFP24ID = _), (System.Action<string>) (_ => verwendungszweck.ImmobilienFP24ID = _), eDirection.toKern);
      Fall_3PHelper.SetGet(this.SparzielFP24ID, verwendungszweck.SparzielFP24ID, (System.Action<string>) (_ => this.SparzielFP24ID = _), (System.Action<string>) (_ => verwendungszweck.SparzielFP24ID = _), eDirection.toKern);
    }

    public FinanzAnalyseNormverwendungszweck3P_V3 ConvertFromKern(
      FinanzAnalyseNormverwendungszweck verwendungszweck)
    {
      if (verwendungszweck == null)
        return null;
      // The reverse mappings take only the kern value, so these two properties are overwritten
      // outright in this direction.
      this.Zuordnung = Person3pConverter.ListFromZuordnung(verwendungszweck.Zuordnung);
      this.Finanzthema = VerwendungszweckNorm3pConverter.FromVerwendungszweckNorm(verwendungszweck.Finanzthema);
      // The FP24ID links are plain strings on both sides, so they need no converter.
      Fall_3PHelper.SetGet(this.ImmobilienFP24ID, verwendungszweck.ImmobilienFP24ID, (System.Action<string>) (_ => this.ImmobilienFP24ID = _), (System.Action<string>) (_ => verwendungszweck.ImmobilienFP24ID = _), eDirection.fromKern);
      Fall_3PHelper.SetGet(this.SparzielFP24ID, verwendungszweck.SparzielFP24ID, (System.Action<string>) (_ => this.SparzielFP24ID = _), (System.Action<string>) (_ => verwendungszweck.SparzielFP24ID = _), eDirection.fromKern);
      return this;
    }
  }
}
