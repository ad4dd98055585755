namespace Finanzplaner
{
    /// <summary>
    /// Result of one depreciation line: the number of years from vonJahr to bisJahr and the
    /// amount written off over them.
    /// </summary>
    public sealed class AbschreibungErgebnisse
    {
        public double Summe { get; set; }

        public int Dauer { get; set; }
    }
}
