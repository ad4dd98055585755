/*
 * Holds seven spending amounts as double values. Each amount is a private field behind a
 * pass-through get/set property, and no setter validates, rounds or converts its input, so
 * negative numbers or NaN are stored exactly as given.
 */
namespace Finanzplaner.Daten3P.VI.FinoPSD2Cockpit
{
    /// <summary>
    /// Spending per category for one cockpit; every property carries UseForComparisonMIRINIA = false,
    /// so none of these values affects record comparison.
    /// </summary>
    public class PSD2CockpitAusgaben3P_VI
    {
        /// <summary>
        /// Each backing field starts at the double default of 0.0 until its setter runs, so an
        /// amount never set reads as zero rather than as missing.
        /// </summary>
        private double miete;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Miete { get => miete; set => miete = value; }

        private double geldanlageSparen;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double GeldanlageSparen { get => geldanlageSparen; set => geldanlageSparen = value; }

        private double absicherungVersicherungen;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double AbsicherungVersicherungen { get => absicherungVersicherungen; set => absicherungVersicherungen = value; }

        private double darlehenKredite;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double DarlehenKredite { get => darlehenKredite; set => darlehenKredite = value; }

        private double kreditkarten;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Kreditkarten { get => kreditkarten; set => kreditkarten = value; }

        private double vertraege;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Vertraege { get => vertraege; set => vertraege = value; }

        /// <summary>
        /// SonstigeAusgaben is a single total. Nothing in these classes keeps it equal to the sum
        /// of the amounts in PSD2CockpitSonstigeAusgaben3P_VI.
        /// </summary>
        private double sonstigeAusgaben;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double SonstigeAusgaben { get => sonstigeAusgaben; set => sonstigeAusgaben = value; }
    }
}
