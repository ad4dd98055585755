namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Input group of a value, for [XMLParser(EingabeKlasse.Standard, 1)].
    /// </summary>
    public enum EingabeKlasse
    {
        Standard,
    }
}
