namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Price of an everyday item in 2000 (in DM) and today (in euro), with the average yearly
    /// price increase between the two (1 euro = 1.95583 DM).
    /// </summary>
    public sealed class InflationSample
    {
        public InflationSample()
        {
        }

        /// <summary>
        /// Item, its price in DM in 2000, the year of today's price and today's price in euro.
        /// </summary>
        public InflationSample(string mittel, double jahr2000DM, int jahr, double wertJahrEuro)
        {
            Mittel = mittel;
            Jahr2000DM = jahr2000DM;
            Jahr2000Euro = jahr2000DM / 1.95583;
            WertJahrEuro = wertJahrEuro;
            Teuerung = global::A.Kapitalberechnung.DurchschnittlicheJahresrendite(Jahr2000Euro, wertJahrEuro, jahr - 2000);
        }

        public string Mittel { get; set; }

        public double Jahr2000DM { get; set; }

        public double Jahr2000Euro { get; set; }

        public double WertJahrEuro { get; set; }

        /// <summary>Average price increase in percent p. a. since 2000.</summary>
        public double Teuerung { get; set; }
    }
}
