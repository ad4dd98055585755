using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One month of the guarantee simulation with the values of both variants.
    /// </summary>
    public sealed class GarantieSimulationMonat
    {
        public GarantieSimulationMonat()
        {
            Berechnung1 = new GarantieSimulationMonatBerechnung();
            Berechnung2 = new GarantieSimulationMonatBerechnung();
        }

        /// <summary>
        /// Number of the month in the term, counted from 1.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// First day of the month.
        /// </summary>
        public DateTime Monat { get; set; }

        public GarantieSimulationMonatBerechnung Berechnung1 { get; set; }

        public GarantieSimulationMonatBerechnung Berechnung2 { get; set; }
    }
}
