namespace Finanzplaner.Rechner
{
    /// <summary>
    /// State of a person in the family tree for inheritance: alive as normal, dead, or renouncing
    /// the inheritance.
    /// </summary>
    public enum eStammbaumPersonZustand
    {
        normal,
        tot,
        ausschlagend
    }
}
