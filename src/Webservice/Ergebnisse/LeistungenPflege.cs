/*
 * Mirrors the core care benefits object as three serializable parts: ambulant details, stationary
 * details and a result block. The constructor creates each part, and fromFinanzplanerKern refills
 * each one by delegating to that part's own fromFinanzplanerKern.
 */
using System;
namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenPflege
    {
        public LeistungenPflegeDetails AmbulantPflegedienst;
        public LeistungenPflegeDetails Stationaer;
        public LeistungenPflegeErgebnis Ergebnisse;

        public LeistungenPflege()
        {
            this.AmbulantPflegedienst = new LeistungenPflegeDetails();
            this.Stationaer = new LeistungenPflegeDetails();
            this.Ergebnisse = new LeistungenPflegeErgebnis();
        }

        /// <summary>
        /// A part is recreated only if it was set to null, so existing instances are reused and
        /// overwritten in place. A null part in f makes the delegated call throw, and the parts
        /// before it keep their new data.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenPflege f)
        {
            if (this.AmbulantPflegedienst == null)
            {
                this.AmbulantPflegedienst = new LeistungenPflegeDetails();
            }
            this.AmbulantPflegedienst.fromFinanzplanerKern(f.AmbulantPflegedienst);
            if (this.Stationaer == null)
            {
                this.Stationaer = new LeistungenPflegeDetails();
            }
            this.Stationaer.fromFinanzplanerKern(f.Stationaer);
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new LeistungenPflegeErgebnis();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }
}
