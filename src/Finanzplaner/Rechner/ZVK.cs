using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eingaben zur Zusatzversorgungskasse (ZVK) für die Gehaltsrechnung: Umlagen und Beiträge zur
    /// Kapitaldeckung je Monat sowie der höchstens pauschal versteuerte Betrag.
    /// </summary>
    public sealed class ZVK : IDeepCopy<ZVK>
    {
        public ZVK()
        {
            ZVKModell = eZVKModell.Verteillmodell;
        }

        public eZVKModell ZVKModell { get; set; }

        /// <summary>
        /// Die Zusatzversorgungskasse; keine: es werden keine Umlagen/Beiträge gerechnet.
        /// </summary>
        public eZusatzversorgung Zusatzversorgung { get; set; }

        public double UmlageAG { get; set; }

        public double UmlageAN { get; set; }

        public double BeitragKapitaldeckungAG { get; set; }

        public double BeitragKapitaldeckungAN { get; set; }

        public double MaxPauschalversteuert { get; set; }

        public ZVK DeepCopy()
        {
            return (ZVK)MemberwiseClone();
        }
    }
}
