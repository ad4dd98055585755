namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// A monthly amount that rises by SteigerungProzent every Intervall years, paid in the first
    /// AnzahlMonate of a period of Laufzeit months.
    /// </summary>
    public sealed class SteigerungsParameter
    {
        public double Betrag { get; set; }

        /// <summary>Increase in percent.</summary>
        public double SteigerungProzent { get; set; }

        /// <summary>Years between two increases.</summary>
        public int Intervall { get; set; }

        public int AnzahlMonate { get; set; }

        public int Laufzeit { get; set; }
    }
}
