namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// A savings or payout plan for Sparplanrechner: start capital, a rate per period with
    /// dynamics, return, costs and the taxation of the yearly interest, over Laufzeit months.
    /// </summary>
    public sealed class Sparplan
    {
        public Sparplan()
        {
            Zuruecksetzen();
        }

        /// <summary>Capital at the start.</summary>
        public double Anfangskapital { get; set; }

        /// <summary>Payment per period: a deposit when positive, a withdrawal when negative.</summary>
        public double Rate { get; set; }

        /// <summary>Yearly increase of the rate in percent.</summary>
        public double Dynamik { get; set; }

        /// <summary>Years between two increases; 0 means none.</summary>
        public int DynamikIntervall { get; set; }

        /// <summary>Return p. a. in percent.</summary>
        public double Rendite { get; set; }

        /// <summary>Payment mode of the rate.</summary>
        public eZahlungsweise Zahlungsweise { get; set; }

        /// <summary>Front-end load on each deposit in percent.</summary>
        public double Ausgabeaufschlag { get; set; }

        /// <summary>Running costs in percent p. a. of the capital.</summary>
        public double LaufendeKosten { get; set; }

        /// <summary>Fixed costs in euro p. a.</summary>
        public double StueckKosten { get; set; }

        /// <summary>Taxation of the yearly interest (Abgeltungsteuer and Normal tax it every year).</summary>
        public eSteuerart Steuerart { get; set; }

        /// <summary>Taxable share of the interest in percent.</summary>
        public double SteuerpflichtigerAnteil { get; set; }

        /// <summary>Tax rate in percent.</summary>
        public double Steuersatz { get; set; }

        /// <summary>Term in months.</summary>
        public int Laufzeit { get; private set; }

        public void SetzeLaufzeit(int monate)
        {
            Laufzeit = monate;
        }

        /// <summary>
        /// Back to an empty monthly plan without costs and taxes.
        /// </summary>
        public void Zuruecksetzen()
        {
            Anfangskapital = 0.0;
            Rate = 0.0;
            Dynamik = 0.0;
            DynamikIntervall = 0;
            Rendite = 0.0;
            Zahlungsweise = eZahlungsweise.Monat;
            Ausgabeaufschlag = 0.0;
            LaufendeKosten = 0.0;
            StueckKosten = 0.0;
            Steuerart = eSteuerart.Keine;
            SteuerpflichtigerAnteil = 0.0;
            Steuersatz = 0.0;
            Laufzeit = 0;
        }
    }
}
