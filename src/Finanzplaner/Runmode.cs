namespace Finanzplaner
{
    /// <summary>
    /// Gibt an, ob die Anwendung läuft.
    /// </summary>
    public static class Runmode
    {
        /// <summary>
        /// Static and process-wide. It stays false until something sets it.
        /// </summary>
        public static bool IsApplicationRunning
        {
            get;
            set;
        }
    }
}
