/*
 * Holds the care grade from which the EUBU benefit applies. LeistungenEUBU fills it by calling
 * this class's own copy method.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LesitungenEUBUErgebnisse
    {
        public Finanzplaner.ePflegeStufe LeistungAbPflegeStufe;

        public LesitungenEUBUErgebnisse()
        {
        }
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LesitungenEUBUErgebnisse f)
        {
            this.LeistungAbPflegeStufe = f.LeistungAbPflegeStufe;
        }
    }
}
