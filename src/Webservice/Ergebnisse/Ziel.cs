/*
 * Serializable web service wrapper for a Finanzplaner.Kundenverwaltung.Ziel: fromFinanzplanerKern
 * hands the source's Ergebnisse on to the nested ZielErgebnisse, which the constructor creates up
 * front.
 */
using System;
using Webservice.Ergebnisse;
namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Ziel
    {
        public ZielErgebnisse Ergebnisse;


        #region Use in Webservice
        public Ziel()
        {
            Ergebnisse = new ZielErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Ziel f)
        {
            // Guards against the public field having been nulled after construction.
            if (Ergebnisse == null)
                Ergebnisse = new ZielErgebnisse();
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }


        #endregion

    }
}
