namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Ein Land aus der Länderliste: Name, ISO-Codes, Staatsangehörigkeit und der Ländercode der
    /// Morgen-und-Morgen-Schnittstelle.
    /// </summary>
    public sealed class Laender
    {
        public string Laendername { get; set; }
        public string ISO_2 { get; set; }
        public string ISO_3 { get; set; }
        public string Staatsangehoerigkeit { get; set; }
        public string MorgenUndMorgenCode { get; set; }
    }
}
