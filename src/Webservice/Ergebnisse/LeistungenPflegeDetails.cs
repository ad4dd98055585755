/*
 * Wraps one set of per-grade care results. fromFinanzplanerKern recreates the wrapped object if it
 * was nulled and hands the core's Ergebnisse to it for copying.
 */
using System;
namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenPflegeDetails
    {
        public LeistungenPflegeDetailsErgebnisse Ergebnisse;

        public LeistungenPflegeDetails()
        {
            this.Ergebnisse = new LeistungenPflegeDetailsErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenPflegeDetails f)
        {
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new LeistungenPflegeDetailsErgebnisse();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }
}
