/*
 * Wraps a single number, Summe, as a plain settable value without change notification; it starts
 * at 0.
 */
namespace Finanzplaner.Rechner
{
    public sealed class LohnOptimierungErgebnis
    {
        private double _summe;

        public LohnOptimierungErgebnis()
        {
        }

        public double Summe
        {
            get
            {
                return _summe;
            }
            set
            {
                _summe = value;
            }
        }
    }
}
