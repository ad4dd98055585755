namespace Finanzplaner
{
    /// <summary>
    /// mögliche Optionen für die Betriebliche Altersvorsorge im Arbeitgebermodell
    /// </summary>
    public enum eAGStBerechnungNach
    {
        /// <summary>
        /// Arbeitgeberförderung nach betrieblicher Einmalanlage
        /// </summary>
        Einmalanlage = 0,
        /// <summary>
        /// Arbeitgeberförderung nach monatlicher Sparrate
        /// </summary>
        Sparrate = 1
    }
}
