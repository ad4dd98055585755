/*
 * Sets a person's outpatient care costs against a fixed benefit chosen by care level, and stores
 * both values and their difference in a PflegegeldRechnerAmbulantErgebnisse object. The client or
 * partner is picked through Zuordnung, which reads and writes the Fall's shared
 * EinzelrechnerZuordnung. Changing it here therefore changes it for every other reader of that
 * setting. Results change only when Berechnen is called.
 */
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    public sealed class PflegegeldRechnerAmbulant
    {
        #region Storage

        private Fall _Fall;
        private PflegegeldRechnerAmbulantErgebnisse ergebnisse;

        #endregion

        #region Constructor

        public PflegegeldRechnerAmbulant(Fall f)
        {
            this._Fall = f;
            Ergebnisse = new PflegegeldRechnerAmbulantErgebnisse();
        }

        #endregion

        #region QueryGeschlechter

        /// <summary>
        /// Evaluated anew on each access, so it follows the Fall's current setting. Any value other
        /// than Kunde picks the partner.
        /// </summary>
        private Erwachsener _QueryPerson
        {
            get
            {
                if (Zuordnung == eZuordnung.Kunde) return _Fall.Kunde;
                return _Fall.Partner;
            }
        }

        #endregion

        #region public Properties

        public PflegegeldRechnerAmbulantErgebnisse Ergebnisse
        {
            get { return ergebnisse; }
            set { ergebnisse = value; }
        }

        #endregion

        #region Methods

        public void ClearEmpty()
        {
        }

        public void FülleListe()
        {
        }

        /// <summary>
        /// Care levels 1, 2 and 3 map to 440, 1040 and 1510; any other level gives 0. The cost sum
        /// is set to 0 here, so Differenz is the negative of the benefit. Example: level 2 gives 0
        /// minus 1040, which is -1040.
        /// </summary>
        public void Berechnen()
        {
            if (_QueryPerson.SVAngaben.AngenommenePflegestufeAmbulant == ePflegeStufe.Pflegestufe1)
            {
                Ergebnisse.Pflegesachleistung = 440;
            }
            else if (_QueryPerson.SVAngaben.AngenommenePflegestufeAmbulant == ePflegeStufe.Pflegestufe2)
            {
                Ergebnisse.Pflegesachleistung = 1040;
            }
            else if (_QueryPerson.SVAngaben.AngenommenePflegestufeAmbulant == ePflegeStufe.Pflegestufe3)
            {
                Ergebnisse.Pflegesachleistung = 1510;
            }
            else
            {
                Ergebnisse.Pflegesachleistung = 0;
            }

            double pflegeKosten = 0;

            Ergebnisse.SummePflegeKosten = pflegeKosten;
            Ergebnisse.Differenz = Ergebnisse.SummePflegeKosten - Ergebnisse.Pflegesachleistung;
        }

        #endregion

        #region public Properties

        /// <summary>
        /// Not stored in this class: it reads and writes the Fall's EinzelrechnerZuordnung and
        /// assigns only when the value changes.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get { return _Fall.Zuordnungen.EinzelrechnerZuordnung; }
            set
            {
                if (value != _Fall.Zuordnungen.EinzelrechnerZuordnung)
                {
                    _Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                }
            }
        }
        
        #endregion
    }
}
