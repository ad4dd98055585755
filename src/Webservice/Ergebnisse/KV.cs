/*
 * Wraps a KVErgebnisse so that it can be filled from Finanzplaner.Kundenverwaltung.KV. The
 * constructor allocates it, and fromFinanzplanerKern recreates it only if it was set to null.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class KV
    {
        public KVErgebnisse Ergebnisse;

        #region Methoden

        public KV()
        {
            Ergebnisse = new KVErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.KV f)
        {
            if (Ergebnisse == null) Ergebnisse = new KVErgebnisse();
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }

        #endregion
    }
}
