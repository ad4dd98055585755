/*
 * Holds a list of SonstigeVersicherung entries. fromFinanzplanerKern rebuilds the list from the
 * source list, mapping each source entry into a new object in the same order.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class SonstigeVersicherungen
    {
        public List<SonstigeVersicherung> Liste;

        #region Methoden

        public SonstigeVersicherungen()
        {
            Liste = new List<SonstigeVersicherung>();
        }

        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.SonstigeVersicherungen f)
        {
            if (Liste == null) Liste = new List<SonstigeVersicherung>();

            // Clearing first means repeated calls replace the entries rather than append to them.
            // An empty source gives an empty list, and a null f.Liste throws in the foreach.
            Liste.Clear();
            foreach (Finanzplaner.Kundenverwaltung.SonstigeVersicherung t in f.Liste)
            {
                SonstigeVersicherung t1 = new SonstigeVersicherung();
                t1.fromFinanzplanerKern(t);
                Liste.Add(t1);
            }
        }

        #endregion
    }
}
