/*
 * Serializable result class with a public parameterless constructor, paired with the core
 * Finanzplaner.Kundenverwaltung.LeistungenGrundfaehigkeit type.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenGrundfaehigkeit
    {
        public LeistungenGrundfaehigkeit()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenGrundfaehigkeit f)
        {

        }
    }
}
