/*
 * Holds two mutable doubles, DurchschnittlicheLebenserwartung and Kapitalwert, as a plain result
 * object with no computation or validation.
 */
namespace Finanzplaner.Rechner
{
    public class LebenslangeLeistungenErgebnis
    {
        private double _durchschnittlicheLebenserwartung;
        private double _kapitalwert;

        /// <summary>
        /// Both fields stay at 0.0 until a caller assigns them, so an unset result cannot be told
        /// apart from a real zero.
        /// </summary>
        public LebenslangeLeistungenErgebnis()
        {

        }

        public double DurchschnittlicheLebenserwartung
        {
            get { return _durchschnittlicheLebenserwartung; }
            set { _durchschnittlicheLebenserwartung = value; }
        }

        public double Kapitalwert
        {
            get { return _kapitalwert; }
            set { _kapitalwert = value; }
        }
    }
}
