/*
 * One year's row of the comparison, holding the year number with rent, interest and annuity
 * amounts and no logic.
 */
namespace Finanzplaner.Rechner
{
    public sealed class MietenKaufenJahr
    {
        public MietenKaufenJahr() { }

        public int Jahr { get; set; }
        public double Miete { get; set; }
        public double Zinsen { get; set; }
        public double Annuitaet { get; set; }
    }
}
