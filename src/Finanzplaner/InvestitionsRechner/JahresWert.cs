namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// The amounts of one calendar year: the year total and the twelve months.
    /// </summary>
    public sealed class JahresWert
    {
        public JahresWert(int jahr)
        {
            Jahr = jahr;
        }

        public int Jahr { get; set; }

        public double Wert { get; set; }

        /// <summary>
        /// January is index 0.
        /// </summary>
        public double[] Monate { get; set; } = new double[12];

        public JahresWert DeepCopy()
        {
            JahresWert output = new JahresWert(Jahr) { Wert = Wert };
            output.Monate = (double[])Monate.Clone();
            return output;
        }
    }
}
