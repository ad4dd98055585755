/*
 * Two sealed holders of double results, each value kept in a private field behind a plain getter
 * and setter with no calculation or checks; callers create one with the empty constructor, then
 * assign the values, and any value never assigned reads as 0.
 */
namespace Finanzplaner.Financial_Tools
{
    public sealed class BarwertBerechnungErgebnisse
    {
        private double barwert;

        public BarwertBerechnungErgebnisse()
        {
        }

        public double Barwert
        {
            get
            {
                return this.barwert;
            }
            set
            {
                this.barwert = value;
            }
        }
    }

    /// <summary>
    /// Its three values are stored independently, so setting Steuersatz or Grunderwerbsteuer leaves
    /// Gesamtpreis unchanged.
    /// </summary>
    public sealed class GrunderwerbsteuerErgebnisse
    {
        private double steuersatz;

        private double grunderwerbsteuer;

        private double gesamtpreis;

        public GrunderwerbsteuerErgebnisse()
        {
        }

        public double Steuersatz
        {
            get
            {
                return this.steuersatz;
            }
            set
            {
                this.steuersatz = value;
            }
        }

        /// <summary>
        /// The setter accepts any double, including negative values, NaN or infinity.
        /// </summary>
        public double Grunderwerbsteuer
        {
            get
            {
                return this.grunderwerbsteuer;
            }
            set
            {
                this.grunderwerbsteuer = value;
            }
        }

        public double Gesamtpreis
        {
            get
            {
                return this.gesamtpreis;
            }
            set
            {
                this.gesamtpreis = value;
            }
        }
    }
}
