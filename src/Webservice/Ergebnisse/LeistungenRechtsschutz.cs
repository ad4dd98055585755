/*
 * Serializable result class that holds one LeistungenRechtsschutzErgebnisse and fills it from the
 * core object by handing f.Ergebnisse to that nested object's own fromFinanzplanerKern.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenRechtsschutz
    {
        public LeistungenRechtsschutzErgebnisse Ergebnisse;
        public LeistungenRechtsschutz()
        {
            this.Ergebnisse = new LeistungenRechtsschutzErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenRechtsschutz f)
        {
            // The field is public and can be set to null after construction, so it is recreated
            // here; a null f still throws.
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new LeistungenRechtsschutzErgebnisse();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }
}
