/*
 * Serializable result class with a parameterless constructor, paired with the core
 * Finanzplaner.Kundenverwaltung.LeistungenWohgebaeude type.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenWohgebaeude
    {
        public LeistungenWohgebaeude()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenWohgebaeude f)
        {
        }
    }
}
