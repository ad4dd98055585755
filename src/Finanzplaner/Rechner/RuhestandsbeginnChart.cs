/*
 * Holds seven integer values (ages and phase lengths) in private fields behind plain read-write
 * properties. The class does no calculation, validation or cross-checking, so callers must set
 * every property themselves. Any value not set reads as 0 after the parameterless constructor.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Struktur zum Vergleichen der Eingabedaten im Chart für den WPF-Frontend.
    /// </summary>
    public class RuhestandsbeginnChart
    {
        /// <summary>
        /// Alter heute.
        /// </summary>
        private int alterHeute;

        /// <summary>
        /// Wunschrentenbeginnalter.
        /// </summary>
        private int wunschrentenbeginnAlter;

        /// <summary>
        /// Frühestes Rentenbeginnalter.
        /// </summary>
        private int fruehstesRentenbeginnAlter;

        /// <summary>
        /// Gesetzliches Rentenbeginnalter.
        /// </summary>
        private int gesetzlichesRentenbeginnAlter;

        /// <summary>
        /// Alter laut Lebenserwartung.
        /// </summary>
        private int alterLebenserwartung;

        /// <summary>
        /// Dauer der Ansparphase.
        /// </summary>
        private int dauerAnsparphase;

        /// <summary>
        /// Dauer der Rentenphase.
        /// </summary>
        private int dauerRentenphase;

        /// <summary>
        /// StandardKonstruktor.
        /// </summary>
        public RuhestandsbeginnChart()
        {

        }

        /// <summary>
        /// Any int is accepted, including negative values, and it is not range-checked against the
        /// other ages.
        /// </summary>
        public int AlterHeute
        {
            set
            { alterHeute = value; }
            get
            { return alterHeute; }
        }

        /// <summary>
        /// Stored as given, and nothing makes sure it lies between FruehstesRentenbeginnAlter and
        /// AlterLebenserwartung.
        /// </summary>
        public int WunschrentenbeginnAlter
        {
            set
            {
                wunschrentenbeginnAlter = value;
            }
            get
            { return wunschrentenbeginnAlter; }
        }

        public int FruehstesRentenbeginnAlter
        {
            set
            {
                fruehstesRentenbeginnAlter = value;
            }
            get
            { return fruehstesRentenbeginnAlter; }
        }

        /// <summary>
        /// Kept independently of FruehstesRentenbeginnAlter, so the order of the two is not
        /// checked.
        /// </summary>
        public int GesetzlichesRentenbeginnAlter
        {
            set
            {
                gesetzlichesRentenbeginnAlter = value;
            }
            get
            { return gesetzlichesRentenbeginnAlter; }
        }


        public int AlterLebenserwartung
        {
            set
            {
                alterLebenserwartung = value;
            }
            get
            { return alterLebenserwartung; }
        }

        /// <summary>
        /// Not derived from the ages: with AlterHeute 40 and WunschrentenbeginnAlter 65, this still
        /// reads 0 unless a caller sets 25.
        /// </summary>
        public int DauerAnsparphase
        {
            set
            {
                dauerAnsparphase = value;
            }
            get
            { return dauerAnsparphase; }
        }

        /// <summary>
        /// Also stored separately, so it can disagree with AlterLebenserwartung minus
        /// WunschrentenbeginnAlter if callers set inconsistent values.
        /// </summary>
        public int DauerRentenphase
        {
            set
            {
                dauerRentenphase = value;
            }
            get
            { return dauerRentenphase; }
        }
    }
}
