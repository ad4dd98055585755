using System;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The death benefit of one insurance year, from the table of a contract whose benefit
    /// changes over the years.
    /// </summary>
    public sealed class LeistungenTodesfallJahresDetailsErg
    {
        /// <summary>
        /// Insurance year, counted from 1 at the start of insurance.
        /// </summary>
        public int VersicherungsJahr { get; set; }

        public DateTime von { get; set; }

        public DateTime bis { get; set; }

        public double VersicherungsSumme { get; set; }

        public LeistungenTodesfallJahresDetailsErg DeepCopy()
        {
            return (LeistungenTodesfallJahresDetailsErg)this.MemberwiseClone();
        }
    }
}
