/*
 * Serializable web service type paired with Finanzplaner.AusgabenErgebnisse through
 * fromFinanzplanerKern; it declares no fields.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class AusgabenErgebnisse
    {
        #region Use in Webservice

        public AusgabenErgebnisse()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.AusgabenErgebnisse f)
        {
            
        }

        #endregion

    }
}
