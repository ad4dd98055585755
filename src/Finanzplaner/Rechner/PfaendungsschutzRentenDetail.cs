/*
 * Pairs an age with a protected asset amount; both public fields stay writable after construction.
 */
namespace Finanzplaner.Rechner
{
    public sealed class PfaendungsschutzRentenDetail
    {
        public int Alter;
        public double Schonvermoegen;

        /// <summary>
        /// Stores both values unchecked, so negative inputs are kept as given.
        /// </summary>
        public PfaendungsschutzRentenDetail(int alter, double schonvermoegen)
        {
            Alter = alter;
            Schonvermoegen = schonvermoegen;
        }
    }
}
