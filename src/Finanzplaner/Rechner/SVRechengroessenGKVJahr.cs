namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One year of the statutory health and care insurance: monthly ceiling, rates, the highest
    /// monthly contributions and their increase on the year before.
    /// </summary>
    public sealed class SVRechengroessenGKVJahr
    {
        public int Jahr { get; set; }

        /// <summary>
        /// Monthly contribution ceiling of the health and care insurance.
        /// </summary>
        public double BBG { get; set; }
        public double KVSatz { get; set; }
        public double KVBeitrag { get; set; }

        /// <summary>
        /// Care insurance rate as text, with the surcharge for the childless where there is one.
        /// </summary>
        public string PVSatz { get; set; }
        public double PVBeitrag { get; set; }
        public double Summe { get; set; }

        /// <summary>
        /// Increase of Summe on the year before in percent.
        /// </summary>
        public double Steigerung { get; set; }

        /// <summary>
        /// The employee's part of Summe (half the health rate, the employee's care rate).
        /// </summary>
        public double SummeAN { get; set; }
    }
}
