using Finanzplaner;

namespace Finanzmathematik
{
    /// <summary>
    /// Inputs of KapitalwertRechner: start capital and a rate per period paid during
    /// Zahlungsdauer months of a term of Laufzeit months, at Rendite percent p. a.
    /// </summary>
    public sealed class KapitalwertEingabe
    {
        public KapitalwertEingabe()
        {
            Zahlungsweise = eZahlungsweise.Monat;
        }

        public double Anfangskapital { get; set; }

        public double Rate { get; set; }

        public eZahlungsweise Zahlungsweise { get; set; }

        /// <summary>Return p. a. in percent.</summary>
        public double Rendite { get; set; }

        /// <summary>Term in months.</summary>
        public int Laufzeit { get; set; }

        /// <summary>Months in which the rate is paid.</summary>
        public int Zahlungsdauer { get; set; }

        /// <summary>
        /// Sets term and payment period to the same number of months.
        /// </summary>
        public void SetLaufzeit(int monate)
        {
            Laufzeit = monate;
            Zahlungsdauer = monate;
        }
    }
}
