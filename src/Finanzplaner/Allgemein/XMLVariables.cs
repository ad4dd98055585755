namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Occurrence counts, for [XMLParser(0, XMLVariables.Count.One, "")].
    /// </summary>
    public static class XMLVariables
    {
        public enum Count
        {
            One = 1,
        }
    }
}
