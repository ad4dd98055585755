namespace Finanzplaner
{
    /// <summary>
    /// Result of a depreciation list: the total of all its lines, as BerechneSumme left it.
    /// </summary>
    public sealed class AbschreibungenErgebnisse
    {
        public double Summe { get; set; }
    }
}
