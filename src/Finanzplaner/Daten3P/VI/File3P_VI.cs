using System;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Beschreibt eine Datei
    /// </summary>
    public class File3P_VI : ListElement3P_VI
    {
        #region Eigenschaften

        /// <summary>
        /// Nullable so that a file not yet stored in the model can carry no Id; it maps to
        /// Id_FPO_Dateien during conversion.
        /// </summary>
        private int? m_Id;
        /// <summary>
        /// Der Id der Datei
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "int (nullable)", UseForComparisonMIRINIA = false)]
        public int? Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private string m_Filename;
        /// <summary>
        /// Der Name der Datei
        /// </summary>
        [Fall3PProp(NameGUI = "Dateiname", Kommentar = "Der Dateiname", DatenTyp = "String")]
        public string Filename
        {
            get { return m_Filename; }
            set { m_Filename = value; }
        }

        private eFileType3P_VI? m_FileType;
        /// <summary>
        /// Der Typ der Datei
        /// </summary>
        [Fall3PProp(NameGUI = "Dateityp", Kommentar = "Der Dateityp", DatenTyp = "eFileType (nullbar)", UseForComparisonMIRINIA = true)]
        public eFileType3P_VI? FileType
        {
            get { return m_FileType; }
            set { m_FileType = value; }
        }

        private string m_BlobReference;
        /// <summary>
        /// ist intern, dient der Blob-Identifikation (z.B. bei Azure der Url)
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string BlobReference
        {
            get { return m_BlobReference; }
            set { m_BlobReference = value; }
        }

        private string m_ExternalID;
        /// <summary>
        /// ist intern, dient für Möglichkeit Kunden z.B. eigene DMS ID zu speichern
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ExternalID
        {
            get { return m_ExternalID; }
            set { m_ExternalID = value; }
        }
        
        #endregion

        #region Utility

        /// <summary>
        /// Ermittelt, ob das Kernelement zu diesem Element passt
        /// </summary>
        /// <param name="dokumentAngaben">Das Kernelement</param>
        /// <returns>true bei Treffer, ansonsten false</returns>
        public Boolean IsUpdate(DokumentAngaben dokumentAngaben)
        {
            // With no model element there is nothing to compare, so this is never treated as an
            // update.
            if (dokumentAngaben == null)
            {
                return false;
            }

            // Keys are tried in a fixed order: ExternalID, then FP24ID, then BlobReference. The
            // first key that is filled on both sides decides the result alone. If both ExternalIDs
            // are set but differ, this returns false even when FP24ID or BlobReference would
            // match. A key filled on only one side is skipped.
            if (!string.IsNullOrEmpty(this.ExternalID))
            {
                if (!string.IsNullOrEmpty(dokumentAngaben.ExternalID))
                {
                    return this.ExternalID == dokumentAngaben.ExternalID;
                }
            }

            if (!string.IsNullOrEmpty(this.FP24ID) && !string.IsNullOrEmpty(dokumentAngaben.FP24ID))
            {
                return this.FP24ID == dokumentAngaben.FP24ID;
            }

            if (!string.IsNullOrEmpty(this.BlobReference))
            {
                if (!string.IsNullOrEmpty(dokumentAngaben.BlobReference))
                {
                    return this.BlobReference == dokumentAngaben.BlobReference;
                }
            }

            // No key is filled on both sides. Id, Filename and FileType are never used for
            // matching.
            return false;
        }
        
        #endregion

        #region Konvertierung

        /// <summary>
        /// Konvertiert die internen Daten als 3P-Daten in das externe Format (DokumentAngaben).
        /// </summary>
        public void ConvertToKern(DokumentAngaben dokumentAngaben, Fall_3PHelper helper)
        {
            // If either argument is null, the model is left untouched.
            if (dokumentAngaben == null || helper == null)
            {
                return;
            }

            // DokumentTyp is assigned directly rather than through SetGet. A null FileType keeps
            // the document's current type, which is handed to the converter as its second argument.
            dokumentAngaben.DokumentTyp = FileType3pConverter.ToFileType(this.FileType, dokumentAngaben.DokumentTyp);

            // SetGet receives both values and a setter for each side; eDirection.toKern selects
            // the model side as the one written. ConvertFromKern repeats these calls with
            // fromKern, so a field added here must be added there too.
            Fall_3PHelper.SetGet(this.Id, dokumentAngaben.Id_FPO_Dateien, (i) => this.Id = i, (i) => dokumentAngaben.Id_FPO_Dateien = i, eDirection.toKern);
            
            Fall_3PHelper.SetGet(this.Filename, dokumentAngaben.DokumentName, (i) => this.Filename = i, (i) => dokumentAngaben.DokumentName = i, eDirection.toKern);
            Fall_3PHelper.SetGet(this.BlobReference, dokumentAngaben.BlobReference, (i) => this.BlobReference = i, (i) => dokumentAngaben.BlobReference = i, eDirection.toKern);
            Fall_3PHelper.SetGet(this.ExternalID, dokumentAngaben.ExternalID, (i) => this.ExternalID = i, (i) => dokumentAngaben.ExternalID = i, eDirection.toKern);
        }

        /// <summary>
        /// Konvertiert das externe Format (siehe Kommentar - Methode ConvertToKern) zu 3P-Daten
        /// </summary>
        /// <returns>Das eigene Element (nur wenn Daten vorhanden sind), ansonsten null.</returns>
        public File3P_VI ConvertFromKern(DokumentAngaben dokumentAngaben, Fall_3PHelper helper)
        {
            if (dokumentAngaben == null || helper == null)
            {
                return null;
            }
            // FileType is overwritten on every call; DokumentTyp in the other direction keeps its
            // value when FileType is null.
            this.FileType = FileType3pConverter.FromFileType(dokumentAngaben.DokumentTyp);

            Fall_3PHelper.SetGet(this.Id, dokumentAngaben.Id_FPO_Dateien, (i) => this.Id = i, (i) => dokumentAngaben.Id_FPO_Dateien = i, eDirection.fromKern);
            
            Fall_3PHelper.SetGet(this.Filename, dokumentAngaben.DokumentName, (i) => this.Filename = i, (i) => dokumentAngaben.DokumentName = i, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.BlobReference, dokumentAngaben.BlobReference, (i) => this.BlobReference = i, (i) => dokumentAngaben.BlobReference = i, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.ExternalID, dokumentAngaben.ExternalID, (i) => this.ExternalID = i, (i) => dokumentAngaben.ExternalID = i, eDirection.fromKern);

            // This instance is filled and returned; no copy is made.
            return this;
        }

        #endregion
    }
}
