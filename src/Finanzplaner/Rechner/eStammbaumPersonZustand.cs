namespace Finanzplaner.Rechner
{
    /// <summary>
    /// State of a person in the family tree for inheritance: alive as normal, dead, renouncing
    /// the inheritance, or not entitled to inherit (the family tree control's default).
    /// </summary>
    public enum eStammbaumPersonZustand
    {
        normal,
        tot,
        ausschlagend,
        nicht_erbberechtigt
    }
}
