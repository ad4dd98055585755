namespace Finanzplaner
{
    /// <summary>
    /// Text forms of an age or a duration for ToString.
    /// </summary>
    public enum AlterFormate
    {
        /// <summary>"5 Jahre 3 Monate"</summary>
        Standard,
        /// <summary>"5 Jahre und 3 Monate"</summary>
        JahreundMonate,
        /// <summary>Dative, for "nach ..." / "von ...": "5 Jahren und 3 Monaten"</summary>
        JahrenundMonaten
    }
}
