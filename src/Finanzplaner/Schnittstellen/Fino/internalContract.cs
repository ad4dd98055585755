using System;
using System.Collections.Generic;

namespace Finanzplaner.Schnittstellen.Fino
{
    /// <summary>
    /// Field set matches SavingSecurity; keep both in step when the format changes.
    /// </summary>
    public class internalContract
    {
        /// <summary>
        /// Amount is text, not a number, and must be parsed before any arithmetic.
        /// </summary>
        public string amount { get; set; }

        public List<String> attributes { get; set; }

        /// <summary>
        /// Ursprünglicher Buchungstext
        /// </summary>
        public string bookingText { get; set; }

        public string category { get; set; }

        public ContractPartner contractPartner { get; set; }

        public string doubleerval { get; set; }

        public string interval { get { return doubleerval; } set { doubleerval = value; } }

        /// <summary>
        /// Flag, ob am Konto Aktivität (Bewegung) in den letzten 12 Monaten statt gefunden hat
        /// </summary>
        public bool isActive { get; set; }

        public string logo { get; set; }

        /// <summary>
        /// Liste von Transaktions-IDs pro Transaktion
        /// </summary>
        public List<String> transactionIDs { get; set; }
    }
}
