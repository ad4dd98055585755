using System;
using Finanzplaner;

namespace Reports
{
    /// <summary>
    /// One kept insurance or provision contract of a person, as the pension status report lists it.
    /// </summary>
    internal sealed class InsuranceEntry
    {
        /// <summary>
        /// Kind of contract (insurance line or provision kind) as display text.
        /// </summary>
        public string Art { get; set; }

        public string Gesellschaft { get; set; }

        public string Beschreibung { get; set; }

        /// <summary>
        /// Contribution per payment period.
        /// </summary>
        public double Betrag { get; set; }

        public eZahlungsweise Zahlungsweise { get; set; }

        /// <summary>
        /// Yearly increase of the contribution in percent.
        /// </summary>
        public double Dynamik { get; set; }

        public DateTime Beginn { get; set; }

        public DateTime Ende { get; set; }

        /// <summary>
        /// Description of the benefits.
        /// </summary>
        public string Leistungen { get; set; }
    }
}
