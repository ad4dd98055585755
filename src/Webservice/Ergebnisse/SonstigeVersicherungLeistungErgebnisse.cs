/*
 * Holds the one flag for showing the benefit entry, copied from the core by fromFinanzplanerKern.
 * SonstigeVersicherungLeistung fills this block first in its copy sequence.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class SonstigeVersicherungLeistungErgebnisse
    {
        public Finanzplaner.eVisibility ZeigeLeistungsErfassung;

        public SonstigeVersicherungLeistungErgebnisse()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.SonstigeVersicherungLeistungErgebnisse f)
        {
            this.ZeigeLeistungsErfassung = f.ZeigeLeistungsErfassung;
        }
    }
}
