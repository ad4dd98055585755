using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one purchase row of the cost-average calculator.
    /// </summary>
    [Serializable]
    public class CostAverageErgebnisZeile
    {
        public double Anteil;
        public double SummeAnteile;
        public double Kurs;
        public double Investition;
        public double Wert;

        public CostAverageErgebnisZeile()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.CostAverageErgebnisZeile f)
        {
            Anteil = f.Anteil;
            SummeAnteile = f.SummeAnteile;
            Kurs = f.Kurs;
            Investition = f.Investition;
            Wert = f.Wert;
        }
    }
}
