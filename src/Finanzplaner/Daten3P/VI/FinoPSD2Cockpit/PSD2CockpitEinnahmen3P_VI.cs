/*
 * Holds nine income amounts for a cockpit as double values. Each is a private field behind a
 * pass-through property tagged Fall3PProp(UseForComparisonMIRINIA = false), and no property is
 * computed from another. No setter validates, rounds or converts its input.
 */
namespace Finanzplaner.Daten3P.VI.FinoPSD2Cockpit
{
    public class PSD2CockpitEinnahmen3P_VI
    {
        private double einkommen;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Einkommen { get => einkommen; set => einkommen = value; }

        /// <summary>
        /// MittleresEinkommen3Monate is stored, not derived: setting Einkommen does not update it,
        /// so whoever fills the object must supply both values.
        /// </summary>
        private double mittleresEinkommen3Monate;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double MittleresEinkommen3Monate { get => mittleresEinkommen3Monate; set => mittleresEinkommen3Monate = value; }

        private double rente;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Rente { get => rente; set => rente = value; }

        private double kindergeld;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Kindergeld { get => kindergeld; set => kindergeld = value; }

        private double elterngeld;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Elterngeld { get => elterngeld; set => elterngeld = value; }

        private double mieteinnahmen;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Mieteinnahmen { get => mieteinnahmen; set => mieteinnahmen = value; }

        private double unterhalt;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Unterhalt { get => unterhalt; set => unterhalt = value; }

        private double sonstigeRegelmaessigeEinnahmen;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double SonstigeRegelmaessigeEinnahmen { get => sonstigeRegelmaessigeEinnahmen; set => sonstigeRegelmaessigeEinnahmen = value; }

        /// <summary>
        /// Regular and irregular other income are kept in two separate fields. A field that is
        /// never set reads 0.0, the double default.
        /// </summary>
        private double sonstigeUnregelmaessigeEinnahmen;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double SonstigeUnregelmaessigeEinnahmen { get => sonstigeUnregelmaessigeEinnahmen; set => sonstigeUnregelmaessigeEinnahmen = value; }
    }
}
