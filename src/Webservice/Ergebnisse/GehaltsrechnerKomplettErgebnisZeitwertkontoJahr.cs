using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one year of the working-time account.
    /// </summary>
    [Serializable]
    public class GehaltsrechnerKomplettErgebnisZeitwertkontoJahr
    {
        public int Jahr;
        public double BruttoGehalt;
        public double Beitrag;
        public double Rente;

        public GehaltsrechnerKomplettErgebnisZeitwertkontoJahr()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.GehaltsrechnerKomplettErgebnisZeitwertkontoJahr f)
        {
            Jahr = f.Jahr;
            BruttoGehalt = f.BruttoGehalt;
            Beitrag = f.Beitrag;
            Rente = f.Rente;
        }
    }
}
