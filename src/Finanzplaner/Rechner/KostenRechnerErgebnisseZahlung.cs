namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One monthly payment row of a cost calculation: when it falls (Jahr as an offset from the
    /// current calendar year, Monat 1 to 12), the contribution and fee paid in, the tax on the
    /// advance lump sum, and the capital after the month. AGStErgebnis.CopyToKapitalkonto turns the
    /// rows into capital-account positions and takes the last row's Kapital as the payout.
    /// </summary>
    public sealed class KostenRechnerErgebnisseZahlung
    {
        public int Jahr { get; set; }
        public int Monat { get; set; }
        public double Beitrag { get; set; }
        public double Honorar { get; set; }
        public double SteuernVorabpauschale { get; set; }
        public double Kapital { get; set; }
    }
}
