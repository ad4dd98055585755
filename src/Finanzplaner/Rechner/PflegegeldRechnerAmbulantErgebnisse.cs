/*
 * Holds the results written by PflegegeldRechnerAmbulant.Berechnen. It validates nothing and keeps
 * its values until the next run overwrites them.
 */
namespace Finanzplaner.Rechner
{
    public sealed class PflegegeldRechnerAmbulantErgebnisse
    {
        #region Storage

        private double summePflegeKosten;
        private double pflegesachleistung;
        private double differenz;

        #endregion

        #region public Properties

        public double SummePflegeKosten
        {
            get { return summePflegeKosten; }
            set { summePflegeKosten = value; }
        }

        public double Pflegesachleistung
        {
            get { return pflegesachleistung; }
            set { pflegesachleistung = value; }
        }

        /// <summary>
        /// Costs minus benefit, so the value is positive when the costs exceed the benefit.
        /// </summary>
        public double Differenz
        {
            get { return differenz; }
            set { differenz = value; }
        }

        #endregion
    }
}
