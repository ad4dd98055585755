using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the cost-average calculator results: both investors (the price chart is not carried over).
    /// </summary>
    [Serializable]
    public class CostAverageErgebnis
    {
        public CostAverageErgebnisVariante AnlegerA;
        public CostAverageErgebnisVariante AnlegerB;

        public CostAverageErgebnis()
        {
            AnlegerA = new CostAverageErgebnisVariante();
            AnlegerB = new CostAverageErgebnisVariante();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.CostAverageErgebnis f)
        {
            if (AnlegerA == null) { AnlegerA = new CostAverageErgebnisVariante(); }
            if (f.AnlegerA != null) { AnlegerA.fromFinanzplanerKern(f.AnlegerA); }
            if (AnlegerB == null) { AnlegerB = new CostAverageErgebnisVariante(); }
            if (f.AnlegerB != null) { AnlegerB.fromFinanzplanerKern(f.AnlegerB); }
        }
    }
}
