/*
 * Serializable web service type holding the child count that fromFinanzplanerKern copies from a
 * Finanzplaner.Kundenverwaltung.KinderErgebnisse.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class KinderErgebnisse
    {
        public int Kinderanzahl;
        #region Use in Webservice


        public KinderErgebnisse()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.KinderErgebnisse f)
        {
            // Overwrites any earlier count; a null f throws here.
            Kinderanzahl = f.Kinderanzahl;
            
        }

        #endregion
    }
}
