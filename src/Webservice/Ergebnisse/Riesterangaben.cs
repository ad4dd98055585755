/*
 * Wraps a RiesterangabenErgebnisse that the constructor allocates. fromFinanzplanerKern fills it
 * from the source's Ergebnisse and first recreates it if it was set to null.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Riesterangaben
    {
        public RiesterangabenErgebnisse Ergebnisse;

        #region Methoden

        public Riesterangaben()
        {
            Ergebnisse = new RiesterangabenErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Riesterangaben f)
        {
            if (Ergebnisse == null) Ergebnisse = new RiesterangabenErgebnisse();
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }

        #endregion
    }
}
