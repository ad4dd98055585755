namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// Hier werden die Herkünfte der Daten verwaltet
    /// </summary>
    public enum eCaseOrigin
    {
        /// <summary>
        /// Herkunft nicht geändert, nicht von einem Import
        /// </summary>
        Unchanged = 0,
        /// <summary>
        /// Aus FPOnline erzeugt
        /// </summary>
        FPOnline = 2,

        /// <summary>
        /// XML-Import über Dordetec
        /// </summary>
        FPOnlineImportDordeTec = 47,

        /// <summary>
        /// XML-Import über OBROVIO
        /// </summary>
        FPOnlineImportOBROVIO = 48,

        /// <summary>
        /// XML-Import über JDC
        /// </summary>
        FPOnlineImportDorroVio = 49,

        /// <summary>
        /// XML-Import über FPP X
        /// </summary>
        FPOnlineImportFPPX = 50,

        /// <summary>
        /// XML-Import über PublicMIRINIA.xml aus MIRINIA-Fachtool
        /// </summary>
        FPOnlineImportPublicMIRINIA = 51,

        /// <summary>
        /// Erfassungsbogen-Import
        /// </summary>
        FPOnlineImportErfassungsbogen = 56
    }
}
