/*
 * Holds two doubles, SummeRaten and AnzahlRaten, as plain get/set properties over fields that
 * start at 0, with no checks or calculation.
 */
namespace Finanzplaner.Rechner
{
    public class BausparkombiRechnerEingabenZahlungErgebnis
    {
        public BausparkombiRechnerEingabenZahlungErgebnis()
        {
        }

        private double _summeRaten = 0;

        public double SummeRaten
        {
            get { return _summeRaten; }
            set { _summeRaten = value; }
        }

        /// <summary>
        /// Because AnzahlRaten is a double, fractional counts are stored as given.
        /// </summary>
        private double _anzahlRaten = 0;

        public double AnzahlRaten
        {
            get { return _anzahlRaten; }
            set { _anzahlRaten = value; }
        }
    } // public class BausparkombiRechnerEingabenZahlungErgebnis
} // namespace Finanzplaner.Rechner
