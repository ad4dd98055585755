namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Taxes and costs applied by a Kapitalkonto run: the interest credited each year is taxed
    /// with Steuersatz on its SteuerpflichtigerAnteil after the Sparer-Pauschbetrag (for
    /// Abgeltungsteuer and "Normal"); LaufendeKosten are percent p. a. of the balance and
    /// StueckKosten euro per year, both charged when the interest is credited.
    /// </summary>
    public sealed class KapitalkontoEingabenSteuerKostenInt
    {
        public KapitalkontoEingabenSteuerKostenInt()
        {
            Clear();
        }

        public eSteuerart Steuerart { get; set; }

        /// <summary>Tax rate in percent.</summary>
        public double Steuersatz { get; set; }

        /// <summary>Taxable share of the interest in percent.</summary>
        public double SteuerpflichtigerAnteil { get; set; }

        /// <summary>Yearly allowance in euro.</summary>
        public double Sparerpauschbetrag { get; set; }

        /// <summary>Costs in percent p. a. of the balance.</summary>
        public double LaufendeKosten { get; set; }

        /// <summary>Fixed costs in euro per year.</summary>
        public double StueckKosten { get; set; }

        /// <summary>
        /// No taxes and no costs.
        /// </summary>
        public void Clear()
        {
            Steuerart = eSteuerart.Keine;
            Steuersatz = 0.0;
            SteuerpflichtigerAnteil = 100.0;
            Sparerpauschbetrag = 0.0;
            LaufendeKosten = 0.0;
            StueckKosten = 0.0;
        }
    }
}
