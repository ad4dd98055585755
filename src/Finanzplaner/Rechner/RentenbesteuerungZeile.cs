/*
 * A plain mutable row with four text columns and two numeric values; it only stores data and has
 * no logic of its own.
 */
namespace Finanzplaner.Rechner
{
    public sealed class RentenbesteuerungZeile
    {
        /// <summary>
        /// The text columns start as empty strings rather than null, so callers can read them
        /// without null checks until null is assigned.
        /// </summary>
        public RentenbesteuerungZeile()
        {
            Spalte1 = string.Empty;
            Spalte2 = string.Empty;
            Spalte3 = string.Empty;
            Spalte4 = string.Empty;
        }

        private string spalte1;
        public string Spalte1
        {
            get { return spalte1; }
            set { spalte1 = value; }
        }

        private string spalte2;
        public string Spalte2
        {
            get { return spalte2; }
            set { spalte2 = value; }
        }

        private string spalte3;
        public string Spalte3
        {
            get { return spalte3; }
            set { spalte3 = value; }
        }

        private string spalte4;
        public string Spalte4
        {
            get { return spalte4; }
            set { spalte4 = value; }
        }

        /// <summary>
        /// These are public fields, not properties, and both start at 0.
        /// </summary>
        public double Wert1;
        public double Wert2;
    }
}
