namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One month of one variant of the guarantee simulation: how the month's payment is split
    /// between the free investment and the guarantee (the present value that grows to the
    /// guaranteed part of the payment at the end of the term), and the capital of both pots at the
    /// end of the month.
    /// </summary>
    public sealed class GarantieSimulationMonatBerechnung
    {
        /// <summary>
        /// Part of the month's payment that goes into the free investment.
        /// </summary>
        public double FreierAnteil { get; set; }

        /// <summary>
        /// Part of the month's payment that goes into the covering fund (Deckungsstock): the
        /// present value of the guaranteed part at the risk-free rate.
        /// </summary>
        public double BarwertSparrate { get; set; }

        public double KapitalFreieAnlage { get; set; }

        public double KapitalDeckungsstock { get; set; }

        public double KapitalGesamt { get; set; }
    }
}
