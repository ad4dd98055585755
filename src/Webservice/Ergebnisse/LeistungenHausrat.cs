/*
 * Serializable result class with a parameterless constructor, paired with the core
 * Finanzplaner.Kundenverwaltung.LeistungenHausrat type.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenHausrat
    {
        public LeistungenHausrat()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenHausrat f)
        {

        }
    }
}
