namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// How a value is cast when written, for [XMLParser(typeCast: …)].
    /// </summary>
    public enum XMLTypeCasting
    {
        Plain,
    }
}
