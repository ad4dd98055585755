/*
 * Serializable result class with a public parameterless constructor, paired with the core
 * Finanzplaner.Kundenverwaltung.LeistungenDreadDisease type.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenDreadDisease
    {
        public LeistungenDreadDisease()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenDreadDisease f)
        {

        }
    }
}
