/*
 * Serializable result class paired with the core Finanzplaner.LeistungenKrankenversicherung type,
 * which lives outside the Kundenverwaltung namespace used by most sibling result classes.
 */
using System;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenKrankenversicherung
    {
        public LeistungenKrankenversicherung()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.LeistungenKrankenversicherung f)
        {
        }
    }
}
