namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// Die möglichen Kundenstatus
    /// </summary>
    public enum eKundenStatus
    {
        /// <summary>
        /// Interessent / nicht geliefert - Status für Gold-Partner und FPOnline. Früher als Wert 2
        /// </summary>

        Interessent = 1,
        /// <summary>
        /// Käufer / geliefert - Status für Gold-Partner und FPOnline. Früher als Wert 3
        /// </summary>
        Käufer = 2,
        /// <summary>
        /// Der Status "Gesperrt" wird gesetzt wenn der Kunde selbst kündigt bzw. die Lizenz nicht per Abbuchung verlängert werden konnte
        /// </summary>
        Gesperrt = 5,
        /// <summary>
        /// Der Status "Kein Kunde" wird gesetzt wenn der Kunde die Mindestlaufzeit nicht eingehalten hat, zuwenig Premium-Aufträge generiert.
        /// </summary>
        KeinKunde = 13
    }
}
