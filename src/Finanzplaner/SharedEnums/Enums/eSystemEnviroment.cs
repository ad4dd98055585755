namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// Entwicklungsumgebungen, genutzt bei systemeinstellung durch den Background Helper
    /// </summary>
    public enum eSystemEnviroment
    {
        /// <summary>
        /// Value 0 is the live system, so an uninitialised value of this type reads as Livesystem.
        /// </summary>
        Livesystem = 0,
        /// <summary>
        /// Kopie des Livesystem (identgisch zu Testumgebung)
        /// </summary>
        LiveCopy = 1,
        /// <summary>
        /// Testumgeung als Kopie des Livesystem (identischbis aux Url = http://localhost:8100)
        /// </summary>
        Testumgebung = 2,
        /// <summary>
        /// Backup des Livesystems
        /// </summary>
        LiveBackup = 3,
        /// <summary>
        /// Entwicklungsumgebung (Debugging in VisualStudio) (Port der Webseite fixiert auf http://localhost:49851 with integrated windows authentification)
        /// </summary>
        Entwicklungsumgebung = 4,
        /// <summary>
        /// Interne Testumgebung (letzer Stand GIT des Entwicklers) vorwiegend für Automatisierte Tests)
        /// </summary>
        InternerDevTest = 5
    }
}
