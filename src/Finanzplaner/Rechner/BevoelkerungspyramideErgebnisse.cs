using Finanzplaner.Allgemein.Charts;
using Finanzplaner.WPF.Rechner;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of the population pyramid: the pyramid of the year shown, the development of the
    /// people of working age and of pension age, and the ratio of the two over the years.
    /// </summary>
    public sealed class BevoelkerungspyramideErgebnisse
    {
        public BevoelkerungspyramideErgebnisse()
        {
            ChartPyramide = new BevoelkerungsPyramideChartModel();
            ChartZeitreihe = new BarChartDescription();
            ChartVerlauf = new BarChartDescription();
        }

        /// <summary>
        /// People per single age 0 to 99 (in thousands) of the year and variant shown, with the
        /// fixed comparison and the age bounds.
        /// </summary>
        public BevoelkerungsPyramideChartModel ChartPyramide { get; set; }

        /// <summary>
        /// People of working age (first age bound up to the second) and of pension age (from the
        /// second bound) in millions, every fifth year.
        /// </summary>
        public BarChartDescription ChartZeitreihe { get; set; }

        /// <summary>
        /// People of working age per person of pension age, every year.
        /// </summary>
        public BarChartDescription ChartVerlauf { get; set; }
    }
}
