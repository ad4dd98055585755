using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Angaben zu einer Datei (einem Dokument), die einem Vertrag zugeordnet ist: Name, Dateiart
    /// und die Kennungen, über die sie in anderen Systemen wiedergefunden wird.
    /// </summary>
    public class DokumentAngaben
    {
        /// <summary>
        /// Nummer der Datei in der Dateiablage.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int Id_FPO_Dateien { get; set; }

        /// <summary>
        /// Dateiname des Dokuments.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string DokumentName { get; set; }

        /// <summary>
        /// Dateiart des Dokuments.
        /// </summary>
        [XMLParser(0, 1, "")]
        public eFileType DokumentTyp { get; set; }

        /// <summary>
        /// Verweis auf den gespeicherten Inhalt der Datei.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string BlobReference { get; set; }

        /// <summary>
        /// Fremde Kennung der Datei.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string ExternalID { get; set; }

        /// <summary>
        /// Kennung der Datei im Fall.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string FP24ID { get; set; }
    }
}
