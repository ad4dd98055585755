namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Eine Hunderasse aus der Hunderassenliste, mit dem kleingeschriebenen Suchtext.
    /// </summary>
    public sealed class Hunderasse
    {
        public string Rasse { get; set; }
        public string filterText;
    }
}
