/*
 * Serializable result class that holds one LeistungenHaftpflichtErgebnisse and fills it from the
 * core object by handing f.Ergebnisse to that nested object's own fromFinanzplanerKern.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenHaftpflicht
    {
        public LeistungenHaftpflichtErgebnisse Ergebnisse;
        public LeistungenHaftpflicht()
        {
            this.Ergebnisse = new LeistungenHaftpflichtErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenHaftpflicht f)
        {
            // The field is public and can be set to null after construction, so it is recreated
            // here; a null f still throws.
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new LeistungenHaftpflichtErgebnisse();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }
}
