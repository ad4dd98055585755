/*
 * Holds a header and four asset-class amounts, each paired with a P-suffixed value, and offers a
 * comparison of two instances.
 */
using Steuerelemente.Graphics;



namespace Steuerelemente
{
    public sealed class PieTableChartModel
    {
        public PieTableChartModel()
        {

        }

        public string Header { get; set; }
        public double Nominalwert { get; set; }
        public double NominalwertP { get; set; }
        public double Produktivkapital { get; set; }
        public double ProduktivkapitalP { get; set; }
        public double Rohstoffe { get; set; }
        public double RohstoffeP { get; set; }
        public double IntrinsischeWerte { get; set; }
        public double IntrinsischeWerteP { get; set; }

        /// <summary>
        /// Returns false if either side is null. Otherwise it returns true only when the four base
        /// amounts are exactly equal; Header and the P values are ignored.
        /// </summary>
        public static bool Compare(PieTableChartModel p1, PieTableChartModel p2)
        {
            if (p1 == null || p2 == null)
                return false;
            if (p1.IntrinsischeWerte == p2.IntrinsischeWerte && p1.Nominalwert == p2.Nominalwert &&
                                        p1.Produktivkapital == p2.Produktivkapital && p1.Rohstoffe == p2.Rohstoffe)
                return true;
            return false;
        }
    }
}
