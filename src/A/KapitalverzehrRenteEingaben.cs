namespace A
{
    /// <summary>
    /// Parameter set of a capital-consuming pension (KapitalverzehrRente.Monatsrente): the capital is paid out as a monthly
    /// pension that rises yearly with the inflation, until the capital is used up after the given
    /// months. Percent values are given as percent (2.0 means 2 %).
    /// </summary>
    public sealed class KapitalverzehrRenteEingaben
    {
        /// <summary>Capital to convert into a pension (Verrentungskapital).</summary>
        public double Kapital;
        /// <summary>Return p. a. in percent.</summary>
        public double Rendite;
        /// <summary>Inflation p. a. in percent; the pension rises by it.</summary>
        public double Inflation;
        /// <summary>Interval of the rise in years (1: every year).</summary>
        public double Intervall;
        /// <summary>Number of monthly pension payments.</summary>
        public int Monate;

        /// <summary>
        /// Sets the payout period in months (from the pension start to the end of the life
        /// expectancy).
        /// </summary>
        public void SetzeMonate(int monate)
        {
            Monate = monate;
        }
    }
}
