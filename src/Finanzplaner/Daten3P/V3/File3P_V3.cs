/*
 * Maps a file entry between the 3P V3 model and a DokumentAngaben document in both directions, and
 * decides whether an entry matches an existing document. IsUpdate compares identifiers in a fixed
 * priority order. ConvertToKern writes this entry's values into the document, and ConvertFromKern
 * fills this entry from the document and returns it. Both copy the same four fields through
 * Fall_3PHelper.SetGet with opposite eDirection values, and both handle the file type separately
 * through FileType3pConverter.
 */
using System;
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;

namespace Finanzplaner.Daten3P.V3
{
  public class File3P_V3 : ListElement3P_V3
  {
    #region Eigenschaften

    [Fall3PProp(
      Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
      DatenTyp = "int (nullable)",
      UseForComparisonMIRINIA = false)]
    public int? Id { get; set; }

    [Fall3PProp(
      NameGUI = "Dateiname",
      Kommentar = "Der Dateiname",
      DatenTyp = "String")]
    public string Filename { get; set; }

    [Fall3PProp(
      NameGUI = "Dateityp",
      Kommentar = "Der Dateityp",
      DatenTyp = "eFileType (nullbar)",
      UseForComparisonMIRINIA = true)]
    public eFileType3P_V3? FileType { get; set; }

    [Fall3PProp(
      Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
      DatenTyp = "String",
      UseForComparisonMIRINIA = false)]
    public string BlobReference { get; set; }

    [Fall3PProp(
      Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
      DatenTyp = "String",
      UseForComparisonMIRINIA = false)]
    public string ExternalID { get; set; }
    #endregion

    /// <summary>
    /// Checks ExternalID first, then FP24ID, then BlobReference, and only the first key that is
    /// non-empty on both sides decides. Example: ExternalIDs "A" and "B" give false even if the
    /// BlobReferences are equal; if only one side has an ExternalID, FP24ID is tried next. A null
    /// document, or no key set on both sides, gives false.
    /// </summary>
    public bool IsUpdate(DokumentAngaben dokumentAngaben)
    {
      if (dokumentAngaben == null)
        return false;
      if (!string.IsNullOrEmpty(this.ExternalID) && !string.IsNullOrEmpty(dokumentAngaben.ExternalID))
        return this.ExternalID == dokumentAngaben.ExternalID;
      if (!string.IsNullOrEmpty(this.FP24ID) && !string.IsNullOrEmpty(dokumentAngaben.FP24ID))
        return this.FP24ID == dokumentAngaben.FP24ID;
      return !string.IsNullOrEmpty(this.BlobReference) && !string.IsNullOrEmpty(dokumentAngaben.BlobReference) && this.BlobReference == dokumentAngaben.BlobReference;
    }

    public void ConvertToKern(DokumentAngaben dokumentAngaben, Fall_3PHelper helper)
    {
      // A null document or helper makes this a no-op.
      if (dokumentAngaben == null || helper == null)
        return;
      // DokumentTyp is set here rather than through SetGet like the other fields. A null
      // FileType keeps the document's current type.
      dokumentAngaben.DokumentTyp = FileType3pConverter.ToFileType(this.FileType, dokumentAngaben.DokumentTyp);
      // Id is nullable here but the document's Id_FPO_Dateien is written as int, so the setter for
      // this side wraps the value in int?.
      Fall_3PHelper.SetGet(this.Id, dokumentAngaben.Id_FPO_Dateien, (Action<int>) (_ => this.Id = new int?(_)), (Action<int>) (_ => dokumentAngaben.Id_FPO_Dateien = _), eDirection.toKern);
      Fall_3PHelper.SetGet(this.Filename, dokumentAngaben.DokumentName, (Action<string>) (_ => this.Filename = _), (Action<string>) (_ => dokumentAngaben.DokumentName = _), eDirection.toKern);
      Fall_3PHelper.SetGet(this.BlobReference, dokumentAngaben.BlobReference, (Action<string>) (_ => this.BlobReference = _), (Action<string>) (_ => dokumentAngaben.BlobReference = _), eDirection.toKern);
      Fall_3PHelper.SetGet(this.ExternalID, dokumentAngaben.ExternalID, (Action<string>) (_ => this.ExternalID = _), (Action<string>) (_ => dokumentAngaben.ExternalID = _), eDirection.toKern);
    }

    public File3P_V3 ConvertFromKern(
      DokumentAngaben dokumentAngaben,
      Fall_3PHelper helper)
    {
      if (dokumentAngaben == null || helper == null)
        return null;
      // Unlike ConvertToKern, the type is always overwritten from the document's type, with no
      // current value passed in.
      this.FileType = FileType3pConverter.FromFileType(dokumentAngaben.DokumentTyp);
      Fall_3PHelper.SetGet(this.Id, dokumentAngaben.Id_FPO_Dateien, (Action<int>) (_ => this.Id = new int?(_)), (Action<int>) (_ => dokumentAngaben.Id_FPO_Dateien = _), eDirection.fromKern);
      Fall_3PHelper.SetGet(this.Filename, dokumentAngaben.DokumentName, (Action<string>) (_ => this.Filename = _), (Action<string>) (_ => dokumentAngaben.DokumentName = _), eDirection.fromKern);
      Fall_3PHelper.SetGet(this.BlobReference, dokumentAngaben.BlobReference, (Action<string>) (_ => this.BlobReference = _), (Action<string>) (_ => dokumentAngaben.BlobReference = _), eDirection.fromKern);
      Fall_3PHelper.SetGet(this.ExternalID, dokumentAngaben.ExternalID, (Action<string>) (_ => this.ExternalID = _), (Action<string>) (_ => dokumentAngaben.ExternalID = _), eDirection.fromKern);
      // Returns the same instance, filled in place, so the call can be used inline; null arguments
      // returned null above.
      return this;
    }
  }
}
