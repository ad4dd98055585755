/*
 * Serializable result class with a public parameterless constructor, paired with the core
 * Finanzplaner.Kundenverwaltung.LeistungenInvaliditaet type.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenInvaliditaet
    {
        public LeistungenInvaliditaet()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenInvaliditaet f)
        {

        }
    }
}
