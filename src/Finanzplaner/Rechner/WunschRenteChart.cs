/*
 * A plain holder of four settable values for a chart; nothing here computes or checks them, so
 * each starts at zero.
 */
namespace Finanzplaner.Rechner
{
    public class WunschRenteChart
    {
        public WunschRenteChart()
        {
        }

        public int Ruhestandsbeginn { get; set; }

        public int Lebenserwartung { get; set; }

        public double Kapitalbedarf { get; set; }

        public int DauerEntnahmephase { get; set; }
    }
}
