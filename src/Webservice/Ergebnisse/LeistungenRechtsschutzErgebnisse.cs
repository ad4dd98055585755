/*
 * Holds the single flag for showing the legal-protection coverage sum, copied from the matching
 * core result.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenRechtsschutzErgebnisse
    {
        public Finanzplaner.eVisibility ZeigeDeckungsSumme;

        public LeistungenRechtsschutzErgebnisse()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenRechtsschutzErgebnisse f)
        {
            this.ZeigeDeckungsSumme = f.ZeigeDeckungsSumme;
        }
    }
}
